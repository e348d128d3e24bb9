/*
 * Values None, VatRate, ExVat and InVat; None is the default zero value.
 */
namespace sollaren.Module.BusinessObjects;

public enum OfferingField {
    None,
    VatRate,
    ExVat,
    InVat
}
