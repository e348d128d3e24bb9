/*
 * Adds a print action to invoice detail views that commits the invoice as non-draft and then opens
 * a report preview for it through IShowReportService. The preview uses the report of the invoice
 * template when one is set; otherwise it uses the report registered under the default invoice
 * display name. Only the template path logs an analytics event, because the default path returns
 * before the logging call.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Utils.Internal;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Module.Controllers.InvoiceDetail;

// For more typical usage scenarios, be sure to check out https://docs.devexpress.com/eXpressAppFramework/clsDevExpressExpressAppViewControllertopic.
public class ShowInvoiceController : ViewController
{
    private IContainer components;

    public ShowInvoiceController()
    {
        InitializeComponent();

        // Limits the controller, and so the Invoice cast in the handler, to invoice detail views.
        TargetViewType = ViewType.DetailView;
        TargetObjectType = typeof(Invoice);
        ShowInvoiceAction();
    }

    protected override void OnActivated()
    {
        base.OnActivated();
    }

    protected override void OnViewControlsCreated()
    {
        base.OnViewControlsCreated();
    }

    protected override void OnDeactivated()
    {
        base.OnDeactivated();
    }

    private void ShowInvoiceAction()
    {
        // The id names the action in the application model; ObjectsCreation decides the toolbar
        // group.
        var showAction = new SimpleAction(this, "zzpfact_ShowInvoiceAction",
            PredefinedCategory.ObjectsCreation);
        showAction.Caption = "Print Invoice";
        showAction.ImageName = "Print";
        showAction.Execute += ShowInvoiceAction_Execute;
    }

    private void ShowInvoiceAction_Execute(object sender, SimpleActionExecuteEventArgs e)
    {
        // This is necessary to update the invoice number.
        // Otherwise invoices in drafts modus could get assigned the same number.
        ((Invoice)e.CurrentObject).IsDraft = false;
        // The commit must come before the preview, because the report is given only the invoice ID
        // and sees only data that has been saved.
        SaveChanges();
        ShowReportPreview((Invoice)e.CurrentObject);
    }

    private void SaveChanges()
    {
        View.ObjectSpace.CommitChanges();
    }

    private void ShowReportPreview(Invoice currentInvoice)
    {
        // The report service is resolved with the Application as its argument.
        var reportService = Dependencies.Get<IShowReportService>(Application);

        // A template whose Report is null falls back to the default invoice report, looked up by
        // display name. The template itself must be set, or the property access throws.
        if (currentInvoice.InvoiceTemplate.Report == null)
        {
            reportService.ShowReport(
                Frame,
                AppStaticConfiguration.ReportInvoiceDefaultDisplayName,
                currentInvoice.ID);
            // Returning here skips the analytics call below, so default-report previews are not
            // logged.
            return;
        }

        reportService.ShowReport(
            Frame,
            currentInvoice.InvoiceTemplate.Report,
            currentInvoice.ID);

        // Logged only after a preview based on the template's report.
        Dependencies
            .Get<IAnalyticsService>()
            .LogCustom("ShowInvoiceReport", null, null);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
    }
}
