/*
 * An invoice line: the shared row fields plus a link to its invoice, with its creation logged to
 * analytics. Clone copies the shared fields through the base Clone and points the copy at the
 * destination invoice. A null destination does nothing.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl.EF;
using Microsoft.EntityFrameworkCore;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects
{
    public class InvoiceRow : InvoiceQuotationRowBase
    {
        public override void OnCreated()
        {
            base.OnCreated();
            Dependencies.Get<IAnalyticsService>().LogCreateObject<InvoiceRow>();
        }

        public virtual Invoice Invoice { get; set; }

        public void Clone(Invoice destInvoice, InvoiceRow dest)
        {
            if (dest == null) { return; }
            Clone(dest);
            dest.Invoice = destInvoice;
            Clone(dest);
        }
    }
}
