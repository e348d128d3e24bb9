/*
 * A named invoice status entity. Its Type places it in one of four fixed stages, from concept to
 * reminder sent.
 */
using System;
using System.Reflection;

namespace ZZPFacturerenBL.Models
{
    public enum InvoiceStatusType 
    { 
        Concept = 0, 
        QuotationSent = 1,
        InvoiceSent = 2, 
        ReminderSent = 3 
    }

    [Obfuscation(Exclude = true)]
    public class InvoiceStatus : RepositoryEntity, ILiteDatabaseEntity
    {
        public string Name { get; set; }
        public InvoiceStatusType Type { get; set; }
    }
}
