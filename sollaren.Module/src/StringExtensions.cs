/*
 * Two small helpers: ToTitleCase upper-cases the first character and leaves the rest untouched,
 * and FormatPlural puts the count in front of the singular or plural word.
 */
namespace sollaren.Module
{
	public static class StringExtensions
	{
        public static string ToTitleCase(this string str)
        {
            if (string.IsNullOrEmpty(str))
                return str;

            // For example, "invoice" becomes "Invoice", and null or empty input is returned
            // unchanged.
            return char.ToUpper(str[0]) + str[1..];
        }

        public static string FormatPlural(this int count, string singular, string plural)
        {
            // Only a count of exactly 1 takes the singular: 1 gives "1 invoice", while 0 gives "0
            // invoices".
            string word = (count == 1) ? singular : plural;
            return $"{count} {word}";
        }
    }
}
