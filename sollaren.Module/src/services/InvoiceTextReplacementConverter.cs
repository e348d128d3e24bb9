/*
 * Fills TextReplacementData from an invoice; both arguments must be non-null, and BaseConvert sets
 * the shared fields before the invoice fields below.
 */
using System;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services.converters.text;

namespace sollaren.Module.services;

public class InvoiceTextReplacementConverter : QITextReplaceConverterBase, IInvoiceTextReplacementConverter
{
    public void Convert(Invoice source, TextReplacementData dest, bool isReminder)
    {
        if (source == null)
        {
            throw new ArgumentNullException(nameof(source));
        }
        if (dest == null)
        {
            throw new ArgumentNullException(nameof(dest));
        }

        BaseConvert(source, dest);

        dest.DocumentExtraInfo = source.ExtraInvoiceInfo;
        dest.DocumentSubject = source.Subject;
        dest.DocumentDate = source.InvoiceDate;
        dest.DocumentNumber = source.InvoiceNumber;

        // A reminder uses ReminderPaymentInDays; the due date is the invoice date plus this term,
        // so a 14-day term gives a due date 14 days after the invoice date.
        dest.DocumentPaymentTermInDays = isReminder ? source.ReminderPaymentInDays : source.PaymentInDays;

        // Invoices have no validity period, so it is fixed at 0.
        dest.DocumentValidityPeriodInDays = 0;
        dest.DocumentDueDate = source.InvoiceDate.AddDays(dest.DocumentPaymentTermInDays);
        dest.DocumentTotalInc = source.PriceTotalIncludingVat;
        dest.DocumentTotalEx = source.PriceTotalExcludingVat;
        dest.DocumentAmountDue = source.TotalAmountDue;

    }
}
