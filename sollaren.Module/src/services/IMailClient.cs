/*
 * Contract for sending a mail message asynchronously; the attachment list is nullable.
 */
using DevExpress.Persistent.Base;
using sollaren.EvvaZo.shared.api.mail;

namespace sollaren.Module.services;

public interface IMailClient {
    Task<ZfSendMailResult> SendMailMessageAsync(ZfMailMessage mailMessage, List<IFileData>? attachments, bool showLoginIfNecessary);
}
