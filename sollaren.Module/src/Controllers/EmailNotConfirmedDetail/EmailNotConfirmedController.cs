/*
 * Gives the view of an EmailNotConfirmed object two toolbar actions, both built once in the
 * constructor. One starts an OAuth logout, resets the stored ask-register date and closes the
 * view. The other asks the user client to send a new verification e-mail. That send runs as an
 * async task started from the action's event handler, and its success or failure is reported only
 * through the notification service.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;
using sollaren.Module;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using DevExpress.Persistent.Base;

namespace sollaren.Module.Controllers.EmailNotConfirmedDetail;

public class EmailNotConfirmedController : ViewController
{
    /// <summary>
    /// Holds the container created by InitializeComponent; Dispose releases it only when disposing
    /// is true and the container exists.
    /// </summary>
    private IContainer components;

    public EmailNotConfirmedController()
    {
        InitializeComponent();
        TargetObjectType = typeof(EmailNotConfirmed);
        // Any view type, so both list and detail views of EmailNotConfirmed get these two actions.
        TargetViewType = ViewType.Any;

        ShowLogoutButton();
        ShowResendVerificationButton();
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

    private void ShowLogoutButton()
    {
        // Passing this controller to the SimpleAction constructor registers the action with it, so
        // no field has to keep a reference.
        var simpleActionLogout = new SimpleAction(this, "dorvovik_logout", PredefinedCategory.Tools);
        simpleActionLogout.Caption = "Uitloggen";
        simpleActionLogout.Execute += ExecuteLogout;
    }
    private void ExecuteLogout(object sender, SimpleActionExecuteEventArgs e)
    {
        // log out
        Dependencies.Get<IOAuthHandler>().LogoutAsync();
        // Stores DateTimeOffset.MinValue, the earliest value the type can hold, as the last
        // ask-register date.
        Dependencies.Get<IUserConfigService>().Save(UserConfigKey.LastAskRegisterDate, DateTimeOffset.MinValue);
        View.Close();
    }

    private void ShowResendVerificationButton()
    {
        SimpleAction action = new SimpleAction(this, "dorvovik_resend_verification_code", PredefinedCategory.Tools);
        action.Caption = "Verstuur verificatiecode opnieuw";
        action.ImageName = "BarCodeShowText";
        action.Execute += ExcuteSendVerificationCode;
    }

    private void ExcuteSendVerificationCode(object sender, SimpleActionExecuteEventArgs e)
    {
        // The handler returns without awaiting the task; any exception from the send is caught and
        // shown inside SendVerificationCodeAsync.
        SendVerificationCodeAsync();
    }

    private async Task SendVerificationCodeAsync()
    {
        try
        {
            await Dependencies.Get<IUserClient>().SendVerificationEmailAsync();
            Dependencies.Get<INotificationService>().ShowNotification(new XafNotification()
            {
                Application = Application,
                Body = "Er is een nieuwe verificatiecode naar je e-mailadres verstuurd. Kan je de mail niet vinden, controleer dan ook je spam folder.",
                informationType = InformationType.Success,
            });
        }
        catch (Exception ex)
        {
            string debugInfo = ex.Message + "\n\n" + ex.StackTrace;
            string productionMessage = "Er is een fout opgetreden bij het verzenden van de verificatiecode. Probeer het later opnieuw.";
            // With a debugger attached, the notification shows the exception message and stack
            // trace; otherwise the user sees only the fixed Dutch text.
            string message = System.Diagnostics.Debugger.IsAttached ? debugInfo : productionMessage;
            

            Dependencies.Get<INotificationService>().ShowNotification(new XafNotification()
            {
                Application = Application,
                Body = message,
                informationType = InformationType.Error,
            });
        }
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
