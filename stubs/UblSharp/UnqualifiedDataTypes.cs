// Stand-in for UblSharp: the UBL 2.1 unqualified data types that hold the basic (cbc) values.
using System.Globalization;
using System.Xml.Serialization;

namespace UblSharp.UnqualifiedDataTypes;

/// <summary>
/// UblSharp's IdentifierType also has attributes such as schemeID; here only the text value exists,
/// so no scheme is written.
/// </summary>
public class IdentifierType
{
    [XmlText]
    public string Value { get; set; }

    public static implicit operator IdentifierType(string value) => new() { Value = value };
}

public class CodeType
{
    [XmlText]
    public string Value { get; set; }

    public static implicit operator CodeType(string value) => new() { Value = value };
}

public class NameType
{
    [XmlText]
    public string Value { get; set; }

    public static implicit operator NameType(string value) => new() { Value = value };
}

public class TextType
{
    [XmlText]
    public string Value { get; set; }

    public static implicit operator TextType(string value) => new() { Value = value };
}

/// <summary>Written as yyyy-MM-dd.</summary>
public class DateType
{
    [XmlText(DataType = "date")]
    public DateTime Value { get; set; }

    public static implicit operator DateType(DateTime value) => new() { Value = value };

    /// <summary>From a date written as text, e.g. "2024-05-31".</summary>
    public static implicit operator DateType(string value) => new() { Value = DateTime.Parse(value, CultureInfo.InvariantCulture) };
}

public class AmountType
{
    [XmlAttribute]
    public string currencyID { get; set; }

    [XmlText]
    public decimal Value { get; set; }
}

public class QuantityType
{
    [XmlText]
    public decimal Value { get; set; }
}

public class PercentType
{
    [XmlText]
    public decimal Value { get; set; }
}
