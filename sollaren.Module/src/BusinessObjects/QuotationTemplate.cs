/*
 * Persistent quotation template listed under Document Templates. Creating one logs the event to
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
public class QuotationTemplate : InvoiceQuotationTemplateBase
{
    public override void OnCreated()
    {
        base.OnCreated();
        Dependencies.Get<IAnalyticsService>().LogCreateObject<QuotationTemplate>();
    }
    /// <summary>
    /// The report lookup only offers stored reports whose data type is Quotation, and saving is
    /// blocked while none is chosen.
    /// </summary>
    [RuleRequiredField("zzpfact_validation_QuotationTemplate.Report", DefaultContexts.Save, "Report name must be specified")]
    [DataSourceCriteria("DataTypeName = 'sollaren.Module.BusinessObjects.Quotation'")]
    public virtual DevExpress.Persistent.BaseImpl.EF.ReportDataV2 Report { get; set; }
    [RuleRequiredField("zzpfact_validation_QuotationTemplate.TemplateName", DefaultContexts.Save, "Template name must be specified")]
    public virtual string TemplateName { get; set; } = string.Empty;
    /// <summary>
    /// New quotation templates start with a validity of 30 days.
    /// </summary>
    public virtual int DefaultValidityInDays { get; set; } = 30;

}
