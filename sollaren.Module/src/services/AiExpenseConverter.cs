/*
 * Turns an AI-extracted invoice result into unsaved Expense objects in the given object space, one
 * for each distinct VAT rate among its VAT lines. Convert looks up the supplier Relation once,
 * then groups the lines by rate and sums each group's amounts. When there is only one rate, it can
 * take the document-level totals instead. Every expense gets the same description, supplier
 * details and invoice data through ConvertRelation. CountResultItems counts distinct rates in the
 * same way, so it predicts how many expenses Convert returns.
 */
using DevExpress.ExpressApp;
using sollaren.Module.BusinessObjects;
using sollaren.EvvaZo.shared.api;

namespace sollaren.Module.services;

public class AiExpenseConverter(ICountryRepository countryRepository, IVatRateRepository vatRateRepository, IRelationRepository relationRepository) : IAiExpenseConverter
{
    private readonly ICountryRepository _countryRepository = countryRepository;
    private readonly IVatRateRepository _vatRateRepository = vatRateRepository;
    private readonly IRelationRepository _relationRepository = relationRepository;

    public List<Expense> Convert(IObjectSpace objectSpace, AiExpenseFileResult source)
    {
        var results = new List<Expense>();
        var relation = FindRelation(objectSpace, source.SupplierName);

        // Lines with rates 21, 21 and 9 give two groups and so two expenses, the first holding the
        // sum of both 21 lines; lines with a null rate form their own group, whose expense gets a
        // null VatRate.
        var groupByVatRate = source.VatLines.GroupBy(x => x.VatRate);
        foreach (var vatLineGroup in groupByVatRate)
        {
            var vatRate = GetVatRate(objectSpace, vatLineGroup.Key);
            var expense = objectSpace.CreateObject<Expense>();
            results.Add(expense);
            expense.VatRate = vatRate;
            // Sum over nullable decimals skips nulls and never returns null, so a group of only null
            // amounts yields 0.
            var exclVat = vatLineGroup.Sum(x => x.AmountExcludingVat);
            var inclVat = vatLineGroup.Sum(x => x.AmountIncludingVat);

            if (groupByVatRate.Count() == 1)
            {
                // With a single rate group whose summed excluding amount is 0, and no document
                // total including VAT, the document's excluding total is used instead.
                if (exclVat == null || exclVat == 0) { if (source.AmountIncludingVat == null) exclVat = source.AmountExcludingVat; }
            }

            if (groupByVatRate.Count() == 1)
            {
                // With a single rate group whose excluding amount is still 0, and no document
                // total excluding VAT, the document's including total replaces the summed
                // including amount.
                if (exclVat == null || exclVat == 0) { if (source.AmountExcludingVat == null) inclVat = source.AmountIncludingVat; }
            }

            // An amount is written only when the document itself has that total, so a missing
            // document total leaves the expense field untouched.
            if (source.AmountIncludingVat != null) expense.AmountInclVat = inclVat ?? 0;
            if (source.AmountExcludingVat != null) expense.AmountExclVat = exclVat ?? 0;
            expense.Description = source.Description;
            // Supplier fields are copied in both branches; the Relation link is set only when the
            // fuzzy search found one.
            if (relation == null)
                ConvertRelation(objectSpace, source, expense);
            else
            {
                expense.Relation = relation;
                ConvertRelation(objectSpace, source, expense);
            }
        }

        return results;
    }

    public int CountResultItems(AiExpenseFileResult source)
    {
        // GroupBy and Distinct both treat a null rate as its own key, so this equals Convert's
        // result count, and empty VatLines gives 0.
        return source.VatLines.Select(line => line.VatRate).Distinct().Count();
    }

    private void ConvertRelation(IObjectSpace objectSpace, AiExpenseFileResult source, Expense target)
    {
        target.RelationAccountName = source.SupplierBankAccountName;
        target.RelationAccountNumber = source.SupplierBankAccountNumber;
        target.Address1 = source.SupplierAddress;
        target.Address2 = source.SupplierAddress2;
        target.ChamberOfCommerceNumber = source.SupplierChamberOfCommerceNumber;
        target.City = source.SupplierCity;
        target.Country = ConvertCountry(objectSpace, source.SupplierCountry);
        target.Email = source.SupplierEmail;
        target.Name1 = source.SupplierName;
        target.Name2 = source.SupplierName2;
        target.Phone = source.SupplierPhoneNumber;
        target.VatNumber = source.SupplierVatNumber;
        target.PostalCode = source.SupplierPostalCode;
        target.InvoiceNumber = source.InvoiceNumber;
        // A missing invoice date falls back to the current time from DateTimeService.
        target.InvoiceDate = source.InvoiceDate ?? DateTimeService.NowDt();
    }

    private Country? ConvertCountry(IObjectSpace objectSpace, string? country)
    {
        return _countryRepository.FuzzySearch(objectSpace, country);
    }

    private Relation? FindRelation(IObjectSpace objectSpace, string? relationName)
    {
        return _relationRepository.FuzzySearch(objectSpace, relationName);
    }

    private VatRate? GetVatRate(IObjectSpace objectSpace, decimal? vatRate)
    {
        if (vatRate == null)
            return null;
        return _vatRateRepository.Find(objectSpace, vatRate.Value);
    }
}
