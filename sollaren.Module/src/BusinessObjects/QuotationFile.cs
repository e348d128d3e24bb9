/*
 * Attachment of a quotation, offered through GetSendableFiles. Clone gives the target the same
 * name and FileData instance and points it at the destination quotation; it does nothing when the
 * target is null.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.BaseImpl.EF;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects;

public class QuotationFile : BaseObject, ISendableFile
{
    public override void OnCreated()
    {
        base.OnCreated();
        Dependencies.Get<IAnalyticsService>().LogCreateObject<QuotationFile>();
    }

    public virtual string Name { get; set; }
    public virtual FileData File { get; set; }
    public virtual Quotation Quotation { get; set; }

    public void Clone(Quotation destQuotation, QuotationFile dest)
    {
        if (dest == null) return;
        dest.Name = Name;
        dest.File = File;
        dest.Quotation = destQuotation;
    }
}
