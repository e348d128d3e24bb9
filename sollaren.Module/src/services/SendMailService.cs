/*
 * Declares the mail transport contract and the plain data types passed through it: message,
 * addresses, attachments, server settings and the send result.
 */
using System.Collections.Generic;
using System;

namespace sollaren.Module.services
{
    /// <summary>
    /// Transport abstraction. Send failures come back in the result, so callers should check
    /// Success; a missing sender or recipient address or name throws ArgumentException.
    /// </summary>
    public interface ISendMailService
    {
        public SendMailResult Send(MailServerConfig config, MailMsg mailMessage);
    }


    public class MailAddress
    {
        /// <summary>
        /// Both default to empty rather than null, and EASendMailService rejects an empty value
        /// with ArgumentException.
        /// </summary>
        public string Name { get; set; } = string.Empty;
        public string Email { get; set; } = string.Empty;
    }

    public class MailAttachment
    {
        public string FileName { get; set; }
        public string ContentType { get; set; }
        public string FilePath { get; set; }
    }

    public class MailMsg
    {
        public string Subject { get; set; } = string.Empty;
        public string Body { get; set; } = string.Empty;
        /// <summary>
        /// The lists start empty, so a new MailMsg fails validation until a To recipient is added,
        /// while empty CC, BCC and Attachments are accepted.
        /// </summary>
        public List<MailAddress> To { get; set; } = new();
        public MailAddress From { get; set; } = new();
        public List<MailAddress> CC { get; set; } = new();
        public List<MailAddress> BCC { get; set; } = new();
        public List<MailAttachment> Attachments { get; set; } = new();
        public bool IsBodyHtml { get; set; }
    }

    public class MailServerConfig
    {
        /// <summary>
        /// The defaults target localhost on port 25 with no credentials and no SSL.
        /// </summary>
        public string Host { get; set; } = "localhost";
        public int Port { get; set; } = 25;
        public string Username { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        /// <summary>
        /// Used as the From address on the retry after a first send fails.
        /// </summary>
        public string SenderEmail { get; set; } = string.Empty;
        public bool SSL { get; set; }
    }

    public class SendMailResult
    {
        public bool Success { get; set; }
        public string Message { get; set; } = string.Empty;
        public int ResultCode { get; set; }
        public Exception Exception { get; set; }

        /// <summary>
        /// Ok sets ResultCode to 1, whereas the results EASendMailService builds directly leave it
        /// at 0.
        /// </summary>
        public static SendMailResult Ok()
        {
            return new SendMailResult { Success = true, ResultCode = 1 };
        }
    }

}
