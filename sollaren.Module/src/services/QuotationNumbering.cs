using sollaren.Module.BusinessObjects;
using System.Text.RegularExpressions;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Utils;

namespace sollaren.Module.services
{
    /// <summary>
    /// Generates the next quotation number by incrementing the trailing digits of the most recent
    /// final quotation.
    /// </summary>
    public class QuotationNumbering : IQuotationNumbering
    {
        public string GenerateNumber(Quotation quotation)
        {
            string currentQuotationNumber = GetLastDocumentNumber(quotation);
            return GetNewNumber(currentQuotationNumber);
        }

        /// <summary>
        /// Each access creates a new object space typed for Invoice. It is then queried for
        /// Quotation objects.
        /// </summary>
        private IObjectSpace ObjectSpace => sollarenModule.Application.CreateObjectSpace(typeof(sollaren.Module.BusinessObjects.Invoice));

        private string? GetLastDocumentNumber(Quotation quotation)
        {
            // Drafts and the quotation being numbered are excluded. The last one created counts as
            // the latest.
            var quotations = ObjectSpace.GetObjects<Quotation>().Where(x => !x.IsDraft && x.ID != quotation.ID).OrderByDescending(x => x.Created);
            return quotations.FirstOrDefault()?.QuotationNumber;
        }

        private string GetNewNumber(string? currentNumber)
        {
            if (string.IsNullOrEmpty(currentNumber))
            {
                return GetInitialNumber();
            }

            return GetNextNumber(currentNumber);
        }

        private string GetInitialNumber()
        {
            // Example: with the prefix "OFF" in 2024 the result is "OFF20240001". The year comes
            // from the first number only. Later numbers just increment.
            return CaptionHelper.GetLocalizedText("zzpfact", "default_quotation_number_prefix") + DateTimeService.Now().ToString("yyyy") + "0001";
        }

        private string GetNextNumber(string currentNumber)
        {
            var divideRegex = new Regex("[0-9]+$");
            var matchLastDigits = divideRegex.Match(currentNumber);

            // Check action has a match and match is not empty
            if (!matchLastDigits.Success)
            {
                // A number without trailing digits gets "0001" appended. For example, "ABC"
                // becomes "ABC0001".
                return currentNumber + "0001";
            }

            // Get the last digits from the regex match
            var lastDigits = matchLastDigits.Value;

            var prefixZeroCount = GetPrefixZerosCount(lastDigits);

            // Increment the numeric value and convert back to string
            var currentnumericValue = Convert.ToInt64(lastDigits);
            var currentnumericValueString = currentnumericValue.ToString();
            var newNumericValueString = (currentnumericValue + 1).ToString();

            // Remove the last digits from the original string
            var newNumber = currentNumber.Substring(0, currentNumber.Length - lastDigits.Length);

            // If the amount of prefix zeroes was too large for the string number, reduce prefix
            if (prefixZeroCount > 0 && newNumericValueString.Length > currentnumericValueString.Length)
            {
                prefixZeroCount--;
            }

            // Append the numeric string (with prefix)
            return newNumber + newNumericValueString.PadLeft(prefixZeroCount + newNumericValueString.Length, '0');
        }

        private int GetPrefixZerosCount(string lastDigits)
        {
            var prefixZeroRegex = new Regex("^[0]+");
            var matchPrefixZeros = prefixZeroRegex.Match(lastDigits);

            if (!matchPrefixZeros.Success)
            {
                return 0;
            }

            // A value made only of zeros counts every digit. For example, "000" gives 3.
            return matchPrefixZeros.Length;
        }
    }


}
