/*
 * Gives callers the Customer collection through the inherited GetAll; the constructor only hands
 * on the database service.
 */
using ZZPFacturerenBL.Models;
using ZZPFacturerenBL.Services;

namespace ZZPFacturerenBL.Repositories
{
    public class CustomerRepository : LiteDatabaseRepository<Customer>
    {
        public CustomerRepository(ILiteDatabaseService liteDatabaseService) : base(liteDatabaseService) { }
    }
}
