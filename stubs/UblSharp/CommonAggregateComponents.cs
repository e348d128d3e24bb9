// Stand-in for UblSharp: the UBL 2.1 aggregate components (cac) that invoices use, members in schema order.
using System.Xml.Serialization;
using UblSharp.UnqualifiedDataTypes;

namespace UblSharp.CommonAggregateComponents;

[XmlType(Namespace = Ns.Cac)]
public class SupplierPartyType
{
    public PartyType Party { get; set; }
}

[XmlType(Namespace = Ns.Cac)]
public class CustomerPartyType
{
    public PartyType Party { get; set; }
}

/// <summary>
/// UblSharp's PartyType also has the schema's other party elements, such as PartyIdentification,
/// PartyTaxScheme and PartyLegalEntity; this stub has only these three, so no others can be
/// written.
/// </summary>
[XmlType(Namespace = Ns.Cac)]
public class PartyType
{
    [XmlElement]
    public List<PartyNameType> PartyName { get; set; } = new();

    public AddressType PostalAddress { get; set; }

    public ContactType Contact { get; set; }
}

[XmlType(Namespace = Ns.Cac)]
public class PartyNameType
{
    [XmlElement(Namespace = Ns.Cbc)]
    public NameType Name { get; set; }
}

[XmlType(Namespace = Ns.Cac)]
public class AddressType
{
    [XmlElement(Namespace = Ns.Cbc)]
    public NameType StreetName { get; set; }

    [XmlElement(Namespace = Ns.Cbc)]
    public NameType CityName { get; set; }

    [XmlElement(Namespace = Ns.Cbc)]
    public TextType PostalZone { get; set; }

    public CountryType Country { get; set; }
}

[XmlType(Namespace = Ns.Cac)]
public class CountryType
{
    [XmlElement(Namespace = Ns.Cbc)]
    public CodeType IdentificationCode { get; set; }
}

[XmlType(Namespace = Ns.Cac)]
public class ContactType
{
    [XmlElement(Namespace = Ns.Cbc)]
    public NameType Name { get; set; }

    [XmlElement(Namespace = Ns.Cbc)]
    public TextType ElectronicMail { get; set; }
}

[XmlType(Namespace = Ns.Cac)]
public class PaymentMeansType
{
    [XmlElement(Namespace = Ns.Cbc)]
    public CodeType PaymentMeansCode { get; set; }

    public FinancialAccountType PayeeFinancialAccount { get; set; }
}

[XmlType(Namespace = Ns.Cac)]
public class FinancialAccountType
{
    [XmlElement(Namespace = Ns.Cbc)]
    public IdentifierType ID { get; set; }

    [XmlElement(Namespace = Ns.Cbc)]
    public NameType Name { get; set; }
}

[XmlType(Namespace = Ns.Cac)]
public class PaymentTermsType
{
    [XmlElement(Namespace = Ns.Cbc)]
    public DateType PaymentDueDate { get; set; }
}

[XmlType(Namespace = Ns.Cac)]
public class TaxTotalType
{
    [XmlElement(Namespace = Ns.Cbc)]
    public AmountType TaxAmount { get; set; }

    [XmlElement]
    public List<TaxSubtotalType> TaxSubtotal { get; set; } = new();
}

[XmlType(Namespace = Ns.Cac)]
public class TaxSubtotalType
{
    [XmlElement(Namespace = Ns.Cbc)]
    public AmountType TaxableAmount { get; set; }

    [XmlElement(Namespace = Ns.Cbc)]
    public AmountType TaxAmount { get; set; }

    public TaxCategoryType TaxCategory { get; set; }
}

[XmlType(Namespace = Ns.Cac)]
public class TaxCategoryType
{
    [XmlElement(Namespace = Ns.Cbc)]
    public IdentifierType ID { get; set; }

    [XmlElement(Namespace = Ns.Cbc)]
    public PercentType Percent { get; set; }

    public TaxSchemeType TaxScheme { get; set; }
}

[XmlType(Namespace = Ns.Cac)]
public class TaxSchemeType
{
    [XmlElement(Namespace = Ns.Cbc)]
    public IdentifierType ID { get; set; }

    [XmlElement(Namespace = Ns.Cbc)]
    public NameType Name { get; set; }
}

[XmlType(Namespace = Ns.Cac)]
public class MonetaryTotalType
{
    [XmlElement(Namespace = Ns.Cbc)]
    public AmountType LineExtensionAmount { get; set; }

    [XmlElement(Namespace = Ns.Cbc)]
    public AmountType TaxExclusiveAmount { get; set; }

    [XmlElement(Namespace = Ns.Cbc)]
    public AmountType TaxInclusiveAmount { get; set; }

    [XmlElement(Namespace = Ns.Cbc)]
    public AmountType PayableAmount { get; set; }
}

/// <summary>
/// UblSharp's InvoiceLineType also has elements such as Note, AllowanceCharge and TaxTotal, which
/// this stub lacks.
/// </summary>
[XmlType(Namespace = Ns.Cac)]
public class InvoiceLineType
{
    [XmlElement(Namespace = Ns.Cbc)]
    public IdentifierType ID { get; set; }

    [XmlElement(Namespace = Ns.Cbc)]
    public QuantityType InvoicedQuantity { get; set; }

    [XmlElement(Namespace = Ns.Cbc)]
    public AmountType LineExtensionAmount { get; set; }

    public ItemType Item { get; set; }

    public PriceType Price { get; set; }
}

[XmlType(Namespace = Ns.Cac)]
public class ItemType
{
    [XmlElement(Namespace = Ns.Cbc)]
    public NameType Name { get; set; }
}

[XmlType(Namespace = Ns.Cac)]
public class PriceType
{
    [XmlElement(Namespace = Ns.Cbc)]
    public AmountType PriceAmount { get; set; }
}
