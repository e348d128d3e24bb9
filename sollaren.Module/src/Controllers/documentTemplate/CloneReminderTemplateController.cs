/*
 * Adds a Clone action to the ReminderTemplate list view that copies the selected template into a
 * new ReminderTemplate, saves it and reloads the list. The copy lives in the list view's own
 * object space, is committed there, and a custom analytics event follows a successful save.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;

using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Module.Controllers.documentTemplate;

public partial class CloneReminderTemplateController : ViewController
{
    public CloneReminderTemplateController()
    {
        InitializeComponent();
        TargetViewType = ViewType.ListView;
        TargetObjectType = typeof(ReminderTemplate);
        CreateCloneTemplateAction();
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
    private void CreateCloneTemplateAction()
    {
        // RequireSingleObject keeps the action disabled unless exactly one row is selected, so the
        // handler's cast of e.CurrentObject has one object to work on.
        SimpleAction cloneTemplate = new SimpleAction(this, "dorvovik_CloneReminderTemplateAction", PredefinedCategory.Edit)
        {
            Caption = "Clone",
            ImageName = "Action_CloneMerge_Clone_Object",
            SelectionDependencyType = SelectionDependencyType.RequireSingleObject
        };
        cloneTemplate.Execute += cloneTemplate_Execute;
    }
    private void cloneTemplate_Execute(object sender, SimpleActionExecuteEventArgs e)
    {
        ReminderTemplate currentTemplate = (ReminderTemplate)e.CurrentObject;
        ReminderTemplate clone = ViewObjectSpace.CreateObject<ReminderTemplate>();
        clone.Footer = currentTemplate.Footer;
        clone.Header = currentTemplate.Header;
        clone.Report = currentTemplate.Report;
        clone.MailBody = currentTemplate.MailBody;
        clone.MailSubject = currentTemplate.MailSubject;
        // The copy's name gets a suffix, e.g. "Herinnering" becomes "Herinnering (Kopie)".
        clone.TemplateName = currentTemplate.TemplateName + " (Kopie)";
        clone.DocumentTitle = currentTemplate.DocumentTitle;
        
        // Persists the new template together with anything else pending in this object space.
        ViewObjectSpace.CommitChanges();
        // Reloads the list so the new row is visible.
        View.RefreshDataSource();
        View.Refresh();
        
        // Runs only once the commit has returned without an exception.
        Dependencies.Get<IAnalyticsService>().LogCustom("CloneReminderTemplate", null, null);
    }
    
    private IObjectSpace ViewObjectSpace => View.ObjectSpace;
}
