/*
 * Checks an address against a case-insensitive pattern anchored at both ends; null counts as
 * valid, while an empty string fails.
 */
using System.Text.RegularExpressions;

namespace sollaren.Module.services
{
    public class EmailValidationService : IEmailValidationService
    {
        public bool IsValid(string email)
        {
            if (email == null)
            {
                return true;

            }

            return Regex.IsMatch(email, @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z", RegexOptions.IgnoreCase);
        }
    }
}
