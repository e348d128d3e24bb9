/*
 * Adds two actions to the AiUserCommand detail view: one opens the help page in a browser, the
 * other sends the typed command to the AI service. Before sending, the execute handler checks
 * licence state and credits and stops at the first failing check with one notification. The
 * request itself runs on a separate thread. Its reply updates the in-memory credit count; then
 * either a no-result warning appears, or the returned app commands go to the command handler and
 * the run is recorded in user config. Any exception during the run becomes an error notification.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl.EF;
using DevExpress.Persistent.Validation;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;
using sollaren.Module.services.taskToThread;
using sollaren.EvvaZo.shared.api;

namespace sollaren.Module.Controllers.aiUserCommand
{
    public class AiUserCommandController : ViewController<DetailView>
    {
        /// <summary>
        /// Set to true when a background run ends, whether it produced commands, produced none or
        /// failed.
        /// </summary>
        private bool _executeUserCommandAsyncFinished;
        private IContainer components;
        /// <summary>
        /// TargetObjectType, together with the DetailView type argument, limits activation to
        /// AiUserCommand detail views.
        /// </summary>
        public AiUserCommandController()
        {
            InitializeComponent();
            TargetObjectType = typeof(AiUserCommand);
            CreateShowManualAction();
            CreateExecuteAction();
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

        private void CreateExecuteAction()
        {
            var simpleAction = new SimpleAction(this, "zzpfact_AiUserCommand_Execute", PredefinedCategory.View);
            simpleAction.Caption = "Uitvoeren";
            simpleAction.ImageName = "Actions_Arrow5DownLeft";
            // Enabled only when there is exactly one current object, which the handler casts to
            // AiUserCommand.
            simpleAction.SelectionDependencyType = SelectionDependencyType.RequireSingleObject;
            simpleAction.Execute += OnExecuteTaskAction;
        }

        private void OnExecuteTaskAction(object sender, SimpleActionExecuteEventArgs e)
        {
            AiUserCommand aiUserCommand = (AiUserCommand)e.CurrentObject;

            // Check if registration is required
            ILicensingService licensingService = Dependencies.Get<ILicensingService>();
            LicenseInfo licenseInfo = Dependencies.Get<ILicensingService>().GetLicenseInfoCached();

            
            // Checks run in order. An unregistered user is asked to register, and a registered but
            // unconfirmed one is asked to confirm. Any other status moves on to the credit check.
            if (licenseInfo.LicenseStatus == LicenseStatus.Unregistered)
            {
                licensingService.ShowAskRegisterNotification(Application, "De TurboTaak gaat je enorm helpen!");
                return;
            }

            // Check if user has confirmed email address
            if (licenseInfo.LicenseStatus == LicenseStatus.Registered_UnConfirmed)
            {
                licensingService.ShowAskConfirmAccountNotification(Application, "De TurboTaak gaat je enorm helpen!");
                return;
            }
            

            // Check for credits
            if (!licenseInfo.HasEnoughCredits(licenseInfo.UserInfo?.CreditConsumptionInfo?.CreditCostsAiCommand))
            {
                HandleNoCredits(licenseInfo);
                return;
            }

            // Start the task in a separate thread
            Dependencies.Get<TaskToThreadService>().RunTaskInThread<AiUserCommand>(ExecuteUserCommandAsync, aiUserCommand);
        }

        private void ExecuteUserCommandThreaded(object aiUserCommand)
        {
            this.ExecuteUserCommandAsync(aiUserCommand as AiUserCommand);
        }
        private async Task ExecuteUserCommandAsync(AiUserCommand aiUserCommand)
        {
            // All steps share one try, so a failure in the AI call, the credit update or command
            // execution skips the remaining steps.
            try
            {
                // Call the Ai Service with the user command and get the result
                AiUserCommandRequest aiRequest = new()
                {
                    Command = aiUserCommand.Command,
                };
                // The reply carries both the app commands to run and the available and consumed
                // credit figures used below.
                AiUserCommandResult commandResult = await Dependencies.Get<IAiClient>().UserCommandAsync(aiRequest, true);

                // Update in-memory credits
                UpdateInMemoryCredits(commandResult);

                

                // Check if no app commands are available
                if (commandResult.AppCommands.TotalCommands == 0)
                {
                    // Credits were already updated above, so a request that yields no commands
                    // still shows its cost. The flag is set here because the early return skips
                    // the assignment at the end.
                    _executeUserCommandAsyncFinished = true;
                    HandleNoAppCommandsFound();
                    return;
                }

                

                // Execute the command
                AiAppCommands appCommands = commandResult.AppCommands;
                ExecuteAppCommands(appCommands, commandResult.AvailableCredits, commandResult.ConsumedCredits);

                // Mark as executed
                MarkTurboTaskExecuted();
            }
            catch (Exception ex)
            {                
                // The subject is fixed and the exception message becomes the body.
                Dependencies.Get<INotificationService>().ShowNotification(new XafNotification()
                {
                    Application = Application,
                    Body = ex.Message,
                    Subject = "Er ging iets mis bij het uitvoeren van de turbotaak",
                    informationType = InformationType.Error
                });
            }
            // Reached by the success path and by the caught-exception path.
            _executeUserCommandAsyncFinished = true;
        }

        /// <summary>
        /// Reached only after ExecuteAppCommands returns without throwing, so a failed run is not
        /// recorded.
        /// </summary>
        private void MarkTurboTaskExecuted()
        {
            Dependencies.Get<IUserConfigService>().Save(UserConfigKey.TurboTaskExecuted, true);
        }
        private void ExecuteAppCommands(AiAppCommands appCommands, int availableCredits, int consumedCredits)
        {
            // Execution is handed to the registered IAiAppCommandHandler, together with the
            // application and the credit figures from the reply.
            Dependencies.Get<IAiAppCommandHandler>().Execute(Application, appCommands, availableCredits, consumedCredits);
        }
        private void HandleNoAppCommandsFound()
        {            
            
            // The warning has a Help button that opens the same help link as the manual action.
            Dependencies.Get<INotificationService>().ShowNotification(new XafNotification 
            { 
                Application = Application,
                Body = "Je kunt het met een TurboTaak facturen, offertes, producten, klanten en dergelijk laten aanmaken. Het lijkt erop dat je iets anders vroeg of we hebben de taak niet helemaal goed hebben begrepen.",
                Subject = "Geen resultaat", 
                informationType = InformationType.Warning,                
                OkButtonText = "Hulp",
                OkDelegate = () => Dependencies.Get<BrowserHelper>().ShowBrowser(AppStaticConfiguration.HelpLinkAiUserCommand)
                
            });
            
        }
        private void UpdateInMemoryCredits(AiUserCommandResult commandResult)
        {
            // Passes the available-credit figure from the AI reply to the licensing service's
            // in-memory update.
            Dependencies.Get<ILicensingService>().UpdateAvailableAiCreditsInMemory(commandResult.AvailableCredits);
        }
        private void HandleNoCredits(LicenseInfo licenseInfo)
        {
            Dependencies.Get<ILicensingService>().ShowNoCreditsNotification(Application);
        }
        private void CreateShowManualAction()
        {
            var simpleAction = new SimpleAction(this, "zzpfact_AiUserCommand_MoreInfo", PredefinedCategory.RecordEdit);
            simpleAction.Caption = "Handleiding";
            simpleAction.ImageName = "Actions_Info";
            simpleAction.SelectionDependencyType = SelectionDependencyType.RequireSingleObject;
            simpleAction.Execute += OnExecuteShowManual;
        }

        /// <summary>
        /// Opens the AI command help link in a browser; the selected object is not read.
        /// </summary>
        private void OnExecuteShowManual(object sender, SimpleActionExecuteEventArgs e)
        {
            string url = AppStaticConfiguration.HelpLinkAiUserCommand;

            Dependencies.Get<BrowserHelper>().ShowBrowser(url);
        }

        /// <summary>
        /// Disposes the component container before the base cleanup.
        /// </summary>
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
