/*
 * Builds an invoice from a quotation in a given object space. Header, address, contact and account
 * fields are copied across, and the invoice and delivery dates are set to now. Each quotation row
 * becomes a new InvoiceRow with prices scaled by amountPercentage, the first Settings object
 * supplies the invoice template, and the VAT total rows are copied. Nothing is committed here.
 */
using System;
using System.Linq;
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.services
{
    public class QuotationToInvoiceConverter
    {
        /// <summary>
        /// amountPercentage is a fraction, not a percent: the default 1.0m copies prices unchanged
        /// and 0.5m halves them.
        /// </summary>
        public void Convert(DevExpress.ExpressApp.IObjectSpace objectSpace, Quotation source, Invoice dest, decimal amountPercentage = 1.0m)
        {
            dest.Relation = source.Relation;
            dest.Project = source.Project;
            dest.Subject = source.Subject;

            dest.Relation = source.Relation;

            dest.Name1 = source.Name1;
            dest.Name2 = source.Name2;
            dest.CustomerNumber = source.CustomerNumber;
            dest.ContactName = source.ContactName;
            dest.Salutation = source.Salutation;
            dest.Address1 = source.Address1;
            dest.Address2 = source.Address2;
            dest.PostalCode = source.PostalCode;
            dest.Country = source.Country;
            dest.City = source.City;

            dest.Region = source.Region;
            dest.Email = source.Email;
            dest.Phone = source.Phone;
            dest.VatNumber = source.VatNumber;
            dest.ChamberOfCommerceNumber = source.ChamberOfCommerceNumber;

            dest.ExtraInvoiceInfo = source.ExtraInvoiceInfo;

            dest.Account = source.Account;
            dest.AccountNumber = source.AccountNumber;
            dest.AccountName = source.AccountName;

            // Both dates come from DateTimeService.NowDt, so they carry the time of day and, with
            // a debugger attached, the test offset.
            dest.InvoiceDate = DateTimeService.NowDt(); // Set to current date
            dest.DeliveryDate = DateTimeService.NowDt(); // Set to current date

            foreach (QuotationRow row in source.Rows)
            {
                // Rows are appended, so any rows already on dest stay; CopyRow creates each new
                // row in objectSpace.
                dest.Rows.Add(this.CopyRow(objectSpace, row, amountPercentage));
            }

            // Requires at least one Settings object, since indexing an empty list throws; only the
            // first is used.
            dest.InvoiceTemplate = objectSpace.GetObjects<Settings>()[0].DefaultInvoiceDocumentTemplate;
           
            // Copy each VatTotalRow
            foreach (var vatTotalRow in source.VatTotals)
            {
                // VAT totals are copied as they are, with no scaling by amountPercentage, and
                // linked back to dest through Invoice.
                var copiedVatTotalRow = new InvoiceVatTotalRow
                {
                    // Copy properties from vatTotalRow to copiedVatTotalRow
                    VatRate = vatTotalRow.VatRate,
                    VatName = vatTotalRow.VatName,
                    Percentage = vatTotalRow.Percentage,
                    VatTotal = vatTotalRow.VatTotal,
                    Invoice = dest
                };

                // Add the copied row to the collection
                dest.VatTotals.Add(copiedVatTotalRow);
            }
        }

        private InvoiceRow CopyRow(DevExpress.ExpressApp.IObjectSpace objectSpace, QuotationRow source, decimal amountPercentage)
        {
            // Created through objectSpace so the row belongs to the same space as the invoice.
            InvoiceRow dest = objectSpace.CreateObject<InvoiceRow>();

            dest.ProductOrService = source.ProductOrService;

            // Copy the relevant properties
            dest.PriceIncludingVat = source.PriceIncludingVat * amountPercentage;
            // Both prices are multiplied by the same factor while Quantity is copied unchanged;
            // for example PriceExcludingVat 200 with 0.5m gives 100 for the same quantity.
            dest.PriceExcludingVat = source.PriceExcludingVat * amountPercentage;
            dest.Number = source.Number;
            dest.Order = source.Order;
            dest.Name = source.Name;
            dest.Quantity = source.Quantity;
            dest.ExtraInfo = source.ExtraInfo;
            dest.VatRate = source.VatRate;
            dest.VatRateName = source.VatRateName;
            dest.VatRateValue = source.VatRateValue;
            return dest;
        }
    }
}
