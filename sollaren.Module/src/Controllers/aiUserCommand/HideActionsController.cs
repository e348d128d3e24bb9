/*
 * For AiUserCommand detail views, switches off the standard new, delete, save, refresh and
 * record-navigation actions while the view is shown, and restores them when it closes. On
 * activation, each action's Active list gets a false entry under one key. On deactivation the same
 * key is removed, so only this controller's vote is withdrawn and other reasons keep deciding. The
 * two methods must cover the same actions; one disabled but never cleared would stay hidden in the
 * frame.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using System.ComponentModel;
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.Controllers.aiUserCommand
{
    public class HideActionsController : ViewController
    {
        private IContainer components;
        /// <summary>
        /// Key under which every disabling entry is stored; OnDeactivated removes entries by this
        /// exact key.
        /// </summary>
        private readonly string Reason = "debug_HideActionsController";

        public HideActionsController()
        {
            InitializeComponent();

            TargetViewType = ViewType.DetailView;
            TargetObjectType = typeof(AiUserCommand);
        }

        protected override void OnActivated()
        {
            base.OnActivated();


            // An action's Active list is true only when all its entries are true, so one false
            // entry hides the action whatever other controllers set.
            Frame.GetController<DevExpress.ExpressApp.SystemModule.NewObjectViewController>().NewObjectAction.Active.SetItemValue(Reason, false);
            Frame.GetController<DevExpress.ExpressApp.SystemModule.DeleteObjectsViewController>().DeleteAction.Active.SetItemValue(Reason, false);
            Frame.GetController<DevExpress.ExpressApp.SystemModule.ModificationsController>().SaveAndNewAction.Active.SetItemValue(Reason, false);
            // All three save actions of ModificationsController are disabled, so nothing in this
            // view can be saved through them.
            Frame.GetController<DevExpress.ExpressApp.SystemModule.ModificationsController>().SaveAction.Active.SetItemValue(Reason, false);
            Frame.GetController<DevExpress.ExpressApp.SystemModule.ModificationsController>().SaveAndCloseAction.Active.SetItemValue(Reason, false);
            Frame.GetController<DevExpress.ExpressApp.SystemModule.RefreshController>().RefreshAction.Active.SetItemValue(Reason, false);

            Frame.GetController<DevExpress.ExpressApp.SystemModule.RecordsNavigationController>().NextObjectAction.Active.SetItemValue(Reason, false);
            Frame.GetController<DevExpress.ExpressApp.SystemModule.RecordsNavigationController>().PreviousObjectAction.Active.SetItemValue(Reason, false);
        }

        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();            
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();

            // Removing the entry, rather than setting it to true, leaves the action's state to
            // whatever the other keys say.
            Frame.GetController<DevExpress.ExpressApp.SystemModule.NewObjectViewController>().NewObjectAction.Active.RemoveItem(Reason);
            Frame.GetController<DevExpress.ExpressApp.SystemModule.DeleteObjectsViewController>().DeleteAction.Active.RemoveItem(Reason);
            Frame.GetController<DevExpress.ExpressApp.SystemModule.ModificationsController>().SaveAndNewAction.Active.RemoveItem(Reason);
            Frame.GetController<DevExpress.ExpressApp.SystemModule.ModificationsController>().SaveAction.Active.RemoveItem(Reason);
            Frame.GetController<DevExpress.ExpressApp.SystemModule.ModificationsController>().SaveAndCloseAction.Active.RemoveItem(Reason);
            Frame.GetController<DevExpress.ExpressApp.SystemModule.RefreshController>().RefreshAction.Active.RemoveItem(Reason);

            Frame.GetController<DevExpress.ExpressApp.SystemModule.RecordsNavigationController>().NextObjectAction.Active.RemoveItem(Reason);
            Frame.GetController<DevExpress.ExpressApp.SystemModule.RecordsNavigationController>().PreviousObjectAction.Active.RemoveItem(Reason);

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
}
