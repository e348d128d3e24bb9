/*
 * Adds a Print action to Quotation detail views that marks the quotation as not a draft, commits
 * it, and opens a report preview through IShowReportService. The report is the quotation
 * template's own report when one is set; otherwise it is the default quotation report, looked up
 * by the display name in AppStaticConfiguration. In both cases the quotation's ID is passed to the
 * service.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.ReportsV2;
using sollaren.Module.services;
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.Controllers.QuotationDetail
{
    // For more typical usage scenarios, be sure to check out https://docs.devexpress.com/eXpressAppFramework/DevExpress.ExpressApp.ViewController.
    public class ShowQuotationController : ViewController
    {
        private System.ComponentModel.IContainer? components;

        public ShowQuotationController()
        {
            InitializeComponent();
            TargetViewType = ViewType.DetailView;
            TargetObjectType = typeof(Quotation);
            ShowQuotationAction();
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

        private void ShowQuotationAction()
        {
            // A SimpleAction runs immediately on click, with no popup; it is placed in the
            // PrintAndExport category.
            SimpleAction action = new SimpleAction(this, "zzpfact_ShowQuotationAction", DevExpress.Persistent.Base.PredefinedCategory.PrintAndExport)
            {
                Caption = "Print",
                ImageName = "Print",
            };
            action.Execute += this.ShowQuotationAction_Execute;
        }

        #region EventHandlers
        private void ShowQuotationAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // A direct cast, relying on the controller being limited to Quotation detail views.
            Quotation currentQuotation = (Quotation)e.CurrentObject;
            // Printing finalizes the quotation: the non-draft flag is committed before any report
            // is shown.
            currentQuotation.IsDraft = false;
            SaveChanges();

            ShowReportPreview(currentQuotation);
        }
        #endregion EventHandlers

        #region SaveData
        private void SaveChanges()
        {
            View.ObjectSpace.CommitChanges();
        }
        #endregion SaveData

        #region ShowReport
        private void ShowReportPreview(Quotation currentQuotation)
        {
            // The report service is resolved with the current Application.
            var service = Dependencies.Get<IShowReportService>(Application);

            // A template without its own report falls back to the default quotation report, which
            // is addressed by display name.
            if (currentQuotation.QuotationTemplate.Report == null)
            {
                service.ShowReport(Frame, AppStaticConfiguration.ReportQuotationDefaultDisplayName, currentQuotation.ID);
                // Returning early means the analytics event below is logged only when a template
                // report was used.
                return;
            }
            else
            {
                service.ShowReport(Frame, currentQuotation.QuotationTemplate.Report, currentQuotation.ID);
            }

            Dependencies.Get<IAnalyticsService>().LogCustom("ShowQuotationReport", null, null);
        }
        #endregion ShowReport      

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Disposes the container that InitializeComponent created.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
