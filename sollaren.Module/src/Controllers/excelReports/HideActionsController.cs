/*
 * Hides eight standard frame actions on the ExcelReportsDetail detail view: new, delete, the three
 * save variants, refresh, and next and previous navigation. When the controller activates, each
 * action's Active list gets a false entry under one shared key. That same key is removed on
 * deactivation, so entries set for other reasons stay untouched and the actions come back once
 * this view is gone.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using sollaren.Module.BusinessObjects;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Editors;
using System.ComponentModel;

namespace sollaren.Module.Controllers.excelReports
{

    public class HideActionsController : ViewController
    {
        private IContainer components;
        /// <summary>
        /// Key for the Active list entries; OnActivated and OnDeactivated must use the same string,
        /// or the removal would not match the entries that hide the actions.
        /// </summary>
        readonly string Reason = "excelReports_HideActionsController";

        public HideActionsController()
        {
            InitializeComponent();
            TargetViewType = ViewType.DetailView;
            TargetObjectType = typeof(ExcelReportsDetail);
        }

        /// <summary>
        /// An action is shown only while every entry in its Active list is true, so one false entry
        /// per action hides it whatever other controllers set.
        /// </summary>
        protected override void OnActivated()
        {
            base.OnActivated();

            // new
            Frame.GetController<NewObjectViewController>().NewObjectAction.Active.SetItemValue(Reason, false);

            // delete
            Frame.GetController<DeleteObjectsViewController>().DeleteAction.Active.SetItemValue(Reason, false);

            // save and new
            Frame.GetController<ModificationsController>().SaveAndNewAction.Active.SetItemValue(Reason, false);

            // save
            Frame.GetController<ModificationsController>().SaveAction.Active.SetItemValue(Reason, false);

            // save and close
            Frame.GetController<ModificationsController>().SaveAndCloseAction.Active.SetItemValue(Reason, false);

            // refresh
            Frame.GetController<RefreshController>().RefreshAction.Active.SetItemValue(Reason, false);

            // next
            Frame.GetController<RecordsNavigationController>().NextObjectAction.Active.SetItemValue(Reason, false);

            // previous
            Frame.GetController<RecordsNavigationController>().PreviousObjectAction.Active.SetItemValue(Reason, false);
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }
        /// <summary>
        /// Removing the entry rather than setting it to true keeps any false entry added by another
        /// controller in force.
        /// </summary>
        protected override void OnDeactivated()
        {
            base.OnDeactivated();

            // new
            Frame.GetController<NewObjectViewController>().NewObjectAction.Active.RemoveItem(Reason);

            // delete
            Frame.GetController<DeleteObjectsViewController>().DeleteAction.Active.RemoveItem(Reason);

            // save and new
            Frame.GetController<ModificationsController>().SaveAndNewAction.Active.RemoveItem(Reason);

            // save
            Frame.GetController<ModificationsController>().SaveAction.Active.RemoveItem(Reason);

            // save and close
            Frame.GetController<ModificationsController>().SaveAndCloseAction.Active.RemoveItem(Reason);

            // refresh
            Frame.GetController<RefreshController>().RefreshAction.Active.RemoveItem(Reason);

            // next
            Frame.GetController<RecordsNavigationController>().NextObjectAction.Active.RemoveItem(Reason);

            // previous
            Frame.GetController<RecordsNavigationController>().PreviousObjectAction.Active.RemoveItem(Reason);
        }

        /// <summary>
        /// The container is released only on explicit disposal; base disposal runs in both cases.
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
