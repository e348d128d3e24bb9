/*
 * Hides the standard New, Delete, Save, Save-and-New, Save-and-Close, Refresh and next/previous
 * record actions on StartupAssistant detail views. OnActivated switches each one off under a
 * single reason key, and OnDeactivated removes that same key from the same actions. The two lists
 * must therefore match; an action switched off but never released stays hidden after the view is
 * left.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.SystemModule;

namespace sollaren.Module.Controllers.startupAssistant
{
    public class HideActionsController : ViewController
    {
        private System.ComponentModel.IContainer? components;
        /// <summary>
        /// Key in each action's Active list. An action is active only while every item in that list
        /// is true, so one false entry under this key hides it whatever other controllers set.
        /// </summary>
        private readonly string Reason = "startupAssistant_HideActionsController";
        public HideActionsController()
        {
            InitializeComponent();
            TargetViewType = ViewType.DetailView;
            TargetObjectType = typeof(BusinessObjects.StartupAssistant);
        }
        protected override void OnActivated()
        {
            // Hide default actions
            base.OnActivated();
            var newObjectController = Frame.GetController<NewObjectViewController>();
            newObjectController.NewObjectAction.Active.SetItemValue(Reason, false);
            var deleteObjectsViewController = Frame.GetController<DeleteObjectsViewController>();
            deleteObjectsViewController.DeleteAction.Active.SetItemValue(Reason, false);
            var modificationsController = Frame.GetController<ModificationsController>();
            modificationsController.SaveAndNewAction.Active.SetItemValue(Reason, false);
            // With Save and both save variants hidden, none of the standard save actions is
            // available on this view.
            modificationsController.SaveAction.Active.SetItemValue(Reason, false);
            modificationsController.SaveAndCloseAction.Active.SetItemValue(Reason, false);
            var refreshController = Frame.GetController<RefreshController>();
            // Refresh is hidden too, so the standard refresh action cannot reload the assistant
            // object from here.
            refreshController.RefreshAction.Active.SetItemValue(Reason, false);
            var recordsNavigationController = Frame.GetController<RecordsNavigationController>();
            // With next and previous hidden, the user cannot step to other StartupAssistant
            // records from this view.
            recordsNavigationController.NextObjectAction.Active.SetItemValue(Reason, false);
            recordsNavigationController.PreviousObjectAction.Active.SetItemValue(Reason, false);
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated()
        {
            // Removing the key, rather than setting it to true, hands each action back to whatever
            // other reasons decide.
            base.OnDeactivated();
            var newObjectController = Frame.GetController<NewObjectViewController>();
            newObjectController.NewObjectAction.Active.RemoveItem(Reason);
            var deleteObjectsViewController = Frame.GetController<DeleteObjectsViewController>();
            deleteObjectsViewController.DeleteAction.Active.RemoveItem(Reason);
            var modificationsController = Frame.GetController<ModificationsController>();
            modificationsController.SaveAndNewAction.Active.RemoveItem(Reason);
            modificationsController.SaveAction.Active.RemoveItem(Reason);
            modificationsController.SaveAndCloseAction.Active.RemoveItem(Reason);
            var refreshController = Frame.GetController<RefreshController>();
            refreshController.RefreshAction.Active.RemoveItem(Reason);
            var recordsNavigationController = Frame.GetController<RecordsNavigationController>();
            recordsNavigationController.NextObjectAction.Active.RemoveItem(Reason);
            recordsNavigationController.PreviousObjectAction.Active.RemoveItem(Reason);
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
