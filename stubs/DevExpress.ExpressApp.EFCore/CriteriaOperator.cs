// Stand-in for DevExpress Data: criteria of the form "Property = ?", and a test of an object against them.
namespace DevExpress.Data.Filtering;

/// <summary>An equality test of one property against a value.</summary>
public class CriteriaOperator
{
    readonly string _propertyName;

    CriteriaOperator(string propertyName, object value)
    {
        _propertyName = propertyName;
        Value = value;
    }

    public object Value { get; }

    /// <summary>Takes "Property = ?" with the value as the one parameter.</summary>
    public static CriteriaOperator Parse(string criteria, params object[] parameters)
    {
        var parts = criteria.Split('=', StringSplitOptions.TrimEntries);
        if (parts.Length != 2 || parts[1] != "?" || parameters.Length != 1)
            throw new FormatException($"Unsupported criteria: {criteria}");
        return new CriteriaOperator(parts[0], parameters[0]);
    }

    /// <summary>True when the object's property equals the value.</summary>
    public bool Fit(object obj) => Equals(obj?.GetType().GetProperty(_propertyName)?.GetValue(obj), Value);
}
