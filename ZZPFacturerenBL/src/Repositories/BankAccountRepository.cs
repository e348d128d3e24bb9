/*
 * Gives callers LiteDB's BankAccount collection through the inherited GetAll; the constructor only
 * passes the database service on to the base.
 */
using ZZPFacturerenBL.Models;
using ZZPFacturerenBL.Services;

namespace ZZPFacturerenBL.Repositories
{
    public class BankAccountRepository : LiteDatabaseRepository<BankAccount>
    {
        public BankAccountRepository(ILiteDatabaseService liteDatabaseService) : base(liteDatabaseService) { }
    }
}
