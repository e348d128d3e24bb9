using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.Persistent.BaseImpl.EF;
using sollaren.Module.BusinessObjects;
using sollaren.Module.BusinessObjects.common;

namespace sollaren.Module.services;

/// <summary>
/// What the e-mail controllers of invoices, reminders and quotations share: the mail data shown in
/// their popup and the send after it.
/// </summary>
public class EmailDocumentsControllerHelper(
    SettingsValidator settingsValidator,
    ISettingsToMailServerConfigConverter settingsToMailServerConfigConverter,
    ISendMailToMailMessageConverter sendMailToMailMessageConverter,
    ISendMailService sendMailService,
    IFileDataCopier fileDataCopier,
    INotificationService notificationService,
    IAnalyticsService analyticsService,
    IShowReportService showReportService)
{
    /// <summary>
    /// The object of the view the popup action was started from.
    /// </summary>
    public T GetCurrentObject<T>(object sender)
    {
        return (T)((ActionBase)sender).SelectionContext.CurrentObject;
    }

    /// <summary>
    /// The sender comes from the settings and the recipient from the document. The document's PDF
    /// comes first, then the given files, or the document's own files when none are given.
    /// </summary>
    public DocumentMailData CreateDocumentMailData<T>(T document, string subject, string body,
        ReportDataV2 report, List<ISendableFile> overrideAttachedFiles) where T : ISendableDocument
    {
        var mailData = new DocumentMailData
        {
            FromName = document.Settings.MailSenderName,
            FromEmail = document.Settings.MailSenderEmail,
            Subject = subject,
            Body = body
        };
        mailData.To.Add(new DocumentMailAddress
        {
            Type = MailAddressTypeEnum.To,
            Name = document.ToName,
            Email = document.ToEmail
        });

        mailData.Files.Add(CreateReportFile(document, report ?? showReportService.GetReportData(DefaultReportDisplayName(document, subject)),
            ReportTitle(document, subject)));
        foreach (var sendableFile in overrideAttachedFiles ?? document.GetSendableFiles())
        {
            var file = new NonPersistentFileData();
            fileDataCopier.Copy(sendableFile.File, file);
            mailData.Files.Add(new DocumentMailFile { Name = sendableFile.Name, File = file });
        }

        return mailData;
    }

    /// <summary>
    /// A missing or wrong SMTP setting is shown with the validator's message and nothing is sent.
    /// The outcome of the send is shown and logged.
    /// </summary>
    public async Task ValidateAndSendMailAsync(XafApplication application, Settings settings, DocumentMailData mailData)
    {
        var validationResult = settingsValidator.ValidateSmtpSettings(settings);
        if (!validationResult.Success)
        {
            ShowNotification(application, InformationType.Error, validationResult.Message);
            return;
        }

        var config = new MailServerConfig();
        settingsToMailServerConfigConverter.Convert(settings, config);
        var mailMessage = new MailMsg { From = new MailAddress { Name = mailData.FromName, Email = mailData.FromEmail } };
        sendMailToMailMessageConverter.Convert(mailData, mailMessage);
        foreach (var address in mailData.To)
        {
            var addresses = address.Type switch
            {
                MailAddressTypeEnum.Cc => mailMessage.CC,
                MailAddressTypeEnum.Bcc => mailMessage.BCC,
                _ => mailMessage.To
            };
            addresses.Add(new MailAddress { Name = address.Name, Email = address.Email });
        }

        SendMailResult result;
        try
        {
            result = await Task.Run(() => sendMailService.Send(config, mailMessage));
        }
        catch (ArgumentException e)
        {
            // The sender refuses a message without a complete sender or recipient by throwing.
            result = new SendMailResult { Message = e.Message, Exception = e };
        }

        if (result.Success)
        {
            analyticsService.LogSendMailSuccess();
            ShowNotification(application, InformationType.Success, "De e-mail is verzonden.");
            return;
        }

        analyticsService.LogSendMailFailure(result.Message);
        ShowNotification(application, InformationType.Error, "De e-mail is niet verzonden: " + result.Message);
    }

    /// <summary>
    /// The PDF of the report for the document, named after the given title.
    /// </summary>
    private static DocumentMailFile CreateReportFile(ISendableDocument document, IReportDataV2 report, string title)
    {
        var xtraReport = ReportDataProvider.ReportsStorage.CreateReport(
            ReportDataProvider.ReportsStorage.GetReportContainerHandle(report));
        xtraReport.DataSource = new[] { document };
        using var stream = new MemoryStream();
        xtraReport.ExportToPdf(stream);

        var fileName = title + ".pdf";
        return new DocumentMailFile
        {
            Name = fileName,
            File = new NonPersistentFileData { FileName = fileName, Content = stream.ToArray() }
        };
    }

    /// <summary>
    /// The predefined report the print actions take when the template has none. An invoice is
    /// mailed as a reminder when it goes with the reminder's subject.
    /// </summary>
    private static string DefaultReportDisplayName(ISendableDocument document, string subject)
    {
        return document switch
        {
            Quotation => AppStaticConfiguration.ReportQuotationDefaultDisplayName,
            Invoice invoice when subject == invoice.FinalReminderMailSubject => AppStaticConfiguration.ReportReminderDefaultDisplayName,
            _ => AppStaticConfiguration.ReportInvoiceDefaultDisplayName
        };
    }

    /// <summary>
    /// A reminder's PDF takes the reminder's title, as its report shows.
    /// </summary>
    private static string ReportTitle(ISendableDocument document, string subject)
    {
        return document is Invoice invoice && subject == invoice.FinalReminderMailSubject
            ? invoice.FinalReminderReportTitle
            : document.FinalReportTitle;
    }

    private void ShowNotification(XafApplication application, InformationType informationType, string body)
    {
        notificationService.ShowNotification(new XafNotification
        {
            Application = application,
            Subject = "E-mail",
            Body = body,
            informationType = informationType
        });
    }
}
