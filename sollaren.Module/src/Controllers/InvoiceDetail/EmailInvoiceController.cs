/*
 * Adds a popup action to invoice detail views that finalizes the invoice, opens an editable mail
 * form prefilled from it, and hands the accepted form to a background send.
 * CustomizePopupWindowParams runs first: it loads the selected invoice into _invoice, commits
 * IsDraft = false, and builds a DocumentMailData in a separate object space with the invoice's
 * final subject and body, its template report and the settings files flagged for invoices. After
 * the popup is accepted, ExecuteCompleted takes the edited mail data from the popup view and gives
 * it to a thread service, which runs ValidateAndSendMailAsync. That method reads
 * _invoice.Settings, so it depends on the field set when the popup opened.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Module.Controllers.InvoiceDetail;

// For more typical usage scenarios, be sure to check out https://docs.devexpress.com/eXpressAppFramework/clsDevExpressExpressAppViewControllertopic.
public class EmailInvoiceController : ObjectViewController<ObjectView, Invoice>
{
    /// <summary>
    /// Set in LoadInvoice when the popup opens and read again in ValidateAndSendMailAsync after
    /// acceptance; it holds the invoice the latest popup was opened for.
    /// </summary>
    private Invoice _invoice;
    private IContainer components;

    public EmailInvoiceController()
    {
        InitializeComponent();
        TargetViewType = ViewType.DetailView;
        TargetObjectType = typeof(Invoice);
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
        // The id names the action in the application model, and the Edit category places it among
        // the editing actions.
        var sendMailAction = new PopupWindowShowAction(this, "zzpfact_EmailInvoiceAction",
            PredefinedCategory.Edit);
        sendMailAction.Caption = "Send Invoice";
        sendMailAction.ImageName = "Glyph_Mail";
        sendMailAction.AcceptButtonCaption = "Verzenden";

        // The action is enabled only while exactly one object is current, which the single-invoice
        // lookup in LoadInvoice needs.
        sendMailAction.SelectionDependencyType =
            SelectionDependencyType.RequireSingleObject;
        sendMailAction.CustomizePopupWindowParams += PopupAction_CustomizePopupWindowParams;
        // ExecuteCompleted fires after the popup's accept button, not on cancel.
        sendMailAction.ExecuteCompleted += PopupAction_ExecuteCompleted;
    }

    private void PopupAction_CustomizePopupWindowParams(object sender,
        CustomizePopupWindowParamsEventArgs e)
    {
        // Must run before SaveInvoiceAsFinal, which writes to _invoice.
        LoadInvoice(sender);
        // The commit happens as the popup opens, so the invoice stays non-draft even if the user
        // then cancels the mail form.
        SaveInvoiceAsFinal();

        // A separate object space keeps the mail data apart from the invoice view's object space,
        // which SaveChanges commits.
        var os = ObjectSpaceHelper.CreateObjectSpace<DocumentMailData>();
        // Only settings files flagged IncludeAtInvoice are attached; for example, three files with
        // two flagged give two attachments. The cast matches the list type the helper takes.
        var overrideAttachedFiles =
            _invoice
                .Settings
                .Files
                .Where(x => x.IncludeAtInvoice)
                .Cast<ISendableFile>()
                .ToList();

        var mailData = EmailDocumentsControllerHelper
            .CreateDocumentMailData<Invoice>(
                _invoice,
                _invoice.FinalMailSubject,
                _invoice.FinalMailBody,
                _invoice.InvoiceTemplate.Report,
                overrideAttachedFiles);

        var dv = e.Application.CreateDetailView(os, mailData);
        // Edit mode makes subject, body and attachments editable before sending.
        dv.ViewEditMode = ViewEditMode.Edit;
        // Assigning e.View makes this detail view the popup's content.
        e.View = dv;
    }

    private void PopupAction_ExecuteCompleted(object sender, ActionBaseEventArgs e)
    {
        // The DialogController.Accepting event doesn't validate the detailView, however it is still possible to cancel the event using e.Cancel = true.
        // Tabbing through the properties, doesn't fire a refresh of the detailview (validation).
        // So we have to handle the validation ourselves.
        // If ExecuteCompleted gets called, the DialogController event didn't cancel the event.
        var documentMailData =
            ((PopupWindowShowActionExecuteEventArgs)e).PopupWindowViewCurrentObject as
            DocumentMailData;

        // The send is passed to the thread service instead of being awaited inside this event
        // handler.
        Dependencies
            .Get<services.taskToThread.TaskToThreadService>()
            .RunTaskInThread<DocumentMailData>(ValidateAndSendMailAsync, documentMailData);

        // Logged once the send attempt has ended, whether or not it succeeded.
        Dependencies
            .Get<IAnalyticsService>()
            .LogCustom("EmailInvoice", null, null);
    }

    private async Task ValidateAndSendMailAsync(DocumentMailData documentMailData)
    {
        // Sends with the settings of the invoice loaded when the popup opened, together with the
        // edited mail data.
        await EmailDocumentsControllerHelper
            .ValidateAndSendMailAsync(Application, _invoice.Settings, documentMailData);
    }

    private void SaveChanges()
    {
        // Commits the view's own object space, which holds the invoice, not the mail data's object
        // space.
        View.ObjectSpace.CommitChanges();
    }

    private void LoadInvoice(object sender)
    {
        _invoice = EmailDocumentsControllerHelper.GetCurrentObject<Invoice>(sender);
    }

    private void SaveInvoiceAsFinal()
    {
        _invoice.IsDraft = false;
        SaveChanges();
    }

    /// <summary>
    /// Resolved from Dependencies on every access; no instance is cached in the controller.
    /// </summary>
    private EmailDocumentsControllerHelper EmailDocumentsControllerHelper => Dependencies
        .Get<EmailDocumentsControllerHelper>();

    private ObjectSpaceHelper ObjectSpaceHelper =>
        Dependencies.Get<ObjectSpaceHelper>();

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
