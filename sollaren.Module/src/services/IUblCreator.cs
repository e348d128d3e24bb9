/*
 * Contract producing a UBL string from an invoice and settings.
 */
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.services;

public interface IUblCreator {
    string Create(Invoice invoice, Settings settings);
}
