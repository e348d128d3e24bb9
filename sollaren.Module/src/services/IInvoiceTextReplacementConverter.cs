/*
 * Contract copying invoice values into text replacement data, with a flag for reminders.
 */
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.services;

public interface IInvoiceTextReplacementConverter {
    void Convert(Invoice source, TextReplacementData dest, bool isReminder);
}
