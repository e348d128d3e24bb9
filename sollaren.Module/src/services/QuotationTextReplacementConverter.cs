/*
 * Fills TextReplacementData from a quotation; both arguments must be non-null, and BaseConvert
 * sets the shared fields first.
 */
using System;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services.converters.text;

namespace sollaren.Module.services;

public class QuotationTextReplacementConverter : QITextReplaceConverterBase, IQuotationTextReplacementConverter
{
    public void Convert(Quotation source, TextReplacementData dest)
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
        dest.DocumentDate = source.QuotationDate;
        dest.DocumentNumber = source.QuotationNumber;

        // Quotations carry no payment term, so 0 is used and validity comes from ValidityInDays;
        // DocumentDueDate is just the current time from DateTimeService, and no DocumentAmountDue
        // is set.
        dest.DocumentPaymentTermInDays = 0;
        dest.DocumentValidityPeriodInDays = source.ValidityInDays;

        dest.DocumentDueDate = DateTimeService.NowDt();
        dest.DocumentTotalInc = source.PriceTotalIncludingVat;
        dest.DocumentTotalEx = source.PriceTotalExcludingVat;
        dest.DocumentExpiryDate = source.ExpiryDate;
    }
}
