/*
 * Contract that turns a quotation into its number string.
 */
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.services;

public interface IQuotationNumbering {
    string GenerateNumber(Quotation quotation);
}
