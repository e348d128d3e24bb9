/*
 * Contract that turns an invoice into its number string.
 */
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.services;

public interface IInvoiceNumbering {
    string GenerateNumber(Invoice invoice);
}
