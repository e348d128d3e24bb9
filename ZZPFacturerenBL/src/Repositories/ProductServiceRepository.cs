/*
 * Gives callers the ProductService collection through the inherited GetAll; the constructor only
 * passes the database service on.
 */
using ZZPFacturerenBL.Models;
using ZZPFacturerenBL.Services;

namespace ZZPFacturerenBL.Repositories
{
    public class ProductServiceRepository : LiteDatabaseRepository<ProductService>
    {
        public ProductServiceRepository(ILiteDatabaseService liteDatabaseService) : base(liteDatabaseService) { }
    }
}
