/*
 * Invoice status repository that can also find a status by its InvoiceStatusType, which may return
 * null.
 */
using ZZPFacturerenBL.Models;

namespace ZZPFacturerenBL.Repositories
{
    public interface IInvoiceStatusRepository : IRepository<InvoiceStatus>
    {
        InvoiceStatus? GetSingle(InvoiceStatusType type);
    }
}
