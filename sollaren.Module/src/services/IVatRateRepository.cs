/*
 * Contract for finding a VAT rate by its decimal rate; the result may be null.
 */
using DevExpress.ExpressApp;
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.services;

public interface IVatRateRepository {
    VatRate? Find(IObjectSpace objectSpace, decimal rate);
}
