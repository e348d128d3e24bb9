/*
 * A VAT rate with a display name; Percentage is a fraction, such as 0.21 for 21%.
 */
using System.Reflection;

namespace ZZPFacturerenBL.Models
{
    [Obfuscation(Exclude = true)]
    public class VatType : RepositoryEntity
    {
        public string Name { get; set; }
        public decimal Percentage { get; set; }
    }
}
