/*
 * A Company with notes, a phone number and a customer number added to the inherited contact
 * fields.
 */
using System.Reflection;

namespace ZZPFacturerenBL.Models
{
    [Obfuscation(Exclude = true)]
    public class Customer : Company
    {
        public string? Notes { get; set; }
        public string? PhoneNumber { get; set; }
        public string? CustomerNumber { get; set; }
    }
}
