using System.Collections.ObjectModel;
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.services;

/// <summary>
/// A class capable of calculating the total Vat
/// </summary>
public class VatTotalsCalculator
{
    /// <summary>
    /// Calculates the VAT totals of the given rows, one per VAT rate
    /// </summary>
    /// <typeparam name="T">Type of VAT total row, for example QuotationVatTotalRow</typeparam>
    /// <param name="rows">The rows of the quotation or invoice</param>
    /// <returns>A list of vat totals per vat rate</returns>
    public IList<T> Calculate<T>(List<InvoiceQuotationRowBase> rows) where T : VatTotalRow
    {
        // An empty list gives an empty collection; only a null list throws.
        if (rows == null) throw new ArgumentNullException(nameof(rows));

        // Rows are grouped by the VatRate reference, so one total row comes out per distinct rate
        // object, including one for rows with no rate.
        return new ObservableCollection<T>(rows.GroupBy(row => row.VatRate)
            .Select(group =>
            {
                // T needs a public parameterless constructor, otherwise CreateInstance throws at
                // run time.
                T vatTotalRow = (T) Activator.CreateInstance(typeof(T));
                vatTotalRow.VatRate = group.Key;
                // Name and percentage come from the first row of the group and assume every row of
                // that rate carries the same values.
                vatTotalRow.VatName = group.FirstOrDefault().VatRateName;
                vatTotalRow.Percentage = group.FirstOrDefault().VatRateValue;
                vatTotalRow.VatTotal = group.Sum(row => row.VatTotal);
                vatTotalRow.AmountExVat = group.Sum(row => row.PriceTotalExcludingVat);
                return vatTotalRow;
            }).ToList());
    }
}
