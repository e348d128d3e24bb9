/*
 * Maps the module's MailMsg and MailServerConfig onto EASendMail objects and sends them over SMTP.
 * Send checks every address, then converts the message, builds the server settings and a fresh
 * client, and sends. If that send throws, it tries once more with the From address replaced by the
 * configured sender address, keeping the display name. The private converters are plain mappings
 * reached only through Send.
 */
namespace sollaren.Module.services
{
    using EASendMail;
    using System;

    /// <summary>
    /// Sends through EASendMail. All addresses are validated up front and a missing one throws
    /// ArgumentException; a failure to send is returned as a SendMailResult instead of being thrown.
    /// </summary>
    public class EASendMailService : ISendMailService
    {
        private const string EA_SENDMAIL_LICENSE = "YOUR_EASENDMAIL_LICENSE_CODE";

        public SendMailResult Send(MailServerConfig config, MailMsg mailMessage)
        {
            // Name is required as well as Email, for the sender and for every To, CC and BCC
            // entry.
            if (string.IsNullOrEmpty(mailMessage.From.Email) || string.IsNullOrEmpty(mailMessage.From.Name))
            {
                throw new ArgumentException("From email and name must be set");
            }

            // To needs at least one entry, while empty CC and BCC lists pass.
            if (mailMessage.To.Count == 0)
            {
                throw new ArgumentException("At least one To email must be set");
            }

            foreach (var recipient in mailMessage.To)
            {
                if (string.IsNullOrEmpty(recipient.Email) || string.IsNullOrEmpty(recipient.Name))
                {
                    throw new ArgumentException("To email and name must be set");
                }
            }

            foreach (var recipient in mailMessage.CC)
            {
                if (string.IsNullOrEmpty(recipient.Email) || string.IsNullOrEmpty(recipient.Name))
                {
                    throw new ArgumentException("CC email and name must be set");
                }
            }

            foreach (var recipient in mailMessage.BCC)
            {
                if (string.IsNullOrEmpty(recipient.Email) || string.IsNullOrEmpty(recipient.Name))
                {
                    throw new ArgumentException("BCC email and name must be set");
                }
            }

            // Conversion runs before the try, so any exception raised while converting, including
            // while adding attachments, reaches the caller instead of being returned in a result.
            var mail = ConvertMailMessage(mailMessage);
            var server = GetSmtpServer(config);
            var client = GetSmtpClient();

            try
            {
                client.SendMail(server, mail);

                return new SendMailResult
                {
                    Success = true,
                };
            }
            catch (Exception)
            {
                // Any failure of the first send triggers one retry with From.Address set to
                // SenderEmail; the same SmtpMail object is changed, so subject, body, recipients
                // and attachments stay as they were.
                try
                {
                    mail.From.Address = config.SenderEmail;
                    client.SendMail(server, mail);
                    return new SendMailResult
                    {
                        Success = true,
                    };
                }
                catch (Exception e)
                {
                    // Only the second failure is reported and the first exception is dropped;
                    // Message prefers the inner exception's text when there is one.
                    return new SendMailResult
                    {
                        Success = false,
                        Message = e.InnerException != null ? e.InnerException.Message : e.Message,
                        Exception = e
                    };
                }
            }
        }

        private SmtpServer GetSmtpServer(MailServerConfig config)
        {
            var smtpServer = new SmtpServer(config.Host);
            // AUTH LOGIN is always requested, but user and password are set only when both are
            // present, so a config with just a username sends neither.
            smtpServer.AuthType = SmtpAuthType.AuthLogin;
            smtpServer.Port = config.Port;

            if (!string.IsNullOrEmpty(config.Username) && !string.IsNullOrEmpty(config.Password))
            {
                smtpServer.Password = config.Password;
                smtpServer.User = config.Username;
            }

            if (config.SSL)
            {
                smtpServer.ConnectType = SmtpConnectType.ConnectSSLAuto;
            }
            else
            {
                smtpServer.ConnectType = SmtpConnectType.ConnectNormal;
            }

            return smtpServer;
        }

        private SmtpClient GetSmtpClient()
        {
            // A new client is built per Send and reused for the retry.
            return new SmtpClient()
            {
                Timeout = 15000
            };
        }

        private SmtpMail ConvertMailMessage(MailMsg sourceMailMessage)
        {
            var destMailMessage = new SmtpMail(EA_SENDMAIL_LICENSE);
            destMailMessage.From = ConvertMailAddress(sourceMailMessage.From);
            destMailMessage.To = ConvertMailAdresses(sourceMailMessage.To);
            destMailMessage.Subject = sourceMailMessage.Subject;

            // The body goes to exactly one of TextBody or HtmlBody, chosen by IsBodyHtml.
            if (!sourceMailMessage.IsBodyHtml)
            {
                destMailMessage.TextBody = sourceMailMessage.Body;
            }
            else
            {
                destMailMessage.HtmlBody = sourceMailMessage.Body;
            }

            destMailMessage.Cc = ConvertMailAdresses(sourceMailMessage.CC);
            destMailMessage.Bcc = ConvertMailAdresses(sourceMailMessage.BCC);

            ConvertAttachments(sourceMailMessage.Attachments, destMailMessage);

            return destMailMessage;
        }

        private void ConvertAttachments(List<MailAttachment> sourceAttachments, SmtpMail destMailMessage)
        {
            foreach (var sourceAttachment in sourceAttachments)
            {
                // Each file is loaded from FilePath and then shown under FileName, so the
                // attachment name can differ from the file on disk.
                var destAttachment = destMailMessage.AddAttachment(sourceAttachment.FilePath);
                destAttachment.Name = sourceAttachment.FileName;
            }
        }

        private AddressCollection ConvertMailAdresses(List<MailAddress> sourceMailAddresses)
        {
            var destAddresses = new AddressCollection();
            foreach (var sourceMailAddress in sourceMailAddresses)
            {
                destAddresses.Add(ConvertMailAddress(sourceMailAddress));
            }
            return destAddresses;
        }

        private EASendMail.MailAddress ConvertMailAddress(MailAddress sourceMailAdress)
        {
            // EASendMail's MailAddress takes the display name first, then the address.
            return new EASendMail.MailAddress(sourceMailAdress.Name, sourceMailAdress.Email);
        }
    }
}
