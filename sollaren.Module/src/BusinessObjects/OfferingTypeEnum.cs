/*
 * Offering kinds Product and Service; Product is the default zero value.
 */
namespace sollaren.Module.BusinessObjects;

public enum OfferingTypeEnum {
    Product,

    Service
}
