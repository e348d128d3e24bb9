/*
 * Application-wide flags and markers kept as a LiteDB entity. Every setting is nullable, so null
 * means it was never set and callers must supply their own default.
 */
using LiteDB;
using System;
using System.Reflection;

namespace ZZPFacturerenBL.Models
{
    [Obfuscation(Exclude = true)]
    public class GeneralSettings : RepositoryEntity, ILiteDatabaseEntity
    {
        public DateTime? LastDateTimePromoShownAtStartUp { get; set; }
        public bool? IsFirstInvoicePrinted { get; set; }
        public bool? IsConfigurationWizardEnabled { get; set; }
        public bool? CloseInvoiceDetailsAfterEmail { get; set; }
        public string? NotificationStatusInfo { get; set; }
    }
}
