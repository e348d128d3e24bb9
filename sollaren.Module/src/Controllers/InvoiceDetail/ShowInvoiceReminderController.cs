/*
 * Adds a print action to invoice detail views that commits the invoice as non-draft and opens a
 * reminder report preview for it through IShowReportService. When the reminder template has a
 * report, that report is shown; otherwise the report registered under the default reminder display
 * name is used. Only the template path logs an analytics event, because the default path returns
 * first.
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
public class ShowInvoiceReminderController : ViewController
{
    private IContainer components;

    public ShowInvoiceReminderController()
    {
        InitializeComponent();

        // Restricts activation to invoice detail views, which the Invoice cast in the handler
        // depends on.
        TargetViewType = ViewType.DetailView;
        TargetObjectType = typeof(Invoice);
        ShowReminderAction();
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

    private void ShowReminderAction()
    {
        // The id names the action in the application model; ObjectsCreation picks the toolbar
        // group.
        var showAction = new SimpleAction(this, "zzpfact_ShowReminderAction",
            PredefinedCategory.ObjectsCreation);
        showAction.Caption = "Print Reminder";
        showAction.ImageName = "Print";
        showAction.Execute += ShowReminderAction_Execute;
    }

    private void ShowReminderAction_Execute(object sender, SimpleActionExecuteEventArgs e)
    {
        // This is necessary to update the invoice number.
        // Otherwise invoices in drafts modus could get assigned the same number.
        ((Invoice)e.CurrentObject).IsDraft = false;
        // Committed before the preview because the report receives only the invoice ID and
        // therefore reads saved data.
        SaveChanges();
        ShowReportPreview((Invoice)e.CurrentObject);
    }

    private void SaveChanges()
    {
        View.ObjectSpace.CommitChanges();
    }

    private void ShowReportPreview(Invoice currentInvoice)
    {
        // The report service is resolved with the Application passed in.
        var reportService = Dependencies.Get<IShowReportService>(Application);

        // A null Report on the reminder template falls back to the default reminder report by
        // display name. A null ReminderTemplate would throw here.
        if (currentInvoice.ReminderTemplate.Report == null)
        {
            reportService.ShowReport(
                Frame,
                AppStaticConfiguration.ReportReminderDefaultDisplayName,
                currentInvoice.ID);
            // The early return means previews of the default reminder report are not logged to
            // analytics.
            return;
        }

        reportService.ShowReport(
            Frame,
            currentInvoice.ReminderTemplate.Report,
            currentInvoice.ID);

        // Reached only after a preview based on the reminder template's own report.
        Dependencies
            .Get<IAnalyticsService>()
            .LogCustom("ShowInvoiceReminderReport", null, null);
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
