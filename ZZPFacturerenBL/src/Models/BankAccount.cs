/*
 * Stores a named bank account as a LiteDB entity. The name and number are exposed through
 * IBankAccount, so other types can share the same pair.
 */
using LiteDB;
using System.Reflection;

namespace ZZPFacturerenBL.Models
{
    [Obfuscation(Exclude = true)]
    public class BankAccount : RepositoryEntity, ILiteDatabaseEntity, IBankAccount
    {
        public string? BankAccountName { get; set; }
        public string? BankAccountNumber { get; set; }
    }
}
