/*
 * Contract filling a mail message from document mail data.
 */
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.services;

public interface ISendMailToMailMessageConverter {
    void Convert(DocumentMailData source, MailMsg dest);
}
