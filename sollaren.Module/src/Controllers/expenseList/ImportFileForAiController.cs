/*
 * Adds a "Nieuw van Bestand" popup to the expense list view, where the user uploads a PDF, PNG or
 * JPG that is sent to an AI service and turned into expenses. When the popup is accepted, the
 * license status, the available credits and the file extension are checked in that order, and any
 * failed check ends with a notification. The conversion then goes through TaskToThreadService: the
 * file is written to a temp path, converted, the in-memory credits are updated, and the resulting
 * expenses are created in this view's object space with the file attached.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;
using DevExpress.ExpressApp.EFCore;
using System.ComponentModel;
using System;
using System.IO;
using sollaren.EvvaZo.shared.api;
using DevExpress.Persistent.BaseImpl.EF;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System.Threading.Tasks;
using sollaren.Module.services.taskToThread;

namespace sollaren.Module.Controllers.expenseList {
    public class ImportFileForAiController : ViewController<ListView> {
        private IContainer components;
        private bool _threadFinished = true;

        public ImportFileForAiController() {
            InitializeComponent();
            TargetObjectType = typeof(Expense);
            CreateImportFileAction();
        }
        protected override void OnActivated() {
            base.OnActivated();
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated() {
            base.OnDeactivated();
        }

        #region CreateImportFileAction
        PopupWindowShowAction CreateImportFileAction()
        {
            var action = new PopupWindowShowAction(this, "dorvovik_ImportFileForAiAction", PredefinedCategory.RecordEdit);
            action.Caption = "Nieuw van Bestand";
            action.ImageName = "Glyph_Mail";
            action.CustomizePopupWindowParams += PopupAction_CustomizePopupWindowParams;
            action.ExecuteCompleted += PopupAction_ExecuteCompleted;

            return action;
        }

        private void PopupAction_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            // The upload object lives in its own object space from ObjectSpaceHelper, so
            // committing the list's object space later does not touch it.
            var objectSpace = ObjectSpaceHelper.CreateObjectSpace<ExpenseFileForAi>();
            var newObject = objectSpace.CreateObject<ExpenseFileForAi>();
            DetailView dv = e.Application.CreateDetailView(objectSpace, newObject);
            dv.ViewEditMode = ViewEditMode.Edit;
            e.View = dv;
        }

        private void PopupAction_ExecuteCompleted(object sender, ActionBaseEventArgs e)
        {
            var license = LicensingService.GetLicenseInfoCached();

            // Both unregistered users and registered but unconfirmed users stop here, before any
            // credit check or upload.
            if (license.LicenseStatus == LicenseStatus.Unregistered ||
                license.LicenseStatus == LicenseStatus.Registered_UnConfirmed)
            {
                // notificatie dat er ge?registreerd moet worden
                LicensingService.ShowAskRegisterNotification(Application, "Registreer je, om daarna direct uitgaven in te kunnen lezen.");
                return;
            }

            // The required amount is the AI import cost from the license's credit consumption
            // info; the null-conditional chain yields null when any part is missing, and
            // HasEnoughCredits decides how null is judged.
            if (!license.HasEnoughCredits(license?.UserInfo?.CreditConsumptionInfo?.CreditCostsAiImportExpenseFile))
            {
                Logger.LogWarning("Not enough credits for importing expense file");
                LicensingService.ShowNoCreditsNotification(Application);
                return;
            }

            // The args are cast to the popup's execute args to reach the uploaded object; if it is
            // not an ExpenseFileForAi, nothing further happens.
            var expenseFileForAi = (e as PopupWindowShowActionExecuteEventArgs).PopupWindowViewCurrentObject as ExpenseFileForAi;
            if (expenseFileForAi == null) return;

            // A missing file or file name gives an empty extension, which fails the check below.
            // Lowercasing lets a name such as scan.PDF through, but only these three exact
            // extensions pass, so .jpeg is refused.
            var extension = Path.GetExtension(expenseFileForAi?.File?.FileName ?? "").ToLower();
            // if extension not pdf or image
            if (extension != ".pdf" && extension != ".png" && extension != ".jpg")
            {
                Dependencies.Get<INotificationService>().ShowNotification(new XafNotification()
                {
                    Application = Application,
                    Body = "Je hebt per ongeluk een bestandstype gebruikt dat (nog) niet wordt ondersteund. " + AppStaticConfiguration.ApplicationName + " ondersteund het type PDF, PNG of JPG.",
                    informationType = InformationType.Error,
                });
                return;
            }


            // The conversion runs on another thread while this one waits for it, so the commit and
            // refresh below come after the expenses it creates.
            Dependencies.Get<TaskToThreadService>().RunTaskInThread(ExecuteExpenseFileHandlingAsync, expenseFileForAi);

            ObjectSpace.CommitChanges();

            View.RefreshDataSource();
            View.Refresh();
        }

        private void ExecuteExpenseFileHandlingThreaded(object expenseFileForAi)
        {
            ExecuteExpenseFileHandlingAsync((ExpenseFileForAi)expenseFileForAi);
        }

        private async Task ExecuteExpenseFileHandlingAsync(ExpenseFileForAi expenseFileForAi)
        {
            try
            {
                // The temp path keeps the upload's extension; for example, invoice.pdf gives a
                // random temp name ending in .pdf.
                var tempFile = GetTempFileAndMaintainExtension(expenseFileForAi);
                File.WriteAllBytes(tempFile, expenseFileForAi.File.Content);

                // call api
                AiExpenseFileResult? aiResult = await AiClient.ConvertExpenseFileAsync(tempFile, true);

                // The in-memory credit count is set from AvailableCredits in the result before the
                // result is turned into expenses.
                UpdateInMemoryCredits(aiResult);

                // The converter creates the expenses in this controller's ObjectSpace, which the
                // caller commits after this work.
                var expenses = Dependencies.Get<IAiExpenseConverter>().Convert(ObjectSpace, aiResult);

                AddExpenseFile(expenses, expenseFileForAi.File);

            }
            catch (Exception e)
            {
                // Any failure while writing the file, calling the API or converting shows this one
                // generic message to the user.
                Dependencies.Get<INotificationService>().ShowException(Application, null, "Het omzetten van dit bestand naar een uitgave is mislukt. Probeer het later nog eens.");
            }
            finally
            {
                // Runs whether the conversion succeeded or failed.
                _threadFinished = true;
            }
        }

        private string GetTempFileAndMaintainExtension(ExpenseFileForAi expenseFileForAi)
        {
            string extension = Path.GetExtension(expenseFileForAi.File.FileName);
            // Path.GetTempFileName creates an empty temp file; ChangeExtension only alters the
            // returned path string.
            return Path.ChangeExtension(Path.GetTempFileName(),extension);
        }

        private void UpdateInMemoryCredits(AiExpenseFileResult result)
        {
            Dependencies.Get<ILicensingService>().UpdateAvailableAiCreditsInMemory(result.AvailableCredits); 
        }

        private void AddExpenseFile(List<Expense> expenses, NonPersistentFileData tempFile)
        {
            // create file with data.
            // add file to expenses
            foreach (Expense expense in expenses)
            {
                // Each expense gets its own ExpenseFile and FileData objects, all carrying the
                // same uploaded name, size and content.
                ExpenseFile file = ObjectSpace.CreateObject<ExpenseFile>();

                file.File = ObjectSpace.CreateObject<FileData>();
                file.File.Content = tempFile.Content;
                file.File.FileName = tempFile.FileName;
                file.File.Size = tempFile.Size;
                file.Name = tempFile.FileName;
                file.Expense = expense;
            }
        }

        #endregion
              
        /// <summary>
        /// These properties look the service up through Dependencies on every access instead of
        /// holding it in a field.
        /// </summary>
        ObjectSpaceHelper ObjectSpaceHelper => Dependencies.Get<ObjectSpaceHelper>();
        IAiClient AiClient => Dependencies.Get<IAiClient>();
        ILicensingService LicensingService => Dependencies.Get<ILicensingService>();
        ILogger<ImportFileForAiController> Logger => Dependencies.Get<ILogger<ImportFileForAiController>>();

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
}
