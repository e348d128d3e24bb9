/*
 * Contract copying quotation values into text replacement data.
 */
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.services;

public interface IQuotationTextReplacementConverter {
    void Convert(Quotation source, TextReplacementData dest);
}
