// Stand-in for EASendMail: the SMTP server settings and the client, sending through MailKit.
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;
using System.Net;

namespace EASendMail;

public enum SmtpAuthType
{
    AuthLogin
}

public enum SmtpConnectType
{
    /// <summary>TLS as the server offers it: implicit SSL on port 465, STARTTLS when announced.</summary>
    ConnectSSLAuto,
    /// <summary>No TLS.</summary>
    ConnectNormal
}

public class SmtpServer
{
    public SmtpServer(string host)
    {
        Server = host;
    }

    public string Server { get; }

    public SmtpAuthType AuthType { get; set; }

    public int Port { get; set; } = 25;

    public string User { get; set; }

    public string Password { get; set; }

    public SmtpConnectType ConnectType { get; set; }
}

public class SmtpClient
{
    /// <summary>Milliseconds per connection step.</summary>
    public int Timeout { get; set; } = 120000;

    /// <summary>Sends the mail; throws (MailKit's exceptions) when it fails. Signs in with AUTH LOGIN when a user is set.</summary>
    public void SendMail(SmtpServer server, SmtpMail mail)
    {
        var message = ToMimeMessage(mail);
        using var client = new MailKit.Net.Smtp.SmtpClient { Timeout = Timeout };
        var secure = server.ConnectType == SmtpConnectType.ConnectSSLAuto ? SecureSocketOptions.Auto : SecureSocketOptions.None;
        client.Connect(server.Server, server.Port, secure);
        if (!string.IsNullOrEmpty(server.User))
        {
            client.Authenticate(new SaslMechanismLogin(new NetworkCredential(server.User, server.Password)));
        }
        client.Send(message);
        client.Disconnect(true);
    }

    private static MimeMessage ToMimeMessage(SmtpMail mail)
    {
        var message = new MimeMessage { Subject = mail.Subject ?? "" };
        message.From.Add(ToMailbox(mail.From));
        message.To.AddRange(mail.To.Select(ToMailbox));
        message.Cc.AddRange(mail.Cc.Select(ToMailbox));
        message.Bcc.AddRange(mail.Bcc.Select(ToMailbox));

        var body = new BodyBuilder { TextBody = mail.TextBody, HtmlBody = mail.HtmlBody };
        foreach (var attachment in mail.Attachments)
        {
            body.Attachments.Add(attachment.Name, attachment.Content);
        }
        message.Body = body.ToMessageBody();
        return message;
    }

    private static MailboxAddress ToMailbox(MailAddress address) => new(address.Name, address.Address);
}
