/*
 * Generates the next invoice number by reading saved invoices through a fresh object space.
 * GenerateNumber takes the number of the latest non-draft invoice by invoice date, other than the
 * given one, and increments its trailing digits. If any invoice already uses the result, it
 * instead increments the number of the non-draft invoice with the highest InvoiceNumberLong. With
 * no earlier invoice, both paths start a new yearly sequence from GetInitialNumber.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Utils;
using System.Text.RegularExpressions;
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.services
{
    public class InvoiceNumbering : IInvoiceNumbering
    {
        public string GenerateNumber(Invoice invoice)
        {
            // A null invoice yields an empty string rather than a number.
            if (invoice == null)
                return "";
            string lastInvoiceNumber = GetLastInvoiceNumber(invoice);
            string newNumber = GetNewNumberBasedOnInvoiceDate(lastInvoiceNumber);
            // The check covers every invoice, drafts included. A clash switches the source of the
            // last number from invoice date order to InvoiceNumberLong order.
            if (NumberExists(newNumber))
                newNumber = GetNewNumberBasedOnLong(invoice);
            return newNumber;
        }

        /// <summary>
        /// Each access opens a new object space, so each query below reads through its own space.
        /// </summary>
        private IObjectSpace ObjectSpace => sollarenModule.Application.CreateObjectSpace(typeof(Invoice));
        private string GetLastInvoiceNumber(Invoice invoice)
        {
            if (invoice == null)
                return null;
            // Drafts and the invoice being numbered are left out, so renumbering an invoice never
            // starts from its own number.
            var last = ObjectSpace.GetObjects<Invoice>().Where(x => !x.IsDraft && x.ID != invoice.ID).OrderByDescending(x => x.InvoiceDate).FirstOrDefault();
            return last == null ? null : last.InvoiceNumber;
        }

        private bool NumberExists(string invoiceNumber)
        {
            return ObjectSpace.GetObjects<Invoice>().Any(x => x.InvoiceNumber == invoiceNumber);
        }

        private string GetNewNumberBasedOnInvoiceDate(string currentNumber)
        {
            if (string.IsNullOrEmpty(currentNumber))
            {
                return GetInitialNumber();
            }
            else
                return GetNextNumber(currentNumber);
        }

        private string GetInitialNumber()
        {
            // The result is the localized prefix, then the current four-digit year, then a first
            // sequence of 0001.
            return CaptionHelper.GetLocalizedText("zzpfact", "default_invoice_number_prefix") + DateTimeService.Now().ToString("yyyy") + "0001";
        }

        private string GetNewNumberBasedOnLong(Invoice currentInvoice)
        {
            var currentRecord = GetLastInvoiceNumberLong(currentInvoice);

            if (currentRecord == null)
            {
                return GetInitialNumber();
            }
            else
                return GetNextNumber(currentRecord.InvoiceNumber);
        }

        private Invoice GetLastInvoiceNumberLong(Invoice currentInvoice)
        {
            if (currentInvoice == null)
                return null;
            // ToList loads the candidates first, so the ordering by InvoiceNumberLong runs in
            // memory.
            return ObjectSpace.GetObjects<Invoice>().Where(x => !x.IsDraft && x.ID != currentInvoice.ID).ToList().OrderByDescending(x => x.InvoiceNumberLong).FirstOrDefault();
        }

        public string GetNextNumber(string currentNumber)
        {
            // No number gives "0001", and a number without trailing digits gets "0001" appended.
            if (currentNumber == null)
            {
                return "0001";
            }
            Regex regex = new Regex("[0-9]+$");
            Match lastIntegerMatch = regex.Match(currentNumber);
            if (!lastIntegerMatch.Success)
                return currentNumber + "0001";

            string lastDigits = lastIntegerMatch.Value;
            var prefixZeroCount = GetPrefixZerosCount(lastDigits);
            var integerValue = Convert.ToInt64(lastDigits);
            var integerToString = integerValue.ToString();
            var nextInteger = integerValue + 1;
            var nextIntegerString = nextInteger.ToString();
            var prefix = currentNumber[..^lastDigits.Length];
            // For example, "F-0099" has the digits "0099" with two leading zeros. 99 becomes 100,
            // which is one digit longer, so one zero is dropped and the result is "F-0100",
            // keeping four digits. "F-1234" has no leading zeros and becomes "F-1235", while
            // "F-9999" grows to "F-10000".
            if (prefixZeroCount > 0)
            {
                if (nextIntegerString.Length > integerToString.Length)
                    --prefixZeroCount;
            }
                
            return prefix + nextIntegerString.PadLeft(prefixZeroCount + nextIntegerString.Length, '0');
        }
        private int GetPrefixZerosCount(string lastDigits)
        {
            Regex regex = new Regex("^[0]+");
            Match lastIntegerMatch = regex.Match(lastDigits);
            if (!lastIntegerMatch.Success)
                return 0;

            return lastIntegerMatch.Length;
        }
    }
}
