/*
 * Quotation states; Concept is the default zero value, then Sent.
 */
namespace sollaren.Module.BusinessObjects;

public enum QuotationStateEnum {
    Concept,

    Sent
}
