/*
 * Models the reply to an AI user command as JSON through Newtonsoft.Json. The reply carries credit
 * counts and an optional AiAppCommands. AiAppCommands groups proposed actions into seven typed
 * collections, one each for expenses, invoices, offerings, projects, quotations, relations and
 * time entries. Each action class marks itself with IAiAppCommand. Invoices and quotations share
 * AiInvoiceQuotionRow for their lines. Nearly every field is nullable, so the consumer has to
 * handle any value being left out.
 */
using System.Collections.ObjectModel;
using Newtonsoft.Json;

namespace sollaren.EvvaZo.shared.api;

public class AiUserCommandResult
{
  [JsonProperty("availableCredits")]
  public int AvailableCredits { get; set; }

  [JsonProperty("consumedCredits")]
  public int ConsumedCredits { get; set; }

  [JsonProperty("appCommands")]
  public AiAppCommands? AppCommands { get; set; }
}

public class AiAppCommands
{
  /// <summary>
  /// Adds the Count of all seven collections, so three expenses and two time entries give 5.
  /// JsonIgnore keeps this computed value out of the JSON. It needs every collection to be
  /// non-null.
  /// </summary>
  [JsonIgnore]
  public int TotalCommands =>
    CommandsAddExpense.Count +
    CommandsAddInvoice.Count +
    CommandsAddOffering.Count +
    CommandsAddProject.Count +
    CommandsAddQuotation.Count +
    CommandsAddRelation.Count +
    CommandsAddTimeEntry.Count;

  /// <summary>
  /// This is a bare object with no data, and JsonIgnore keeps it out of the JSON. Only its
  /// reference identity can matter, as it would for the target of a lock statement.
  /// </summary>
  [JsonIgnore]
  public object PadLock = new();

  /// <summary>
  /// Each collection starts out empty, so a missing key leaves an empty collection rather than
  /// null. The public setters still let JSON or a caller replace it.
  /// </summary>
  [JsonProperty("commandsAddExpense")]
  public ICollection<AiAddExpense> CommandsAddExpense { get; set; } = new Collection<AiAddExpense>();

  [JsonProperty("commandsAddInvoice")]
  public ICollection<AiAddInvoice> CommandsAddInvoice { get; set; } = new Collection<AiAddInvoice>();

  [JsonProperty("commandsAddOffering")]
  public ICollection<AiAddOffering> CommandsAddOffering { get; set; } = new Collection<AiAddOffering>();

  [JsonProperty("commandsAddProject")]
  public ICollection<AiAddProject> CommandsAddProject { get; set; } = new Collection<AiAddProject>();

  [JsonProperty("commandsAddQuotation")]
  public ICollection<AiAddQuotation> CommandsAddQuotation { get; set; } = new Collection<AiAddQuotation>();

  [JsonProperty("commandsAddRelation")]
  public ICollection<AiAddRelation> CommandsAddRelation { get; set; } = new Collection<AiAddRelation>();

  [JsonProperty("commandsAddTimeEntry")]
  public ICollection<AiAddTimeEntry> CommandsAddTimeEntry { get; set; } = new Collection<AiAddTimeEntry>();
}

/// <summary>
/// Every field is nullable, and both the price excluding VAT and the price including VAT can be
/// sent. The class derives neither price from the other or from VatRate.
/// </summary>
public class AiAddExpense : IAiAppCommand
{
  [JsonProperty("invoiceDate")]
  public DateTimeOffset? InvoiceDate { get; set; }

  [JsonProperty("vatRate")]
  public decimal? VatRate { get; set; }

  [JsonProperty("isPaid")]
  public bool? IsPaid { get; set; }

  [JsonProperty("paymentDate")]
  public DateTimeOffset? PaymentDate { get; set; }

  [JsonProperty("isInvestment")]
  public bool? IsInvestment { get; set; }

  [JsonProperty("relation")]
  public AiRelation? Relation { get; set; }

  [JsonProperty("description")]
  public string? Description { get; set; }

  [JsonProperty("priceExcludingVat")]
  public decimal? PriceExcludingVat { get; set; }

  [JsonProperty("priceIncludingVat")]
  public decimal? PriceIncludingVat { get; set; }
}

public class AiAddInvoice : IAiAppCommand
{
  [JsonProperty("relation")]
  public AiRelation? Relation { get; set; }

  [JsonProperty("subject")]
  public string? Subject { get; set; }

  [JsonProperty("invoiceDate")]
  public DateTimeOffset? InvoiceDate { get; set; }

  [JsonProperty("isDraft")]
  public bool? IsDraft { get; set; }

  [JsonProperty("paymentDate")]
  public DateTimeOffset? PaymentDate { get; set; }

  [JsonProperty("isPaid")]
  public bool? IsPaid { get; set; }

  /// <summary>
  /// This defaults to an empty collection, so an invoice or quotation with no "lines" key
  /// enumerates as empty instead of null.
  /// </summary>
  [JsonProperty("lines")]
  public IEnumerable<AiInvoiceQuotionRow> Lines { get; set; } = new Collection<AiInvoiceQuotionRow>();
}

public class AiAddOffering : IAiAppCommand
{
  [JsonProperty("name")]
  public string? Name { get; set; }

  [JsonProperty("extraInfo")]
  public string? ExtraInfo { get; set; }

  [JsonProperty("priceExcludingVat")]
  public decimal? PriceExcludingVat { get; set; }

  [JsonProperty("priceIncludingVat")]
  public decimal? PriceIncludingVat { get; set; }

  [JsonProperty("vatRate")]
  public decimal? VatRate { get; set; }

  [JsonProperty("number")]
  public string? Number { get; set; }

  /// <summary>
  /// A char in .NET, so Newtonsoft.Json expects a one-character JSON string here.
  /// </summary>
  [JsonProperty("offeringType")]
  public char? OfferingType { get; set; }
}

public class AiAddProject : IAiAppCommand
{
  [JsonProperty("number")]
  public string? Number { get; set; }

  [JsonProperty("name")]
  public string? Name { get; set; }

  [JsonProperty("description")]
  public string? Description { get; set; }

  [JsonProperty("relation")]
  public AiRelation? Relation { get; set; }

  [JsonProperty("start")]
  public DateTimeOffset? Start { get; set; }

  [JsonProperty("end")]
  public DateTimeOffset? End { get; set; }

  [JsonProperty("hourlyRate")]
  public decimal? HourlyRate { get; set; }

  [JsonProperty("vatRate")]
  public decimal? VatRate { get; set; }
}

public class AiAddQuotation : IAiAppCommand
{
  [JsonProperty("relation")]
  public AiRelation? Relation { get; set; }

  [JsonProperty("subject")]
  public string? Subject { get; set; }

  [JsonProperty("date")]
  public DateTimeOffset? Date { get; set; }

  [JsonProperty("isDraft")]
  public bool? IsDraft { get; set; }

  [JsonProperty("isAccepted")]
  public bool? IsAccepted { get; set; }

  [JsonProperty("lines")]
  public IEnumerable<AiInvoiceQuotionRow> Lines { get; set; } = new Collection<AiInvoiceQuotionRow>();
}

public class AiAddRelation : IAiAppCommand
{
  [JsonProperty("relation")]
  public AiRelation? Relation { get; set; }
}

public class AiAddTimeEntry : IAiAppCommand
{
  [JsonProperty("hoursWorked")]
  public decimal? HoursWorked { get; set; }

  [JsonProperty("hourlyRate")]
  public decimal? HourlyRate { get; set; }

  [JsonProperty("isBillable")]
  public bool? IsBillable { get; set; }

  [JsonProperty("projectName")]
  public string? ProjectName { get; set; }

  [JsonProperty("description")]
  public string? Description { get; set; }
}

/// <summary>
/// Holds the counterparty details that expense, invoice, project, quotation and relation commands
/// embed. Its postal code key is all lowercase, unlike the camelCase keys elsewhere.
/// </summary>
public class AiRelation
{
  [JsonProperty("name")]
  public string? Name { get; set; }

  [JsonProperty("address")]
  public string? Address { get; set; }

  [JsonProperty("city")]
  public string? City { get; set; }

  [JsonProperty("postalcode")]
  public string? PostalCode { get; set; }

  [JsonProperty("country")]
  public string? Country { get; set; }

  [JsonProperty("email")]
  public string? Email { get; set; }

  [JsonProperty("phone")]
  public string? Phone { get; set; }
}

/// <summary>
/// Keeps the unit prices, the line totals and the quantity as independent nullable values. Nothing
/// here checks that a total equals quantity times price.
/// </summary>
public class AiInvoiceQuotionRow
{
  [JsonProperty("name")]
  public string? Name { get; set; }

  [JsonProperty("vatRate")]
  public decimal? VatRate { get; set; }

  [JsonProperty("quantity")]
  public int? Quantity { get; set; }

  [JsonProperty("priceExcludingVat")]
  public decimal? PriceExcludingVat { get; set; }

  [JsonProperty("priceIncludingVat")]
  public decimal? PriceIncludingVat { get; set; }

  [JsonProperty("priceTotalExcludingVat")]
  public decimal? PriceTotalExcludingVat { get; set; }

  [JsonProperty("priceTotalIncludingVat")]
  public decimal? PriceTotalIncludingVat { get; set; }

  [JsonProperty("extraInfo")]
  public string? ExtraInfo { get; set; }

  [JsonProperty("offeringType")]
  public char? OfferingType { get; set; }
}
