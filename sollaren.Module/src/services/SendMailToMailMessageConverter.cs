/*
 * Fills a MailMsg from DocumentMailData by copying subject and body. It appends a watermark for
 * unregistered licenses. Each file is written to its own temporary file and attached by path with
 * its MIME type.
 */
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.services;

public class SendMailToMailMessageConverter(IMimeConverter mimeConverter, ILicensingService licensingService) : ISendMailToMailMessageConverter
{
    private readonly IMimeConverter _mimeConverter = mimeConverter;

    private readonly ILicensingService _licensingService = licensingService;

    public void Convert(DocumentMailData source, MailMsg dest)
    {
        dest.Subject = source.Subject;
        dest.Body = source.Body;
        dest.Body = AddWatermark(dest.Body);
        AddAttachments(source, dest);
    }

    private string AddWatermark(string text)
    {
        // The watermark is added only when the cached license status is Unregistered; any other
        // status returns the body unchanged.
        if (_licensingService.GetLicenseInfoCached().LicenseStatus != LicenseStatus.Unregistered)
        {
            return text;
        }

        // Hinzufügen am Ende der Email
        text += "\r\n\r\n" + AppStaticConfiguration.WatermarkTextEmail;
        return text;
    }

    private void AddAttachments(DocumentMailData source, MailMsg dest)
    {
        foreach (var attachment in source.Files)
        {
            var mailAttachment = new MailAttachment();
            ConvertToAttachment(attachment, mailAttachment);
            dest.Attachments.Add(mailAttachment);
        }
    }

    private void ConvertToAttachment(DocumentMailFile source, MailAttachment dest)
    {
        // The whole file name is passed, so "report.pdf" becomes ".report.pdf", and the provider
        // still resolves it by its last extension, ".pdf".
        dest.ContentType = _mimeConverter.ConvertToMime(source.File.FileName);
        dest.FilePath = WriteToTempFile(source);
        dest.FileName = source.File.FileName;
    }

    private string WriteToTempFile(DocumentMailFile sendMailFile)
    {
        // Path.GetTempFileName creates an empty, uniquely named file, which is then overwritten
        // with the attachment bytes.
        var tempFilePath = Path.GetTempFileName();
        File.WriteAllBytes(tempFilePath, sendMailFile.File.Content);
        return tempFilePath;
    }
}
