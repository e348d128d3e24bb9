/*
 * Reads and writes the default VAT rate on the first Settings object in an object space. It also
 * keeps a financial overview filter in memory for the life of this service instance.
 */
using sollaren.Module.BusinessObjects;
using DevExpress.ExpressApp;

namespace sollaren.Module.services;

public class ValueDefaultsService : IValueDefaultsService
{
    public VatRate GetDefault(IObjectSpace objectSpace)
    {
        // When no Settings object exists, this returns null instead of throwing.
        var settings = objectSpace.GetObjects<Settings>().FirstOrDefault();
        return settings?.DefaultVatRate;
    }

    public void SetDefault(IObjectSpace objectSpace, VatRate vatRate)
    {
        var settings = objectSpace.GetObjects<Settings>().FirstOrDefault();
        settings.DefaultVatRate = vatRate;
    }

    private FinancialOverviewFilter _financialOverviewFilter { get; set; }

    public FinancialOverviewFilter GetFinancialOverviewFilter()
    {
        // The filter is created on first read, so callers share the same instance until
        // SetFinancialOverviewFilter replaces it. Passing null there makes the next read create a
        // new one.
        _financialOverviewFilter ??= new FinancialOverviewFilter();

        return _financialOverviewFilter;
    }

    public void SetFinancialOverviewFilter(FinancialOverviewFilter financialOverviewData)
    {
        _financialOverviewFilter = financialOverviewData;
    }
}
