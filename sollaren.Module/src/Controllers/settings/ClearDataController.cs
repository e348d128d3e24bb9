/*
 * Adds a settings action labelled as clearing all data, but it deletes nothing itself. Executing
 * it only shows an information message that tells the user to start a new administration from the
 * menu and to back up the current one first.
 */
using DevExpress.Persistent.Base;
using sollaren.Module.services;
using sollaren.Module.BusinessObjects;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;

namespace sollaren.Module.Controllers.settings;

// For more typical usage scenarios, be sure to check out https://docs.devexpress.com/eXpressAppFramework/DevExpress.ExpressApp.ViewController.
public class ClearDataController : ViewController
{
    private System.ComponentModel.IContainer components;

    public ClearDataController()
    {
        InitializeComponent();
        TargetObjectType = typeof(BusinessObjects.Settings);
        TargetViewType = ViewType.DetailView;

        ShowClearDataAction();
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

    private void ShowClearDataAction()
    {
        var action = new SimpleAction(this, "ClearDataAction", PredefinedCategory.Export)
        {
            Caption = "Alle gegevens wissen",
            ImageName = "Action_Delete",
            ToolTip = "Verwijder alle gegevens van " + AppStaticConfiguration.ApplicationName
        };

        action.Execute += ClearDataAction_Execute;

    }

    private void ClearDataAction_Execute(object sender, SimpleActionExecuteEventArgs e)
    {
        // No object space is touched and nothing is committed, so the current data stays in place
        // after this action.
        Dependencies.Get<INotificationService>().ShowInfo(Application, "Als je alle gegevens wilt wissen, kies Administratie > Nieuw in het menu linksboven om een nieuwe administratie te beginnen. Vergeet geen backup te maken van je huidige administratie!");
    }

    protected override void Dispose(bool disposing)
    {
        // components is created by InitializeComponent in the constructor, so the null check
        // matters only if disposal happens before construction has finished.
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
