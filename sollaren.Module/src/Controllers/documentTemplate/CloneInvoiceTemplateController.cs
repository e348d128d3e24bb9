/*
 * Adds a Clone action to the InvoiceTemplate list view that copies the selected template into a
 * new InvoiceTemplate, saves it and reloads the list. The copy is created, filled and committed in
 * the list view's own object space, and a custom analytics event is logged afterwards.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;

using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Module.Controllers.documentTemplate;

public partial class CloneInvoiceTemplateController : ViewController
{
    public CloneInvoiceTemplateController()
    {
        InitializeComponent();
        TargetViewType = ViewType.ListView;
        TargetObjectType = typeof(InvoiceTemplate);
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
        // RequireSingleObject enables the action only when exactly one row is selected, which lets
        // the handler cast e.CurrentObject without checking the selection.
        SimpleAction cloneTemplate = new SimpleAction(this, "dorvovik_CloneInvoiceTemplateAction", PredefinedCategory.Edit)
        {
            Caption = "Clone",
            ImageName = "Action_CloneMerge_Clone_Object",
            SelectionDependencyType = SelectionDependencyType.RequireSingleObject
        };
        cloneTemplate.Execute += cloneTemplate_Execute;
    }
    private void cloneTemplate_Execute(object sender, SimpleActionExecuteEventArgs e)
    {
        InvoiceTemplate currentTemplate = (InvoiceTemplate)e.CurrentObject;
        InvoiceTemplate clone = ViewObjectSpace.CreateObject<InvoiceTemplate>();
        clone.Footer = currentTemplate.Footer;
        clone.Header = currentTemplate.Header;
        clone.Report = currentTemplate.Report;
        clone.MailBody = currentTemplate.MailBody;
        clone.MailSubject = currentTemplate.MailSubject;
        // Marks the copy by name, e.g. "Standaard" becomes "Standaard (Kopie)".
        clone.TemplateName = currentTemplate.TemplateName + " (Kopie)";
        clone.DocumentTitle = currentTemplate.DocumentTitle;
        
        // Commits everything pending in the view's object space, so the new template is persisted
        // at once.
        ViewObjectSpace.CommitChanges();
        // Reloads the list so the committed copy appears as a row.
        View.RefreshDataSource();
        View.Refresh();
        
        // Reached only after the commit returns, so a failed save throws before anything is
        // logged.
        Dependencies.Get<IAnalyticsService>().LogCustom("CloneInvoiceTemplate", null, null);
    }
    
    private IObjectSpace ViewObjectSpace => View.ObjectSpace;
}
