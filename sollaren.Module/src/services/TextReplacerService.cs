/*
 * Fills bracketed placeholder tags in free text with account, company, relation and document
 * values. TextReplacementData carries the raw values for one document. TextReplacerService holds
 * the tag names, each a localized caption looked up under the dorvovik_placeholders group. On
 * every Replace call it pairs each name with its value, turns dates, amounts and day counts into
 * text, and substitutes the tags by regular expression one name at a time. GetPlaceHolderList
 * returns the tag names for users to choose from, so a new placeholder needs a field, a dictionary
 * entry in Replace and a list entry to behave like the others.
 */
using System.Text.RegularExpressions;
using DevExpress.ExpressApp.Localization;
using DevExpress.ExpressApp.Utils;

namespace sollaren.Module.services;

/// <summary>
/// Value holder filled by the caller for one Replace call. A null string member clears its tag, and
/// an unset nullable date or amount becomes empty text. Replace reads every member while building
/// its map, so passing a null instance throws a NullReferenceException before any text is touched.
/// </summary>
public class TextReplacementData
{
    public string AccountName { get; set; }
    public string AccountNumber { get; set; }
    public string CompanyAddress1 { get; set; }
    public string CompanyAddress2 { get; set; }
    public string CompanyChamberOfCommerceNumber { get; set; }
    public string CompanyCity { get; set; }
    public string CompanyContactName { get; set; }
    public string CompanyCountry { get; set; }
    public string CompanyEmail { get; set; }
    public string CompanyName1 { get; set; }
    public string CompanyName2 { get; set; }
    public string CompanyPhone { get; set; }
    public string CompanyPostalCode { get; set; }
    public string CompanyRegion { get; set; }
    public string CompanyWebsite { get; set; }
    public string CompanyVatNumber { get; set; }
    public string DocumentExtraInfo { get; set; }
    public string DocumentSubject { get; set; }
    /// <summary>
    /// Written with the pattern d MMMM yyyy, so the day has no leading zero, the month is a full
    /// name in the current culture and the year has four digits.
    /// </summary>
    public DateTime? DocumentDate { get; set; }
    public string DocumentNumber { get; set; }
    /// <summary>
    /// The two day counts are plain ints, so an unset value prints as 0 instead of clearing its
    /// tag; a payment term of 30 yields the text 30.
    /// </summary>
    public int DocumentPaymentTermInDays { get; set; }
    public int DocumentValidityPeriodInDays { get; set; }
    public DateTime? DocumentDueDate { get; set; }
    /// <summary>
    /// Amounts use the c2 currency format of the current culture; for example 1234.5 under an en-US
    /// culture becomes $1,234.50, and null becomes an empty string.
    /// </summary>
    public decimal? DocumentTotalInc { get; set; }
    public decimal? DocumentTotalEx { get; set; }
    public decimal? DocumentAmountDue { get; set; }
    public DateTime? DocumentExpiryDate { get; set; }
    public string RelationChamberOfCommerceNumber { get; set; }
    public string RelationContactName { get; set; }
    public string RelationAddress1 { get; set; }
    public string RelationAddress2 { get; set; }
    public string RelationCity { get; set; }
    public string RelationCountry { get; set; }
    public string RelationEmail { get; set; }
    public string RelationName1 { get; set; }
    public string RelationName2 { get; set; }
    public string RelationPhone { get; set; }
    public string RelationPostalCode { get; set; }
    public string RelationRegion { get; set; }
    public string RelationVatNumber { get; set; }
    public string RelationSalutation { get; set; }
}

/// <summary>
/// Keeps no state beyond the caption fields, which are fixed per instance, so one instance can
/// serve many Replace calls; picking up a changed UI language for the tag names needs a new
/// instance.
/// </summary>
public class TextReplacerService : ITextReplacerService
{
    /// <summary>
    /// Each placeholder name is a localized caption, read once when the service is built, so the
    /// bracketed tag a user types depends on the UI language at that moment.
    /// </summary>
    private readonly string phAccountName = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "account_name");
    private readonly string phAccountNumber = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "account_number");
    private readonly string phCompanyAddress1 = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "company_address_1");
    private readonly string phCompanyAddress2 = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "company_address_2");
    private readonly string phCompanyChamberOfCommerceNumber = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "company_chamber_of_commerce_number");
    private readonly string phCompanyCity = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "company_city");
    private readonly string phCompanyContactName = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "company_contact_name");
    private readonly string phCompanyCountry = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "company_country");
    private readonly string phCompanyEmail = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "company_email");
    private readonly string phCompanyName1 = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "company_name_1");
    private readonly string phCompanyName2 = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "company_name_2");
    private readonly string phCompanyPhone = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "company_phone");
    private readonly string phCompanyPostalCode = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "company_postal_code");
    private readonly string phCompanyRegion = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "company_region");
    private readonly string phCompanyWebsite = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "company_website");
    private readonly string phCompanyVatNumber = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "company_vat_number");
    private readonly string phDocumentExtraInfo = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "document_extra_info");
    private readonly string phDocumentNumber = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "document_number");
    private readonly string phDocumentSubject = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "document_subject");
    /// <summary>
    /// The date and amount texts are formatted with the culture current during each Replace call,
    /// while the tag names keep the language from construction time, so the two can differ after a
    /// language switch.
    /// </summary>
    private readonly string phDocumentDate = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "document_date");
    private readonly string phDocumentTotalEx = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "document_total_ex");
    /// <summary>
    /// The document_total_in caption is paired with the DocumentTotalInc property in Replace, so
    /// renaming either side means checking both spellings.
    /// </summary>
    private readonly string phDocumentTotalIn = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "document_total_in");
    private readonly string phDocumentAmountDue = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "document_amount_due");
    private readonly string phDocumentPaymentTermInDays = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "document_payment_term_in_days");
    private readonly string phDocumentDueDate = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "document_due_date");
    private readonly string phDocumentValidityPeriodInDays = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "document_validity_period_in_days");
    /// <summary>
    /// Replace fills this tag, but GetPlaceHolderList leaves it out, so it works only when typed by
    /// hand.
    /// </summary>
    private readonly string phDocumentExpiryDate = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "document_expiry_date");
    private readonly string phRelationAddress1 = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "relation_address_1");
    private readonly string phRelationAddress2 = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "relation_address_2");
    private readonly string phRelationChamberOfCommerceNumber = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "relation_chamber_of_commerce_number");
    private readonly string phRelationCity = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "relation_city");
    private readonly string phRelationContactName = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "relation_contact_name");
    private readonly string phRelationCountry = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "relation_country");
    private readonly string phRelationEmail = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "relation_email");
    private readonly string phRelationName1 = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "relation_name_1");
    private readonly string phRelationName2 = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "relation_name_2");
    private readonly string phRelationPhone = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "relation_phone");
    private readonly string phRelationPostalCode = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "relation_postal_code");
    private readonly string phRelationRegion = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "relation_region");
    private readonly string phRelationSalutation = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "relation_salutation");
    private readonly string phRelationVatNumber = CaptionHelper.GetLocalizedText("dorvovik_placeholders", "relation_vat_number");

    /// <summary>
    /// Replaces every "[placeholder]" tag in the text with its value; a null text gives an empty
    /// string and unknown tags stay as they are.
    /// </summary>
    public string Replace(string textWithPlaceHolders, TextReplacementData textReplacementData)
    {

        // Null text is treated as empty so the regex calls below never get a null input.
        var replaced = textWithPlaceHolders ?? "";

        // The dictionary throws on a duplicate key, so two placeholders whose localized captions
        // are equal make Replace fail for every call.
        var pairs = new Dictionary<string, string>
        {
            {phAccountName, textReplacementData.AccountName },
            {phAccountNumber, textReplacementData.AccountNumber },
            {phCompanyAddress1, textReplacementData.CompanyAddress1 },
            {phCompanyAddress2, textReplacementData.CompanyAddress2 },
            {phCompanyChamberOfCommerceNumber, textReplacementData.CompanyChamberOfCommerceNumber },
            {phCompanyCity, textReplacementData.CompanyCity },
            {phCompanyContactName, textReplacementData.CompanyContactName },
            {phCompanyCountry, textReplacementData.CompanyCountry },
            {phCompanyEmail, textReplacementData.CompanyEmail },
            {phCompanyName1, textReplacementData.CompanyName1 },
            {phCompanyName2, textReplacementData.CompanyName2 },
            {phCompanyPhone, textReplacementData.CompanyPhone },
            {phCompanyPostalCode, textReplacementData.CompanyPostalCode },
            {phCompanyRegion, textReplacementData.CompanyRegion},
            {phCompanyWebsite, textReplacementData.CompanyWebsite },
            {phCompanyVatNumber, textReplacementData.CompanyVatNumber },
            {phDocumentExtraInfo, textReplacementData.DocumentExtraInfo },
            {phDocumentNumber, textReplacementData.DocumentNumber },
            {phDocumentSubject, textReplacementData.DocumentSubject },
            { phDocumentDate, textReplacementData.DocumentDate?.ToString("d MMMM yyyy") ?? "" },
            { phDocumentTotalEx, textReplacementData.DocumentTotalEx?.ToString("c2") ?? "" },
            { phDocumentTotalIn, textReplacementData.DocumentTotalInc?.ToString("c2") ?? "" },
            { phDocumentAmountDue, textReplacementData.DocumentAmountDue?.ToString("c2") ?? "" },
            { phDocumentPaymentTermInDays, textReplacementData.DocumentPaymentTermInDays.ToString() },
            { phDocumentDueDate, textReplacementData.DocumentDueDate?.ToString("d MMMM yyyy") ?? ""},
            { phDocumentValidityPeriodInDays, textReplacementData.DocumentValidityPeriodInDays.ToString() },
            { phDocumentExpiryDate, textReplacementData.DocumentExpiryDate?.ToString("d MMMM yyyy") ?? "" },
            { phRelationChamberOfCommerceNumber, textReplacementData.RelationChamberOfCommerceNumber },
            { phRelationAddress1, textReplacementData.RelationAddress1 },
            { phRelationAddress2, textReplacementData.RelationAddress2 },
            { phRelationCity, textReplacementData.RelationCity },
            { phRelationContactName, textReplacementData.RelationContactName },
            { phRelationCountry, textReplacementData.RelationCountry },
            { phRelationEmail, textReplacementData.RelationEmail },
            { phRelationName1, textReplacementData.RelationName1 },
            { phRelationName2, textReplacementData.RelationName2 },
            { phRelationPhone, textReplacementData.RelationPhone },
            { phRelationPostalCode, textReplacementData.RelationPostalCode },
            { phRelationRegion, textReplacementData.RelationRegion },
            { phRelationSalutation, textReplacementData.RelationSalutation },
            { phRelationVatNumber, textReplacementData.RelationVatNumber},
        };

        // Replacements run one after another on the growing result, so a value that itself
        // contains a later tag in brackets gets replaced too.
        foreach (var pair in pairs)
        {
            // The key is put into the pattern without escaping, so regex characters in a localized
            // caption change what matches; a "$" in the value is read as a substitution reference.
            replaced = Regex.Replace(replaced, $@"\[{pair.Key}\]", pair.Value ?? "");
        }

        // Matching is case-sensitive and needs the exact caption between square brackets. For
        // example, with a relation_salutation caption of Salutation and RelationSalutation set to
        // Sir, "Dear [Salutation], [salutation]" becomes "Dear Sir, [salutation]". A tag whose
        // value is null or empty is removed together with its brackets, so surrounding spaces and
        // punctuation stay behind.
        return replaced;
    }

    /// <summary>
    /// The list offered to users; it holds every placeholder that Replace handles except the
    /// document expiry date.
    /// </summary>
    public string[] GetPlaceHolderList()
    {
        // A new array is built on every call, so a caller may change it without touching the
        // service. The order follows the field groups (account, company, document, relation) and
        // not the alphabetical order of the localized captions.
        return new List<string>
        {
            phAccountName,
            phAccountNumber,
            phCompanyAddress1,
            phCompanyAddress2,
            phCompanyChamberOfCommerceNumber,
            phCompanyCity,
            phCompanyContactName,
            phCompanyCountry,
            phCompanyEmail,
            phCompanyName1,
            phCompanyName2,
            phCompanyPhone,
            phCompanyPostalCode,
            phCompanyRegion,
            phCompanyWebsite,
            phCompanyVatNumber,
            phDocumentExtraInfo,
            phDocumentNumber,
            phDocumentSubject,
            phDocumentDate,
            phDocumentTotalEx,
            phDocumentTotalIn,
            phDocumentAmountDue,
            phDocumentPaymentTermInDays,
            phDocumentDueDate,
            phDocumentValidityPeriodInDays,
            phRelationChamberOfCommerceNumber,
            phRelationAddress1,
            phRelationAddress2,
            phRelationCity,
            phRelationContactName,
            phRelationCountry,
            phRelationEmail,
            phRelationName1,
            phRelationName2,
            phRelationPhone,
            phRelationPostalCode,
            phRelationRegion,
            phRelationSalutation,
            phRelationVatNumber,
        }.ToArray();
    }
}
