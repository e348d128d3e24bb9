/*
 * Adds a Clone action to the QuotationTemplate list view that copies the selected template into a
 * new QuotationTemplate, saves it and reloads the list. The copy is created and committed in the
 * list view's own object space, and a custom analytics event is logged once the save has gone
 * through.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;

using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Module.Controllers.documentTemplate;

public partial class CloneQuotationTemplateController : ViewController
{
    public CloneQuotationTemplateController()
    {
        InitializeComponent();
        TargetViewType = ViewType.ListView;
        TargetObjectType = typeof(QuotationTemplate);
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
        // With RequireSingleObject the action is enabled only for exactly one selected row, so
        // e.CurrentObject in the handler is that row.
        SimpleAction cloneTemplate = new SimpleAction(this, "dorvovik_CloneQuotationTemplateAction", PredefinedCategory.Edit)
        {
            Caption = "Clone",
            ImageName = "Action_CloneMerge_Clone_Object",
            SelectionDependencyType = SelectionDependencyType.RequireSingleObject
        };
        cloneTemplate.Execute += cloneTemplate_Execute;
    }
    private void cloneTemplate_Execute(object sender, SimpleActionExecuteEventArgs e)
    {
        QuotationTemplate currentTemplate = (QuotationTemplate)e.CurrentObject;
        QuotationTemplate clone = ViewObjectSpace.CreateObject<QuotationTemplate>();
        clone.Footer = currentTemplate.Footer;
        clone.Header = currentTemplate.Header;
        clone.Report = currentTemplate.Report;
        clone.MailBody = currentTemplate.MailBody;
        clone.MailSubject = currentTemplate.MailSubject;
        // The suffix tells the copy apart, e.g. "Offerte" becomes "Offerte (Kopie)".
        clone.TemplateName = currentTemplate.TemplateName + " (Kopie)";
        clone.DocumentTitle = currentTemplate.DocumentTitle;
        
        // Saves all pending changes in the view's object space, including the new template.
        ViewObjectSpace.CommitChanges();
        // Reloads the list data so the saved copy is shown.
        View.RefreshDataSource();
        View.Refresh();
        
        // Logged only after the commit succeeds, since an exception there leaves the method first.
        Dependencies.Get<IAnalyticsService>().LogCustom("CloneQuotationTemplate", null, null);
    }
    
    private IObjectSpace ViewObjectSpace => View.ObjectSpace;
}
