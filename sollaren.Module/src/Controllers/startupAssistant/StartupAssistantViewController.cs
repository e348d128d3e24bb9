/*
 * Adds back, skip and go buttons to StartupAssistant views and forwards them to the assistant
 * service. The set of buttons is fixed once in the constructor from the step that is current at
 * that moment. Back is left out at Step10ImportOldData, and skip and go are left out at Finished.
 * Back and skip change the step through the service and then refresh the view; go asks the service
 * for a view and opens it.
 */
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp;
using sollaren.Module.services;

namespace sollaren.Module.Controllers.startupAssistant
{
    public class StartupAssistantViewController : ViewController
    {
        private System.ComponentModel.IContainer? components;
        public StartupAssistantViewController()
        {
            InitializeComponent();
            TargetObjectType = typeof(BusinessObjects.StartupAssistant);
            TargetViewType = ViewType.Any;

            // get current step
            // only show the prev button when not at the import old data step
            var step = Dependencies.Get<IStartupAssistantService>().GetCurrentStep();
            if (step != StartupAssistantStep.Step10ImportOldData)
            {
                PrevAction();
            }
            // if the step is finished, simply return
            if (step == StartupAssistantStep.Finished ) return;
            
            // show a skip button to go to the next step
            SkipAction();

            // show a go button to navigate to the current step
            GoAction();
        }

        private void GoAction()
        {
            var action = new SimpleAction(this, "dorvovik_assist_go", "BelowContentContainer")
            {
                Caption = "Nu doen!",
                ImageName = "PlayerPlay"
            };
            action.Execute += GoExecute;
        }

        private void GoExecute(object? sender, SimpleActionExecuteEventArgs e)
        {
            var view = Dependencies.Get<IStartupAssistantService>().GetViewToNavigateTo(Application);
            // A null view leaves CreatedView unset, so clicking go then opens nothing.
            if (view is null) return;
            e.ShowViewParameters.CreatedView = view;
        }

        private void PrevAction()
        {
            var action = new SimpleAction(this, "dorvovik_assist_prev", "BelowContentContainer")
            {
                Caption = "Vorige stap",
                ImageName = "ChevronLeft"
            };
            action.Execute += PrevExecute;
        }

        private void PrevExecute(object? sender, SimpleActionExecuteEventArgs e)
        {
            Dependencies.Get<IStartupAssistantService>().PrevStep();
            // Both refresh calls come after the step change, so the view reloads its data once the
            // service has moved the step.
            View.RefreshDataSource();
            View.Refresh();
        }

        private void SkipAction()
        {
            var action = new SimpleAction(this, "dorvovik_assist_skip", "BelowContentContainer")
            {
                Caption = "Overslaan",
                ImageName = "ArrowMoveRight"
            };
            action.Execute += SkipExecute;
        }

        private void SkipExecute(object? sender, SimpleActionExecuteEventArgs e)
        {
            Dependencies.Get<IStartupAssistantService>().SkipStep(Application);
            View.RefreshDataSource();
            View.Refresh();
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
