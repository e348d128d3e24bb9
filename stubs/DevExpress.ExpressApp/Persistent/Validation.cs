// Stand-in for DevExpress XAF: validation rules (checked by ModificationsController before saving).
namespace DevExpress.Persistent.Validation;

public enum DefaultContexts
{
    Save,
}

/// <summary>The property must have a value (a non-blank text) in the given context.</summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
public class RuleRequiredFieldAttribute : Attribute
{
    public RuleRequiredFieldAttribute(string id, DefaultContexts targetContexts, string messageTemplate)
    {
        TargetContexts = targetContexts;
        MessageTemplate = messageTemplate;
    }

    public DefaultContexts TargetContexts { get; }
    public string MessageTemplate { get; }
}
