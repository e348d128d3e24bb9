// Stand-in for DevExpress XAF: application model attributes and nodes.
namespace DevExpress.ExpressApp.Model;

/// <summary>Sets a model property of the class member, e.g. ("RowCount", "5") or ("Visibility", "Hidden").</summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true)]
public class ModelDefaultAttribute : Attribute
{
    public ModelDefaultAttribute(string propertyName, string propertyValue)
    {
        PropertyName = propertyName;
        PropertyValue = propertyValue;
    }

    public string PropertyName { get; }
    public string PropertyValue { get; }
}

public interface IModelView
{
    string Id { get; }
}
