/*
 * Adds a clone action to views of T and duplicates the single selected object when it runs. The
 * constructor caches license info and registers the action. When the action runs, an unregistered
 * user who has reached the subclass's limit gets a registration prompt instead of a copy.
 * Otherwise PerformClone creates a new T in the view's object space, lets the subclass copy values
 * through Clone, commits, refreshes the view and logs an analytics event. Subclasses supply the
 * action id, analytics id, copy logic and limit check.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using sollaren.Module.services;

namespace sollaren.Module.Controllers
{
    public abstract class BaseCloneController<T> : ViewController
    {
        protected abstract void Clone(T source, T dest);
        protected LicenseInfo _licenseInfo;
        private System.ComponentModel.IContainer? components;
        public BaseCloneController()
        {
            InitializeComponent();
            // Within this class _licenseInfo is assigned only here, so a license change after the
            // controller is built is not seen by the check in Action_Execute.
            _licenseInfo = LicensingService.GetLicenseInfoCached();
            ShowCloneAction();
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

        private void ShowCloneAction()
        {
            SimpleAction cloneAction = new(this, GetCloneActionId(), PredefinedCategory.Export);
            cloneAction.Caption = "Dupliceren";
            cloneAction.ImageName = "Action_CloneMerge_Clone_Object";
            // Requiring exactly one selected object is what lets Action_Execute cast
            // e.CurrentObject to a single T.
            cloneAction.SelectionDependencyType = SelectionDependencyType.RequireSingleObject;
            cloneAction.Execute += Action_Execute;
        }

        private void Action_Execute(object? sender, SimpleActionExecuteEventArgs e)
        {
            // The limit is computed even for registered users, but its result only matters when
            // IsUnregistered is true.
            var info = HasUnregisteredLimitReached();
            if (IsUnregistered() && info.LimitReached)
            {
                LicensingService.ShowAskRegisterNotification(Application, info.LimitText);
            }
            else
            {
                PerformClone((T)e.CurrentObject);
            }
        }

        private void PerformClone(T item)
        {
            var source = item;
            // The copy is created in the same object space as the source, so CommitChanges saves
            // it together with any other pending changes there.
            var dest = ViewObjectSpace.CreateObject<T>();
            Clone(source, dest);
            ViewObjectSpace.CommitChanges();
            View.RefreshDataSource();
            View.Refresh();

            // Logged only after the commit, so a save that throws produces no analytics event.
            Dependencies.Get<IAnalyticsService>().LogCustom(GetCloneAnalyticsId());
        }

        protected abstract string GetCloneActionId();
        protected abstract string GetCloneAnalyticsId();

        private IObjectSpace ViewObjectSpace => View.ObjectSpace;

        protected bool IsUnregistered() => _licenseInfo.LicenseStatus == LicenseStatus.Unregistered;
        protected bool IsFreemium() => _licenseInfo.LicenseStatus == LicenseStatus.Registered_Freemium;
        protected ILicensingService LicensingService => Dependencies.Get<ILicensingService>();
        protected abstract LimitInfo HasUnregisteredLimitReached();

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
