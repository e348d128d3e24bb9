// Stand-in for DevExpress Data: criteria of the form "Property = ?" or "Property = 'text'", and a test of an object against them.
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace DevExpress.Data.Filtering;

/// <summary>An equality test of one property (a dotted path) against a value.</summary>
public class CriteriaOperator
{
    static readonly Regex Equality = new(@"^\s*\[?(?<path>[\w.]+)\]?\s*=\s*(?:(?<param>\?)|'(?<text>(?:[^']|'')*)')\s*$");

    CriteriaOperator(string propertyPath, object value)
    {
        PropertyPath = propertyPath;
        Value = value;
    }

    public string PropertyPath { get; }
    public object Value { get; }

    public static CriteriaOperator Parse(string criteria, params object[] parameters)
    {
        var match = Equality.Match(criteria);
        if (!match.Success)
            throw new FormatException($"Unsupported criteria: {criteria}");
        var value = match.Groups["param"].Success ? parameters[0] : match.Groups["text"].Value.Replace("''", "'");
        return new CriteriaOperator(match.Groups["path"].Value, value);
    }

    /// <summary>True when the object's property equals the value (text is converted to the property's type).</summary>
    public bool Fit(object obj)
    {
        object actual = obj;
        foreach (var name in PropertyPath.Split('.'))
            actual = actual?.GetType().GetProperty(name)?.GetValue(actual);
        if (actual == null || Value == null)
            return actual == null && Value == null;
        var expected = Value is string text && actual is not string
            ? TypeDescriptor.GetConverter(actual.GetType()).ConvertFromInvariantString(text)
            : Value;
        return actual.Equals(expected);
    }

    public override string ToString() => $"[{PropertyPath}] = {(Value is string ? $"'{Value}'" : Value)}";
}
