/*
 * View controller limited to views of Account. Its lifecycle overrides only call the base class
 * and it registers no actions, so activating it changes nothing on its own.
 */
using DevExpress.ExpressApp;
using System.ComponentModel;

namespace sollaren.Module.Controllers.accountList
{
    public class DeleteAccountViewController : ViewController
    {
        private IContainer components;
        public DeleteAccountViewController()
        {
            TargetObjectType = typeof(BusinessObjects.Account);            
            InitializeComponent();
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
        /// <summary>
        /// Disposes the component container created in InitializeComponent before the base cleanup
        /// runs.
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
