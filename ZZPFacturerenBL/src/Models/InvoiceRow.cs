/*
 * Invoice line that adds nothing to CustomerDocumentRow but gives invoice rows their own concrete
 * type.
 */
using System.Reflection;

namespace ZZPFacturerenBL.Models
{
    [Obfuscation(Exclude = true)]
    public class InvoiceRow : CustomerDocumentRow
    {
    }
}
