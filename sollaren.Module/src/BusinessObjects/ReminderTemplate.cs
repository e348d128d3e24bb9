/*
 * Persistent reminder template listed under Document Templates. Creating one logs the event to
 * analytics, and saving requires both a report and a template name.
 */
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl.EF;
using DevExpress.Persistent.Validation;
using System.ComponentModel.DataAnnotations;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects;

[NavigationItem("Document Templates")]
public class ReminderTemplate : InvoiceQuotationTemplateBase
{
    public override void OnCreated()
    {
        base.OnCreated();
        Dependencies.Get<IAnalyticsService>().LogCreateObject<ReminderTemplate>();
    }
    /// <summary>
    /// Reminders are built on invoice data, so the lookup only offers stored reports whose data
    /// type is Invoice. Saving is blocked while none is chosen.
    /// </summary>
    [RuleRequiredField("zzpfact_validation_ReminderTemplate.Report", DefaultContexts.Save, "Report name must be specified")]
    [DataSourceCriteria("DataTypeName = 'sollaren.Module.BusinessObjects.Invoice'")]
    public virtual DevExpress.Persistent.BaseImpl.EF.ReportDataV2 Report { get; set; }
    [RuleRequiredField("zzpfact_validation_ReminderTemplate.TemplateName", DefaultContexts.Save, "Template name must be specified")]
    public virtual string TemplateName { get; set; } = string.Empty;
    /// <summary>
    /// Reminders default to a 7-day payment term, shorter than the invoice template's 30.
    /// </summary>
    public virtual int DefaultPaymentInDays { get; set; } = 7;
}
