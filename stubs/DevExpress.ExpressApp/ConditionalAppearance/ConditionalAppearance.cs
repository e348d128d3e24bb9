// Stand-in for DevExpress XAF: the conditional appearance module and its attribute.
namespace DevExpress.ExpressApp.ConditionalAppearance;

public class ConditionalAppearanceModule : ModuleBase
{
}

/// <summary>On a property: Enabled = false shows its editor read-only.</summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true)]
public class AppearanceAttribute : Attribute
{
    public AppearanceAttribute(string id)
    {
    }

    public bool Enabled { get; set; } = true;
}
