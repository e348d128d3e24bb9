using System.Reflection;
using ZZPFacturerenBL.Repositories;

namespace ZZPFacturerenBL.Models
{
    /// <summary>
    /// Quotation line with the same fields as an invoice row.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class QuotationRow : CustomerDocumentRow
    {
    }
}
