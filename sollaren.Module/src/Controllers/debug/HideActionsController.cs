/*
 * Hides the standard new, delete, save, save-and-new, save-and-close, refresh and next/previous
 * record actions while a DebugDetail detail view is open, and shows them again when the view
 * closes. Activation adds a false entry under one shared key to each action's Active list, and
 * deactivation removes that entry, so other reasons affecting those actions are left as they were.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.SystemModule;
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.Controllers.debug;

public partial class HideActionsController : ViewController
{
    /// <summary>
    /// Key of the entry this controller owns in each action's Active list; adding and removing must
    /// use the same string, or the actions stay hidden after deactivation.
    /// </summary>
    private readonly string Reason = "debug_HideActionsController";
    public HideActionsController()
    {
        InitializeComponent();
        TargetViewType = ViewType.DetailView;
        // Target required Views (via the TargetXXX properties) and create their Actions.
        TargetObjectType = typeof(DebugDetail);
    }
    protected override void OnActivated()
    {
        base.OnActivated();
        // An action is active only while every entry in its Active list is true, so this one false
        // entry hides it whatever other keys say.
        Frame.GetController<NewObjectViewController>().NewObjectAction.Active[Reason] = false;
        Frame.GetController<DeleteObjectsViewController>().DeleteAction.Active[Reason] = false;
        Frame.GetController<ModificationsController>().SaveAndNewAction.Active[Reason] = false;
        Frame.GetController<ModificationsController>().SaveAction.Active[Reason] = false;
        Frame.GetController<ModificationsController>().SaveAndCloseAction.Active[Reason] = false;
        Frame.GetController<RefreshController>().RefreshAction.Active[Reason] = false;
        Frame.GetController<RecordsNavigationController>().NextObjectAction.Active[Reason] = false;
        Frame.GetController<RecordsNavigationController>().PreviousObjectAction.Active[Reason] = false;
    }
    protected override void OnViewControlsCreated()
    {
        base.OnViewControlsCreated();
    }
    protected override void OnDeactivated()
    {
        base.OnDeactivated();
        // RemoveItem drops only this controller's key instead of setting it true, so a false entry
        // added under another key still keeps the action hidden.
        Frame.GetController<NewObjectViewController>().NewObjectAction.Active.RemoveItem(Reason);
        Frame.GetController<DeleteObjectsViewController>().DeleteAction.Active.RemoveItem(Reason);
        Frame.GetController<ModificationsController>().SaveAndNewAction.Active.RemoveItem(Reason);
        Frame.GetController<ModificationsController>().SaveAction.Active.RemoveItem(Reason);
        Frame.GetController<ModificationsController>().SaveAndCloseAction.Active.RemoveItem(Reason);
        Frame.GetController<RefreshController>().RefreshAction.Active.RemoveItem(Reason);
        Frame.GetController<RecordsNavigationController>().NextObjectAction.Active.RemoveItem(Reason);
        Frame.GetController<RecordsNavigationController>().PreviousObjectAction.Active.RemoveItem(Reason);
    }
}
