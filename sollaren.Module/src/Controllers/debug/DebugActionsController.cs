/*
 * Adds four buttons to detail views of DebugDetail; each one fills the database with generated
 * sample records. The constructor sets the target view and object type and creates the actions.
 * Each action's Execute handler asks the dependency container for TestDataGeneratorService, calls
 * one of its Add methods with a fixed count, and reports the outcome through the two notification
 * helpers. Those helpers build an XafNotification and pass it to the INotificationService that the
 * container returns on each call.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Module.Controllers.debug;

public partial class DebugActionsController : ViewController
{
    /// <summary>
    /// Every SimpleAction below takes this value as its category, so renaming it moves all four
    /// buttons at once.
    /// </summary>
    private readonly string _actionContainer = "DebugDetailActionContainer";
    /// <summary>
    /// Detail-view controller for DebugDetail that adds buttons filling the database with sample
    /// data through TestDataGeneratorService.
    /// </summary>
    public DebugActionsController()
    {
        InitializeComponent();
        // Together with TargetObjectType, this makes the controller activate only for detail views
        // whose object type is DebugDetail, so the buttons never show in list views.
        TargetViewType = ViewType.DetailView;
        // Target required Views (via the TargetXXX properties) and create their Actions.
        TargetObjectType = typeof(DebugDetail);
        // Each helper builds one SimpleAction with this controller as its owner and attaches its
        // Execute handler. No field keeps the action, because the owning controller holds it.
        GenerateRelationsAction();
        GenerateOfferingsAction();
        GenerateInvoicesAction();
        GenerateExpensesAction();
    }
    /// <summary>
    /// These three lifecycle overrides only call the base implementation and add no behavior.
    /// </summary>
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

    private void GenerateRelationsAction()
    {
        // All debug actions share one custom container id, so they appear only where the
        // DebugDetail layout shows that container.
        SimpleAction debugAction = new SimpleAction(this, "dorvovik_GenerateRelationsAction", _actionContainer)
        {
            Caption = "Generate Relations (10)",
            ImageName = "Glyph_Mail"
        };
        // The handler runs once for each click on the button.
        debugAction.Execute += GenerateRelations_Execute;
    }
    private void GenerateRelations_Execute(object sender, SimpleActionExecuteEventArgs e)
    {
        // Failures are caught and shown as an error notification, so a failed generation does not
        // surface as an unhandled exception.
        try
        {
            // The service is looked up when the button is clicked, not when the controller is
            // built. The count 10 matches the "(10)" in the caption, so change the two together.
            Dependencies.Get<TestDataGeneratorService>().AddRelations(10);
            ShowNotificationSuccess("Relations added");
        }
        catch (Exception exception)
        {
            ShowNotificationFailed($"Relations not added: {exception.Message}");
        }
    }

    private void GenerateOfferingsAction()
    {
        SimpleAction debugAction = new SimpleAction(this, "dorvovik_GenerateOfferingsAction", _actionContainer)
        {
            Caption = "Generate Offerings (10)",
            ImageName = "Glyph_Mail"
        };
        debugAction.Execute += GenerateOfferings_Execute;
    }
    private void GenerateOfferings_Execute(object sender, SimpleActionExecuteEventArgs e)
    {
        try
        {
            // The count 10 matches the "Generate Offerings (10)" caption.
            Dependencies.Get<TestDataGeneratorService>().AddOfferings(10);
            ShowNotificationSuccess("Offerings added");
        }
        catch (Exception exception)
        {
            ShowNotificationFailed($"Offerings not added: {exception.Message}");
        }
    }

    private void GenerateInvoicesAction()
    {
        SimpleAction debugAction = new SimpleAction(this, "dorvovik_GenerateInvoicesAction", _actionContainer)
        {
            Caption = "Generate Invoices (20)",
            ImageName = "Glyph_Mail"
        };
        debugAction.Execute += GenerateInvoices_Execute;
    }

    private void GenerateInvoices_Execute(object sender, SimpleActionExecuteEventArgs e)
    {
        try
        {
            // Invoices use 20, not 10, which matches the "(20)" in the caption of this one action.
            Dependencies.Get<TestDataGeneratorService>().AddInvoices(20);
            ShowNotificationSuccess("Invoices added");
        }
        catch (Exception exception)
        {
            ShowNotificationFailed($"Invoices not added: {exception.Message}");
        }
    }
    private void GenerateExpensesAction()
    {
        SimpleAction debugAction = new SimpleAction(this, "dorvovik_GenerateExpensesAction", _actionContainer)
        {
            Caption = "Generate Expenses (10)",
            ImageName = "Glyph_Mail"
        };
        debugAction.Execute += GenerateExpenses_Execute;
    }
    private void GenerateExpenses_Execute(object sender, SimpleActionExecuteEventArgs e)
    {
        try
        {
            // The count 10 matches the "Generate Expenses (10)" caption.
            Dependencies.Get<TestDataGeneratorService>().AddExpenses(10);
            ShowNotificationSuccess("Expenses added");
        }
        catch (Exception exception)
        {
            ShowNotificationFailed($"Expenses not added: {exception.Message}");
        }
    }
    /// <summary>
    /// The subject stays empty; only the body text is shown.
    /// </summary>
    private void ShowNotificationSuccess(string text)
    {
        XafNotification notification = new XafNotification()
        {
            Application = Application,
            Subject = "",
            Body = text,
            informationType = InformationType.Success
        };
        // The notification is sent through the property below, which resolves the service again at
        // this point.
        notificationService.ShowNotification(notification);
    }
    /// <summary>
    /// Matches ShowNotificationSuccess except for InformationType.Error, so failures are styled as
    /// errors. The body carries the exception message built by the caller.
    /// </summary>
    private void ShowNotificationFailed(string text)
    {
        XafNotification notification = new XafNotification()
        {
            Application = Application,
            Subject = "",
            Body = text,
            informationType = InformationType.Error
        };
        notificationService.ShowNotification(notification);
    }

    /// <summary>
    /// Resolved on each call instead of cached, so every notification asks the dependency container
    /// again.
    /// </summary>
    private INotificationService notificationService => Dependencies.Get<INotificationService>();
}
