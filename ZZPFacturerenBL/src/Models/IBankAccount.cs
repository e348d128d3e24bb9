/*
 * Name and number pair shared by BankAccount and Invoice, so code can treat either one as a bank
 * account.
 */
using LiteDB;
using System.Reflection;

namespace ZZPFacturerenBL.Models
{
    [Obfuscation(Exclude = true)]
    public interface IBankAccount 
    {
        string? BankAccountName { get; set; }
        string? BankAccountNumber { get; set; }
    }
}
