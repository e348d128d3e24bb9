/*
 * Lets the user email a quotation from its detail view through a popup. Opening the popup loads
 * the selected quotation into _quotation, marks it as no longer a draft and commits the view's
 * object space. It then fills a DocumentMailData object, in a separate object space, with the
 * quotation's final subject, body, template report and chosen attachment files. Accepting the
 * popup reads that mail data back and hands it, with the stored quotation's settings, to the
 * shared helper for validation and sending. Sending depends on the popup having been opened first,
 * because _quotation is the state carried between the two steps.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using sollaren.Module.BusinessObjects;
using System.Net.Mail;
using System.Linq;
using System.Threading.Tasks;
using sollaren.Module.services;
using sollaren.Module.services.taskToThread;

namespace sollaren.Module.Controllers.QuotationDetail;

// For more typical usage scenarios, be sure to check out https://docs.devexpress.com/eXpressAppFramework/DevExpress.ExpressApp.ViewController.
public class EmailQuotationController : ViewController
{
    /// <summary>
    /// Set when the popup opens and read again when it is accepted; it is null until a popup has
    /// been opened.
    /// </summary>
    private Quotation? _quotation;
    private System.ComponentModel.IContainer components;

    public EmailQuotationController()
    {
        InitializeComponent();
        TargetViewType = ViewType.DetailView;
        TargetObjectType = typeof(Quotation);
        CreateSendMailAction();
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

    private void CreateSendMailAction()
    {
        // The action is enabled only when exactly one quotation is selected, which matches the
        // single current object that LoadQuotation reads.
        var action = new PopupWindowShowAction(this, "dorvovik_EmailQuotationAction", PredefinedCategory.View)
        {
            Caption = "Send",
            ImageName = "Glyph_Mail",
            AcceptButtonCaption = "Verzenden",
            SelectionDependencyType = SelectionDependencyType.RequireSingleObject
        };

        action.CustomizePopupWindowParams += PopupAction_CustomizePopupWindowParams;
        action.ExecuteCompleted += PopupAction_ExecuteCompleted;
    }

    private void PopupAction_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
    {
        LoadQuotation(sender);
        // The quotation is committed as final when the popup opens, before the user accepts, so it
        // stays non-draft even if the popup is cancelled.
        SaveQuotationAsFinal();

        var objSpace = ObjectSpaceHelper.CreateObjectSpace<DocumentMailData>();
        // Only files flagged IncludeAtQuotation are attached; Cast throws if any of them does not
        // implement ISendableFile.
        var attachments = _quotation!.Settings.Files
            .Where(x => x.IncludeAtQuotation)
            .Cast<ISendableFile>()
            .ToList();
        var documentMailData = EmailDocumentsControllerHelper.CreateDocumentMailData(_quotation, _quotation.FinalMailSubject, _quotation.FinalMailBody, _quotation.QuotationTemplate.Report, attachments);
        var detailView = e.Application.CreateDetailView(objSpace, documentMailData);
        // Edit mode lets the user change the prepared mail data before accepting.
        detailView.ViewEditMode = DevExpress.ExpressApp.Editors.ViewEditMode.Edit;
        e.View = detailView;
    }

    /// <summary>
    /// Sending runs on another thread while this one waits for it; the analytics event is logged
    /// once the send attempt has ended, whether or not it succeeded.
    /// </summary>
    private void PopupAction_ExecuteCompleted(object? sender, ActionBaseEventArgs e)
    {   
        // The as operator yields null if the popup's current object is not a DocumentMailData, and
        // that value is passed on unchanged.
        var documentMailData = ((PopupWindowShowActionExecuteEventArgs)e).PopupWindowViewCurrentObject as DocumentMailData;
        Dependencies.Get<TaskToThreadService>().RunTaskInThread<DocumentMailData>(ValidateAndSendMailAsync, documentMailData);
        Dependencies.Get<IAnalyticsService>().LogCustom("EmailQuotation");
    }

    private async Task ValidateAndSendMailAsync(DocumentMailData documentMailData)
    {
        // Uses the settings of the quotation captured when the popup opened; they are not read
        // again from the view.
        await EmailDocumentsControllerHelper.ValidateAndSendMailAsync(Application, _quotation.Settings, documentMailData);
    }

    private void SaveChanges()
    {
        View.ObjectSpace.CommitChanges();
    }

    private void LoadQuotation(object sender)
    {
        _quotation = EmailDocumentsControllerHelper.GetCurrentObject<Quotation>(sender);
    }

    private void SaveQuotationAsFinal()
    {
        _quotation!.IsDraft = false;
        SaveChanges();
    }

    private EmailDocumentsControllerHelper EmailDocumentsControllerHelper => Dependencies.Get<EmailDocumentsControllerHelper>();
    private ObjectSpaceHelper ObjectSpaceHelper => Dependencies.Get<ObjectSpaceHelper>();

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
