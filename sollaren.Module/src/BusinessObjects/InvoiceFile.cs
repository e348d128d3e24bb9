/*
 * An attachment on an invoice, offered for sending through ISendableFile, whose creation is logged
 * to analytics. Clone gives the copy the same name and the same FileData object and links it to
 * the destination invoice. A null destination is ignored.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl.EF;
using Microsoft.EntityFrameworkCore;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects
{
    public class InvoiceFile : BaseObject, ISendableFile
    {
        public InvoiceFile() : base()
        {
        }

        public override void OnCreated()
        {
            base.OnCreated();
            Dependencies.Get<IAnalyticsService>().LogCreateObject<InvoiceFile>();
        }

        public virtual string Name { get; set; }
        public virtual FileData File { get; set; }
        public virtual Invoice Invoice { get; set; }

        public void Clone(Invoice destInvoice, InvoiceFile dest)
        {
            if (dest == null) { return; }
            dest.Name = Name;
            dest.File = File;
            dest.Invoice = destInvoice;
        }
    }
}
