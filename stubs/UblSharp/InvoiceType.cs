// Stand-in for UblSharp: the UBL 2.1 Invoice document, serialised with XmlSerializer.
using System.Xml.Serialization;
using UblSharp.CommonAggregateComponents;
using UblSharp.UnqualifiedDataTypes;

namespace UblSharp;

internal static class Ns
{
    public const string Invoice = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2";
    public const string Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
    public const string Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
}

/// <summary>The root element Invoice. Members are declared in the schema's element order, which the output keeps.</summary>
[XmlRoot("Invoice", Namespace = Ns.Invoice)]
[XmlType(Namespace = Ns.Cac)]
public class InvoiceType
{
    /// <summary>
    /// UblSharp's InvoiceType also has CustomizationID, ProfileID, DueDate and many other elements;
    /// this stub has none of them, so none are written.
    /// </summary>
    [XmlElement(Namespace = Ns.Cbc)]
    public IdentifierType UBLVersionID { get; set; }

    [XmlElement(Namespace = Ns.Cbc)]
    public IdentifierType ID { get; set; }

    [XmlElement(Namespace = Ns.Cbc)]
    public DateType IssueDate { get; set; }

    [XmlElement(Namespace = Ns.Cbc)]
    public CodeType InvoiceTypeCode { get; set; }

    [XmlElement(Namespace = Ns.Cbc)]
    public CodeType DocumentCurrencyCode { get; set; }

    public SupplierPartyType AccountingSupplierParty { get; set; }

    public CustomerPartyType AccountingCustomerParty { get; set; }

    [XmlElement]
    public List<PaymentMeansType> PaymentMeans { get; set; } = new();

    [XmlElement]
    public List<PaymentTermsType> PaymentTerms { get; set; } = new();

    [XmlElement]
    public List<TaxTotalType> TaxTotal { get; set; } = new();

    public MonetaryTotalType LegalMonetaryTotal { get; set; }

    [XmlElement]
    public List<InvoiceLineType> InvoiceLine { get; set; } = new();
}
