/*
 * A VAT total row that links back to the invoice it summarises.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl.EF;

namespace sollaren.Module.BusinessObjects
{
    public class InvoiceVatTotalRow : VatTotalRow
    {
        public virtual Invoice Invoice { get; set; }
    }
}
