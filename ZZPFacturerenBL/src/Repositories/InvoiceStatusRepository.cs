using System;

namespace ZZPFacturerenBL.Repositories
{
    /// <summary>
    /// The fixed ids of the invoice statuses (InvoiceStatusType Concept, QuotationSent, InvoiceSent
    /// and ReminderSent). The previous version's ids are not known; these are chosen here.
    /// </summary>
    public class InvoiceStatusRepository
    {
        public static Guid Default = new Guid("3C1E5F0A-6B7D-4E21-9A8C-0D2F4B6E8A10");
        public static Guid OfferteVerstuurd = new Guid("7A2D4C6E-8F10-4B32-A5C7-E9F1B3D5A721");
        public static Guid FactuurVerstuurd = new Guid("B4E6F8A0-1C3E-4D54-B7E9-2A4C6E8F0B32");
        public static Guid HerinneringVerstuurd = new Guid("E8F0A2C4-5D7F-4E65-C9FB-3B5D7F9A1C43");
    }
}
