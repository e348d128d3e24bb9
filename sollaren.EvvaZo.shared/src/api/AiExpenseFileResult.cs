/*
 * Newtonsoft.Json binds the result of an AI reading of an expense file to these two classes,
 * matching camelCase JSON keys through JsonProperty. The top level holds supplier details, invoice
 * data and totals. Each VAT rate found has its own AiExpenseFileResultVatLine. Every scalar value
 * is nullable, so a key that is missing or null in the JSON leaves that property null. The
 * deserialising code must handle each field being absent.
 */
using Newtonsoft.Json;

namespace sollaren.EvvaZo.shared.api
{
  public class AiExpenseFileResult
  {
    [JsonProperty("supplierName")]
    public string? SupplierName { get; set; }

    [JsonProperty("supplierName2")]
    public string? SupplierName2 { get; set; }

    [JsonProperty("supplierAddress")]
    public string? SupplierAddress { get; set; }

    [JsonProperty("supplierAddress2")]
    public string? SupplierAddress2 { get; set; }

    [JsonProperty("supplierPostalCode")]
    public string? SupplierPostalCode { get; set; }

    [JsonProperty("supplierCity")]
    public string? SupplierCity { get; set; }

    [JsonProperty("supplierCountry")]
    public string? SupplierCountry { get; set; }

    [JsonProperty("supplierEmail")]
    public string? SupplierEmail { get; set; }

    [JsonProperty("supplierBankAccountName")]
    public string? SupplierBankAccountName { get; set; }

    [JsonProperty("supplierBankAccountNumber")]
    public string? SupplierBankAccountNumber { get; set; }

    [JsonProperty("supplierVatNumber")]
    public string? SupplierVatNumber { get; set; }

    [JsonProperty("supplierChamberOfCommerceNumber")]
    public string? SupplierChamberOfCommerceNumber { get; set; }

    [JsonProperty("supplierPhoneNumber")]
    public string? SupplierPhoneNumber { get; set; }

    [JsonProperty("invoiceNumber")]
    public string? InvoiceNumber { get; set; }

    [JsonProperty("invoiceDate")]
    public DateTime? InvoiceDate { get; set; }

    [JsonProperty("description")]
    public string? Description { get; set; }

    [JsonProperty("vatRate")]
    public decimal? VatRate { get; set; }

    [JsonProperty("amountIncludingVat")]
    public decimal? AmountIncludingVat { get; set; }

    [JsonProperty("amountExcludingVat")]
    public decimal? AmountExcludingVat { get; set; }

    /// <summary>
    /// The property is get-only but starts as an empty list, so Newtonsoft.Json fills this existing
    /// list. It is never null, and it stays empty when "vatLines" is absent.
    /// </summary>
    [JsonProperty("vatLines")]
    public List<AiExpenseFileResultVatLine> VatLines { get; } = [];

    /// <summary>
    /// These are plain ints, not nullable, so a response without credit fields reads as zero
    /// available and zero consumed.
    /// </summary>
    [JsonProperty("availableCredits")]
    public int AvailableCredits { get; set; }

    [JsonProperty("consumedCredits")]
    public int ConsumedCredits { get; set; }
  }

  public class AiExpenseFileResultVatLine
  {
    [JsonProperty("vatRate")]
    public decimal? VatRate { get; set; }

    [JsonProperty("amountIncludingVat")]
    public decimal? AmountIncludingVat { get; set; }

    [JsonProperty("amountExcludingVat")]
    public decimal? AmountExcludingVat { get; set; }
  }
}
