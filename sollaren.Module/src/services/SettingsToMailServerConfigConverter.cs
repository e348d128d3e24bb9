/*
 * Copies the SMTP server, port, SSL flag, credentials and sender address from Settings onto an
 * existing MailServerConfig.
 */
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.services;

public class SettingsToMailServerConfigConverter : ISettingsToMailServerConfigConverter
{
    public void Convert(Settings source, MailServerConfig dest)
    {
        dest.SSL = source.MailSmtpUseSsl;
        dest.Host = source.MailSmtpServer;
        dest.Port = source.MailSmtpServerPort;
        dest.Username = source.MailSmtpUsername;
        dest.Password = source.MailSmtpPassword;
        dest.SenderEmail = source.MailSenderEmail;
    }
}
