/*
 * Contract that sets and gets a default VAT rate within an object space, and sets and gets the
 * financial overview filter.
 */
using DevExpress.ExpressApp;
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.services;

public interface IValueDefaultsService {
    void SetDefault(IObjectSpace objectSpace, VatRate vatRate);
    VatRate GetDefault(IObjectSpace objectSpace);
    void SetFinancialOverviewFilter(FinancialOverviewFilter financialOverviewData);
    FinancialOverviewFilter GetFinancialOverviewFilter();
}
