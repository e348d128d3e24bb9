/*
 * Runs the account page shown as a UserRegistration detail view. The constructor creates login,
 * logout, buy-credits, renew and add-AI-credits actions. OnActivated shows or hides them from the
 * current object's state flags and hides the standard New, Delete, save and record-navigation
 * actions, all under one reason key that OnDeactivated removes again. Login and logout go through
 * the OAuth handler, fetch license info again and then call RefreshUi, which reloads the object
 * space and recomputes visibility. The three purchase actions all open the customer portal URL
 * from the licensing service in the system's default handler.
 */
using System.Diagnostics;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;
using Microsoft.Extensions.Logging;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Module.Controllers.userRegistration
{
    public class UserRegistrationController : ViewController<DetailView>
    {
        private System.ComponentModel.IContainer? components;
        /// <summary>
        /// Single key for every Active item this controller sets, on its own actions and on the
        /// standard ones, so OnDeactivated can release them all by the same key.
        /// </summary>
        private readonly string Reason = "UserRegistrationController";
        public UserRegistrationController()
        {
            InitializeComponent();
            TargetObjectType = typeof(BusinessObjects.UserRegistration);
            CreateLoginUserAction();
            CreateLogoutUserAction();
            CreateSubscribeAction();
            CreateRenewAction();
            CreateAddAiCreditsAction();
        }
        protected override void OnActivated()
        {
            base.OnActivated();

            // The flags read below come from this object; the cast relies on the view showing a
            // UserRegistration, which TargetObjectType arranges.
            var o = (BusinessObjects.UserRegistration)View.CurrentObject;
            // Looked up by the ids given in the Create methods, so a renamed id must change in
            // every lookup here, in OnDeactivated and in RefreshUi.
            var loginAction = Actions["ur_login_user"];
            var logoutAction = Actions["ur_logout_user"];
            var subcribeAction = Actions["ur_subscribe"];
            var renewAction = Actions["ur_renew"];
            var addAiCreditsAction = Actions["ur_add_ai_credits"];

            loginAction.Active.SetItemValue(Reason, o.CanRegisterOrLogin);
            // Logout is always shown on activation; RefreshUi narrows it to CanLogout only after a
            // login or logout.
            logoutAction.Active.SetItemValue(Reason, true);
            subcribeAction.Active.SetItemValue(Reason, o.IsRegisteredButNotSubcribed);
            // Renew and add-AI-credits share the IsSubscribed condition, so a subscribed user sees
            // both.
            renewAction.Active.SetItemValue(Reason, o.IsSubscribed);
            addAiCreditsAction.Active.SetItemValue(Reason, o.IsSubscribed);

            // Hides the generic record actions so that the view shows only its own account
            // actions.
            var newObjectController = Frame.GetController<NewObjectViewController>();
            newObjectController.NewObjectAction.Active.SetItemValue(Reason, false);
            var deleteObjectsViewController = Frame.GetController<DeleteObjectsViewController>();
            deleteObjectsViewController.DeleteAction.Active.SetItemValue(Reason, false);
            var modificationsController = Frame.GetController<ModificationsController>();
            modificationsController.SaveAndNewAction.Active.SetItemValue(Reason, false);
            modificationsController.SaveAction.Active.SetItemValue(Reason, false);
            modificationsController.SaveAndCloseAction.Active.SetItemValue(Reason, false);
            var recordsNavigationController = Frame.GetController<RecordsNavigationController>();
            recordsNavigationController.NextObjectAction.Active.SetItemValue(Reason, false);
            recordsNavigationController.PreviousObjectAction.Active.SetItemValue(Reason, false);
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();

            var loginAction = Actions["ur_login_user"];
            var logoutAction = Actions["ur_logout_user"];
            var subcribeAction = Actions["ur_subscribe"];
            var renewAction = Actions["ur_renew"];
            var addAiCreditsAction = Actions["ur_add_ai_credits"];

            // Each RemoveItem mirrors a SetItemValue from OnActivated; an item left behind would
            // keep deciding that action after the view is gone.
            loginAction.Active.RemoveItem(Reason);
            logoutAction.Active.RemoveItem(Reason);
            subcribeAction.Active.RemoveItem(Reason);
            renewAction.Active.RemoveItem(Reason);
            addAiCreditsAction.Active.RemoveItem(Reason);

            var newObjectController = Frame.GetController<NewObjectViewController>();
            newObjectController.NewObjectAction.Active.RemoveItem(Reason);
            var deleteObjectsViewController = Frame.GetController<DeleteObjectsViewController>();
            deleteObjectsViewController.DeleteAction.Active.RemoveItem(Reason);
            var modificationsController = Frame.GetController<ModificationsController>();
            modificationsController.SaveAndNewAction.Active.RemoveItem(Reason);
            modificationsController.SaveAction.Active.RemoveItem(Reason);
            modificationsController.SaveAndCloseAction.Active.RemoveItem(Reason);
            var recordsNavigationController = Frame.GetController<RecordsNavigationController>();
            recordsNavigationController.NextObjectAction.Active.RemoveItem(Reason);
            recordsNavigationController.PreviousObjectAction.Active.RemoveItem(Reason);
        }

        private void CreateLoginUserAction()
        {
            var action = new SimpleAction(this, "ur_login_user", PredefinedCategory.Export)
            {
                Caption = "Account Maken / Inloggen",
                ImageName = "ModelEditor_KeyProperty"
            };

            // The Task from Login is not awaited; Login catches its own exceptions and reports
            // them as a notification.
            action.Execute += (sender, args) => { Login(); };
        }

        private void CreateLogoutUserAction()
        {
            var action = new SimpleAction(this, "ur_logout_user", PredefinedCategory.Export)
            {
                Caption = "Uitloggen",
                ImageName = "Action_ParametrizedAction_Clear"
            };

            action.Execute += (sender, args) => { Logout(); };
        }

        private void CreateSubscribeAction()
        {
            var action = new SimpleAction(this, "ur_subscribe", PredefinedCategory.Export)
            {
                Caption = "Credits kopen",
                ImageName = "shopping-bag"
            };

            // Buy-credits, renew and add-AI-credits all run the same SubscribeOrRenew, so they
            // differ only in caption, icon and the condition under which they are shown.
            action.Execute += (sender, args) => { SubscribeOrRenew(); };
        }

        private void CreateRenewAction()
        {
            var action = new SimpleAction(this, "ur_renew", PredefinedCategory.Export)
            {
                Caption = "Licentie verlengen",
                ImageName = "Action_Refresh"
            };

            action.Execute += (sender, args) => { SubscribeOrRenew(); };
        }
        private void CreateAddAiCreditsAction()
        {
            var action = new SimpleAction(this, "ur_add_ai_credits", PredefinedCategory.Export)
            {
                Caption = "AI Credits Toevoegen",
                ImageName = "Shopping_New"
            };

            action.Execute += (sender, args) => { SubscribeOrRenew(); };
        }

        private async Task Login()
        {
            try
            {
                // Waits for the OAuth sign-in or registration, passing the configured login
                // timeout, before any license lookup.
                await Dependencies.Get<IOAuthHandler>().RegisterOrLoginAsync(AppStaticConfiguration.LoginTimeout);
                // License info is fetched again only after authentication completes, so the
                // following RefreshUi runs after the lookup for the new account.
                await Dependencies.Get<ILicensingService>().GetLicenseInfoAsync(true, false);
                RefreshUi();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, "Failed to login");
                var debugText = ex.Message + "\n\n" + ex.StackTrace;
                var text = "Er ging iets mis met inloggen";
                // The exception message and stack trace are shown only when a debugger is
                // attached. Otherwise users see a fixed Dutch message, and the full exception
                // still goes to the log.
                var body = Debugger.IsAttached ? debugText : text;
                Dependencies.Get<INotificationService>().ShowNotification(new XafNotification()
                {
                    Application = Application,
                    Subject = "",
                    Body = body,
                    informationType = InformationType.Error
                });
            }
        }

        /// <summary>
        /// Resolved from Dependencies on every access rather than stored.
        /// </summary>
        private ILogger<UserRegistrationController> Logger => Dependencies.Get<ILogger<UserRegistrationController>>();

        private async Task Logout()
        {
            await Dependencies.Get<IOAuthHandler>().LogoutAsync(true);
            await Dependencies.Get<ILicensingService>().GetLicenseInfoAsync(true, false);
            RefreshUi();
        }

        private void RefreshUi()
        {
            // Reloads the object space first so the state flags read from CurrentObject below come
            // from refreshed data.
            View.ObjectSpace.Refresh();

            var o = (BusinessObjects.UserRegistration)View.CurrentObject;
            var loginAction = Actions["ur_login_user"];
            var logoutAction = Actions["ur_logout_user"];
            var subcribeAction = Actions["ur_subscribe"];
            var renewAction = Actions["ur_renew"];

            // Each key is cleared and then set again under the same reason, so every action's
            // state comes from the flags read just now.
            loginAction.Active.RemoveItem(Reason);
            logoutAction.Active.RemoveItem(Reason);
            subcribeAction.Active.RemoveItem(Reason);
            renewAction.Active.RemoveItem(Reason);

            // Unlike OnActivated, buy-credits uses CanGetOrRenewSubscription and logout uses
            // CanLogout here. The add-AI-credits action is not recomputed and keeps the value it
            // got on activation.
            loginAction.Active.SetItemValue(Reason, o.CanRegisterOrLogin);
            logoutAction.Active.SetItemValue(Reason, o.CanLogout);
            subcribeAction.Active.SetItemValue(Reason, o.CanGetOrRenewSubscription);
            renewAction.Active.SetItemValue(Reason, o.IsSubscribed);
            View.Refresh();
        }

        private async Task SubscribeOrRenew()
        {
            var portalUrl = await Dependencies.Get<ILicensingService>().GetCustomerPortalUrl();
            // A null or empty portal URL is reported as a connection problem, and nothing is
            // opened.
            if (string.IsNullOrEmpty(portalUrl))
            {
                Dependencies.Get<INotificationService>().ShowNotification(new XafNotification()
                {
                    Application = Application,
                    Subject = "",
                    Body = "Controleer jouw internetverbinding en probeer het opnieuw",
                    informationType = InformationType.Error
                });
                return;
            }
            // UseShellExecute is needed to open a URL with Process.Start; the system passes it to
            // the default handler, normally the browser.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(portalUrl)
            {
                UseShellExecute = true
            });
            View.Refresh();
            // Shown right after launching the portal, without waiting for any purchase to finish.
            // It only tells the user that credits may need a restart to appear.
            Dependencies.Get<INotificationService>().ShowNotification(new XafNotification()
            {
                Application = Application,
                Subject = "",
                Body = "Het kan zijn dat je credits niet direct zijn bijgewerkt. Maar geen zorgen, herstart de applicatie en je credits zijn direct actief.",
                informationType = InformationType.Info
            });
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
            components = new System.ComponentModel.Container();
        }
    }
}
