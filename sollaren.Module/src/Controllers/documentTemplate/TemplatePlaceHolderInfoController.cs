/*
 * Adds a "Meer info" action to detail views of InvoiceQuotationTemplateBase and its descendants
 * that opens the placeholder help address from AppStaticConfiguration with the system's default
 * handler.
 */
using System;
using System.Diagnostics;

using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;

using sollaren.Module.BusinessObjects;

namespace sollaren.Module.Controllers.documentTemplate;

public partial class TemplatePlaceHolderInfoController : ViewController
{
    public TemplatePlaceHolderInfoController()
    {
        InitializeComponent();
        TargetViewType = ViewType.DetailView;
        TargetObjectType = typeof(InvoiceQuotationTemplateBase);
        CreateMoreInfoAction();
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
    private void CreateMoreInfoAction()
    {
        // The third argument is a custom container id, so the button goes into the container with
        // that id instead of a predefined toolbar category.
        SimpleAction moreInfo = new SimpleAction(this, "dorvovik_InvoiceTemplatePlaceholderInfo", "PlaceHolderInfoButtonContainer")
        {
            Caption = "Meer info",
            ImageName = "Actions_Info",
            SelectionDependencyType = SelectionDependencyType.RequireSingleObject
        };
        moreInfo.Execute += onExecute;
    }
    private void onExecute(object sender, SimpleActionExecuteEventArgs e)
    {
        // Uri to be opened
        string url = AppStaticConfiguration.HelpLinkPlaceholders;
        try
        {
            // UseShellExecute must be true so the operating system opens the address with its
            // registered handler, such as the default browser; without it Process.Start would try
            // to run the address as an executable.
            ProcessStartInfo psInfo = new ProcessStartInfo
            {
                FileName = url,
                UseShellExecute = true
            };

            Process.Start(psInfo);
        }
        catch (Exception exception)
        {
            // Any failure to start the handler is rethrown as InvalidOperationException, with the
            // original exception kept as InnerException.
            throw new InvalidOperationException("Could not open the website.", exception);
        }
    }
}
