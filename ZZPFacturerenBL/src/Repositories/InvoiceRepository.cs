/*
 * Gives callers the Invoice collection through the inherited GetAll; the constructor only hands on
 * the database service.
 */
using ZZPFacturerenBL.Models;
using ZZPFacturerenBL.Services;

namespace ZZPFacturerenBL.Repositories
{
    public class InvoiceRepository : LiteDatabaseRepository<Invoice>
    {
        public InvoiceRepository(ILiteDatabaseService liteDatabaseService) : base(liteDatabaseService) { }
    }
}
