/*
 * File stored with the settings, with three independent flags named for invoices, reminders and
 * quotations; this class only stores the flags. It implements ISendableFile, and its link to the
 * settings is hidden from generated views through the model default.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.BaseImpl.EF;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects;

public class SettingsFile : BaseObject, ISendableFile
{
    public override void OnCreated()
    {
        base.OnCreated();
        Dependencies.Get<IAnalyticsService>().LogCreateObject<SettingsFile>();
    }

    public virtual string Name { get; set; }

    public virtual FileData File { get; set; }

    public virtual bool IncludeAtInvoice
    {
        get;
        set;
    }

    public virtual bool IncludeAtInvoiceReminder
    {
        get;
        set;
    }

    public virtual bool IncludeAtQuotation
    {
        get;
        set;
    }
    
    [ModelDefault("Visibility", "Hidden")]
    public virtual Settings Settings
    {
        get;
        set;
    }
}
