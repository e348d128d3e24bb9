/*
 * Adds a popup action to Quotation detail views that splits one quotation into up to five invoices
 * by percentage. Opening the popup loads the selected quotation, marks it as not a draft and
 * commits it. It then builds a QuotationToInvoiceData in a separate object space, prefilled with
 * the quotation's subject and VAT-inclusive total, and shows it in an editable detail view. On
 * accept, the total percentage must equal 1, or the popup stays open with an error. Each nonzero
 * percentage then becomes one committed Invoice, followed by a success notification and an
 * analytics event; _quotation carries the quotation from the opening step to the accept step.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using System.Linq;
using sollaren.Module.services;
using sollaren.Module.BusinessObjects;
using System;

namespace sollaren.Module.Controllers.QuotationDetail
{
    // For more typical usage scenarios, be sure to check out https://docs.devexpress.com/eXpressAppFramework/DevExpress.ExpressApp.ViewController.
    public class QuotationToInvoiceController : ViewController
    {
        /// <summary>
        /// Set each time the popup opens, by LoadQuotation, and read later by
        /// CreateQuotationToInvoiceData and CreateInvoices, so those only work after the popup has
        /// been opened.
        /// </summary>
        private Quotation? _quotation;
        /// <summary>
        /// Object space for the popup's data object, created anew through ObjectSpaceHelper on
        /// every opening, while the quotation and invoices are committed through View.ObjectSpace.
        /// </summary>
        private IObjectSpace? _nonPersistentObjectSpace;
        private System.ComponentModel.IContainer? components;

        public QuotationToInvoiceController()
        {
            InitializeComponent();
            // Together with the next line, this limits the controller to detail views of Quotation
            // objects.
            TargetViewType = ViewType.DetailView;
            TargetObjectType = typeof(Quotation);
            // The action is created in the constructor with this controller as its owner, which is
            // how XAF attaches it to the controller.
            CreateToInvoiceAction();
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

        private void CreateToInvoiceAction()
        {
            // RequireSingleObject enables the action only when exactly one object is selected,
            // which GetCurrentObject then reads from SelectionContext.CurrentObject.
            PopupWindowShowAction action = new(this, "zzpfact_QuotationToInvoiceAction", DevExpress.Persistent.Base.PredefinedCategory.Edit)
            {
                Caption = "Naar Factuur",
                ImageName = "FileArrowRight",
                AcceptButtonCaption = "Maken",
                SelectionDependencyType = SelectionDependencyType.RequireSingleObject,
            };
            // CustomizePopupWindowParams runs when the popup opens, and Execute runs when the user
            // presses the "Maken" accept button; Execute depends on the state the first handler
            // sets.
            action.CustomizePopupWindowParams += this.PopupAction_CustomizePopupWindowParams;
            action.Execute += this.PopupAction_Execute;
        }

        #region EventHandlers
        private void PopupAction_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            // The quotation is finalized and committed before the popup is shown, so cancelling
            // the popup still leaves it stored as not a draft.
            LoadQuotation(sender);
            SaveQuotationAsFinal();

            _nonPersistentObjectSpace = ObjectSpaceHelper.CreateObjectSpace<QuotationToInvoiceData>();

            QuotationToInvoiceData quotationToInvoiceData = CreateQuotationToInvoiceData();
            var dv = e.Application.CreateDetailView(_nonPersistentObjectSpace, quotationToInvoiceData);
            // Edit mode makes the percentage and date fields editable in the popup.
            dv.ViewEditMode = DevExpress.ExpressApp.Editors.ViewEditMode.Edit;
            e.View = dv;
        }

        /// <summary>
        /// Popup window of data entry on quotation to invoice creation
        /// </summary>
        private void PopupAction_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            // The popup view was built from a QuotationToInvoiceData, so the current object is
            // expected to be of that type.
            var quotationToInvoiceData = e.PopupWindowViewCurrentObject as QuotationToInvoiceData;

            // Percentages are fractions that must total exactly 1: for example 0.5 + 0.3 + 0.2
            // passes, while 50 + 50 is rejected.
            if (quotationToInvoiceData!.TotalPercentageCalculated != 1)
            {
                // Keeping the window open preserves the entered values so the user can correct the
                // split.
                e.CanCloseWindow = false;
                ShowDialogInvalidAmountDistribution();
                return;
            }
            
            var invoicesCreated = CreateInvoices(quotationToInvoiceData);
            // Logs the number of invoices created.
            Dependencies.Get<IAnalyticsService>().LogCustom("QuotationToInvoices", invoicesCreated, null);
        }
        #endregion EventHandlers

        #region Invoice creation
        /// <summary>
        /// Create the invoices from this quotation, based on the data provided by the user
        /// </summary>
        /// <returns>Amount of invoices created</returns>
        private int CreateInvoices(QuotationToInvoiceData quotationToInvoiceData)
        {
            // This array and the date array are parallel: slot i's percentage goes with slot i's
            // date.
            var invoicePercentages = new[] {
                quotationToInvoiceData.InvoicePercentage1,
                quotationToInvoiceData.InvoicePercentage2,
                quotationToInvoiceData.InvoicePercentage3,
                quotationToInvoiceData.InvoicePercentage4,
                quotationToInvoiceData.InvoicePercentage5,
            };
            var invoiceDateTimes = new[] {
                quotationToInvoiceData.InvoiceDateTime1,
                quotationToInvoiceData.InvoiceDateTime2,
                quotationToInvoiceData.InvoiceDateTime3,
                quotationToInvoiceData.InvoiceDateTime4,
                quotationToInvoiceData.InvoiceDateTime5,
            };
            // Counted before the loop so each subject can show its position out of the total, as
            // in "(1/2)".
            var invoiceCount = invoicePercentages.Count(x => x > 0);

            var counterInvoiceCreated = 0;
            for (var i = 0; i < invoicePercentages.Length; i++)
            {
                var percentage = invoicePercentages[i];
                var dateTime = invoiceDateTimes[i];
                // Empty slots are skipped. With percentages 0.6, 0, 0.4, 0, 0, two invoices are
                // created, taking dates 1 and 3.
                if (percentage == 0) { continue; }

                var invoice = View.ObjectSpace.CreateObject<Invoice>();
                // The converter fills the new invoice from the quotation and is given this slot's
                // percentage.
                QuotationToInvoiceConverter.Convert(View.ObjectSpace, _quotation!, invoice, percentage);

                // Appends position and share to the subject set by the converter. For example,
                // "Dak" with 0.6 as the first of two becomes "Dak (1/2) - 60%"; N0 rounds to a
                // whole number.
                invoice.Subject = $"{invoice.Subject} ({counterInvoiceCreated + 1}/{invoiceCount}) - {percentage * 100:N0}%";
                invoice.DeliveryDate = dateTime;
                invoice.InvoiceDate = dateTime;
                // Committing once per invoice means an exception partway through leaves the
                // earlier invoices already saved.
                View.ObjectSpace.CommitChanges();

                counterInvoiceCreated++;
            }
            ShowDialogSuccess(invoiceCount);
            return invoiceCount;
        }
        #endregion Invoice creation

        #region QuotationToInvoice
        private QuotationToInvoiceData CreateQuotationToInvoiceData()
        {
            // Created in the popup's own object space so that it belongs to the detail view built
            // from that same space.
            var quotationToInvoiceData = _nonPersistentObjectSpace!.CreateObject<QuotationToInvoiceData>();
            quotationToInvoiceData.Subject = _quotation!.Subject;
            quotationToInvoiceData.TotalAmount = _quotation!.PriceTotalIncludingVat;
            return quotationToInvoiceData;
        }
        #endregion QuotationToInvoice

        #region Quotation
        private void SaveQuotationAsFinal()
        {
            // Quote should be saved as "not a draft".
            _quotation!.IsDraft = false;
            SaveChanges();
        }

        private void LoadQuotation(object sender)
        {
            // The sender here is the PopupWindowShowAction whose selection holds the quotation.
            _quotation = GetCurrentObject<Quotation>(sender);
        }
        #endregion Quotation

        private void SaveChanges()
        {
            View.ObjectSpace.CommitChanges();
        }

        /// <summary>
        /// Returns null, with default! silencing the nullable warning, when the sender is not a
        /// PopupWindowShowAction or the selected object is not a T.
        /// </summary>
        public T GetCurrentObject<T>(object sender) where T : class
        {
            if (sender is not PopupWindowShowAction action) { return default!; }
            if (action.SelectionContext.CurrentObject is not T currentObject) { return default!; }
            return currentObject;
        }

        #region Show notifications
        private void ShowDialogInvalidAmountDistribution()
        {
            // Shown while the popup stays open, telling the user to make the distribution total
            // 100%.
            NotificationService.ShowNotification(new XafNotification()
            {
                Subject = "Verdeling percentages",
                Body = "Maak het totaal van de verdeling 100%.",
                informationType = InformationType.Error,
                Application = Application,
            });
        }

        private void ShowDialogSuccess(int invoiceCount)
        {
            // Chooses singular or plural text from the invoice count.
            NotificationService.ShowNotification(new XafNotification()
            {
                Subject = invoiceCount == 1 ? "Factuur is sucessvol aangemaakt" : "Facturen zijn succesvol aangemaakt",
                Body = invoiceCount == 1
                    ? $"De factuur is aangemaakt. Ververs het factuuroverzicht indien nodig."
                    : $"{invoiceCount} facturen zijn aangemaakt op basis van deze offerte. Ververs het factuuroverzicht indien nodig.",
                informationType = InformationType.Info,
                Application = Application,
            });
        }
        #endregion Show notification

        #region Get services
        /// <summary>
        /// Each of these services is looked up from Dependencies on every access rather than
        /// stored.
        /// </summary>
        private ObjectSpaceHelper ObjectSpaceHelper => Dependencies.Get<ObjectSpaceHelper>();
        private INotificationService NotificationService => Dependencies.Get<INotificationService>();
        private services.QuotationToInvoiceConverter QuotationToInvoiceConverter => Dependencies.Get<services.QuotationToInvoiceConverter>();
        #endregion Get services

        protected override void Dispose(bool disposing)
        {
            // Releases the container that InitializeComponent created.
            if (disposing && components != null)
            {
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
