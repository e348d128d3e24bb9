/*
 * Named category for products and services, stored through the common entity base.
 */
using System.Reflection;

namespace ZZPFacturerenBL.Models
{
    [Obfuscation(Exclude = true)]
    public class ProductServiceType : RepositoryEntity
    {
        public string Name { get; set; }
    }
}
