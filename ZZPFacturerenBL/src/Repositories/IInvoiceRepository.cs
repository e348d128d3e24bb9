/*
 * Invoice repository with a lookup for the most recently created invoice, which may return null.
 */
using ZZPFacturerenBL.Models;

namespace ZZPFacturerenBL.Repositories
{
    public interface IInvoiceRepository : IRepository<Invoice>
    {
        Invoice? GetLastCreatedInvoice();
    }
}
