/*
 * Stops unregistered users from creating more objects once a subclass-defined limit is reached. It
 * does this by cancelling the New and Save-and-New actions before they run and showing a
 * registration prompt. License info is reloaded and both handlers are attached in OnActivated,
 * then detached in OnDeactivated; the two must stay paired or handlers pile up over repeated
 * activations. LimitInfo carries the subclass's verdict and the text for the prompt.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.SystemModule;
using sollaren.Module.services;

namespace sollaren.Module.Controllers
{
    public abstract class BaseLicenseLimitController : ViewController
    {
        protected LicenseInfo _licenseInfo;
        private NewObjectViewController? _newObjectViewController;
        private ModificationsController? _modificationsController;
        private System.ComponentModel.IContainer? components;
        public BaseLicenseLimitController()
        {
            InitializeComponent();
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            // Read on every activation, so a registration made in the meantime is picked up the
            // next time the view opens.
            _licenseInfo = LicensingService.GetLicenseInfoCached();
            _newObjectViewController = Frame.GetController<NewObjectViewController>();
            _newObjectViewController!.NewObjectAction.Executing += NewObjectAction_Executing;
            _modificationsController = Frame.GetController<ModificationsController>();
            // Save-and-New shares the handler because it also creates a new object after saving.
            _modificationsController.SaveAndNewAction.Executing += NewObjectAction_Executing;
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            _newObjectViewController!.NewObjectAction.Executing -= NewObjectAction_Executing;
            _modificationsController!.SaveAndNewAction.Executing -= NewObjectAction_Executing;
        }

        private void NewObjectAction_Executing(object? sender, System.ComponentModel.CancelEventArgs e)
        {
            var info = HasUnregisteredLimitReached();
            if (IsUnregistered() && info.LimitReached)
            {
                // Cancelling in Executing keeps the action's own Execute from running, so no
                // object is created.
                e.Cancel = true;
                LicensingService.ShowAskRegisterNotification(Application, info.LimitText);
            }
        }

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
    public class LimitInfo
    {
        public bool LimitReached { get; set; }
        /// <summary>
        /// Marked null! with no default, so whoever builds a LimitInfo has to set it before it
        /// reaches the notification.
        /// </summary>
        public string LimitText { get; set; } = null!;
    }
}
