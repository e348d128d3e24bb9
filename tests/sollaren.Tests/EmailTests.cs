/*
 * Runs the mail actions of invoices and quotations from start to finish. Email fills in Settings,
 * a relation with an address and a settings file, opens the action's popup on a new document, lets
 * the test edit the mail and accepts it. SmtpListener, on a free local port, handles the single
 * SMTP exchange and keeps the message it receives. AssertMail then checks the subject, the
 * recipient, the body, the watermark at the end and the attachment names in order. Settings and
 * the file are restored afterwards, so later tests in the shared app find the earlier values.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.BaseImpl.EF;
using Microsoft.Extensions.DependencyInjection;
using MimeKit;
using sollaren.Module;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;
using UglyToad.PdfPig;

namespace sollaren.Tests;

[Collection("app")]
public class EmailTests(AppFixture fixture)
{
    [Fact]
    public async Task Email_invoice_sends_its_pdf_and_the_settings_files_for_invoices()
    {
        // Sending the invoice takes it out of draft; the mail carries the invoice PDF followed by
        // the settings file.
        var (message, invoice) = await Email<Invoice>("zzpfact_EmailInvoiceAction");

        Assert.False(invoice.IsDraft);
        AssertMail(message, invoice.FinalMailSubject, invoice.FinalReportTitle + ".pdf", "voorwaarden.txt");
    }

    [Fact]
    public async Task Email_reminder_sends_the_reminder_without_the_files_for_invoices()
    {
        var (message, invoice) = await Email<Invoice>("zzpfact_EmailReminderAction");

        // A reminder carries only its own PDF, and that PDF's text must contain the reminder word.
        AssertMail(message, invoice.FinalReminderMailSubject, invoice.FinalReminderReportTitle + ".pdf");
        using var pdf = PdfDocument.Open(((MimePart)message.Attachments.Single()).Content.Open());
        Assert.Contains("Betalingsherinnering", string.Join(" ", pdf.GetPages().SelectMany(page => page.GetWords()).Select(word => word.Text)));
    }

    [Fact]
    public async Task Email_quotation_sends_the_mail_as_edited_in_the_popup()
    {
        var (message, quotation) = await Email<Quotation>("dorvovik_EmailQuotationAction", mail => mail.Subject = "Offerte voor Jan");

        Assert.False(quotation.IsDraft);
        AssertMail(message, "Offerte voor Jan", quotation.FinalReportTitle + ".pdf", "voorwaarden.txt");
    }

    [Fact]
    public async Task Incomplete_smtp_settings_are_refused_with_the_validators_message()
    {
        // With no SMTP server set, no message reaches the listener and the last shown message is
        // the validator's.
        var (message, _) = await Email<Invoice>("zzpfact_EmailInvoiceAction", incomplete: true);

        Assert.Null(message);
        Assert.StartsWith("De e-mailinstellingen zijn niet juist ingesteld.", fixture.Application.ShowViewStrategy.Messages.Last().Message);
    }

    [Fact]
    public async Task An_attachment_without_a_file_fails_the_send_action_instead_of_passing_silently()
    {
        // An empty DocumentMailFile must make the send throw; Email lets the exception through
        // after its finally has restored Settings.
        await Assert.ThrowsAnyAsync<Exception>(() => Email<Invoice>("zzpfact_EmailInvoiceAction", mail => mail.Files.Add(new DocumentMailFile())));
    }

    private static void AssertMail(MimeMessage message, string subject, params string[] attachments)
    {
        Assert.Equal(subject.Trim(), message.Subject);
        Assert.Equal("jan@klantnoord.nl", message.To.Mailboxes.Single().Address);
        Assert.Contains("Jan Noord", message.TextBody);
        Assert.EndsWith(AppStaticConfiguration.WatermarkTextEmail, message.TextBody.TrimEnd());
        // The file names must match in order, so the document PDF comes before the settings files.
        Assert.Equal(attachments, message.Attachments.Select(attachment => ((MimePart)attachment).FileName));
    }

    /// <summary>
    /// Runs the action on a new document for a relation with an e-mail address, with Settings sending
    /// to a local listener and a file for invoices and quotations; edits the mail in the popup and
    /// presses "Verzenden". The message that arrived (null if none) and the document; Settings are
    /// restored afterwards.
    /// </summary>
    private async Task<(MimeMessage, T)> Email<T>(string actionId, Action<DocumentMailData> edit = null, bool incomplete = false)
        where T : InvoiceQuotationBase
    {
        using var listener = new SmtpListener();
        using var objectSpace = fixture.Application.CreateObjectSpace(typeof(T));
        var settings = objectSpace.GetObjects<Settings>().Single();
        // The five mail settings are saved as a tuple and put back in finally.
        var saved = (settings.MailSenderName, settings.MailSenderEmail, settings.MailSmtpServer, settings.MailSmtpServerPort, settings.MailSmtpUsername);
        (settings.MailSenderName, settings.MailSenderEmail, settings.MailSmtpServer, settings.MailSmtpServerPort, settings.MailSmtpUsername) =
            ("Bakkerij Zon", "info@bakkerijzon.nl", incomplete ? null : "127.0.0.1", listener.Port, "zon");
        var file = objectSpace.CreateObject<SettingsFile>();
        file.Name = "Voorwaarden";
        file.File = objectSpace.CreateObject<FileData>();
        file.File.LoadFromStream("voorwaarden.txt", new MemoryStream("Algemene voorwaarden"u8.ToArray()));
        // The file is marked for both invoices and quotations; the reminder test expects it to be
        // left out of reminders.
        file.IncludeAtInvoice = file.IncludeAtQuotation = true;
        settings.Files.Add(file);
        var relation = objectSpace.CreateObject<Relation>();
        (relation.Name1, relation.ContactName, relation.Email) = ("Klant Noord", "Jan Noord", "jan@klantnoord.nl");
        var document = objectSpace.CreateObject<T>();
        document.Relation = relation;
        objectSpace.CommitChanges();
        // The try also covers an Accept that throws, so every test restores Settings and removes
        // the file.
        try
        {
            var action = Ui.Action<PopupWindowShowAction>(Ui.Show(fixture.Application, fixture.Application.CreateDetailView(objectSpace, document)), actionId);
            var popup = action.ShowPopup();
            var mail = (DocumentMailData)popup.View.CurrentObject;
            edit?.Invoke(mail);
            // Accept must report that the popup closed; the listener stores the message before it
            // answers the end of DATA, so the message can be read right afterwards.
            Assert.True(popup.Accept());
            return (listener.Message, document);
        }
        finally
        {
            (settings.MailSenderName, settings.MailSenderEmail, settings.MailSmtpServer, settings.MailSmtpServerPort, settings.MailSmtpUsername) = saved;
            // Deleting the file keeps it out of later mails; the relation and the document stay.
            objectSpace.Delete(file);
            objectSpace.CommitChanges();
        }
    }

    /// <summary>A minimal SMTP server on 127.0.0.1 for one connection: it answers OK to every command and keeps the DATA.</summary>
    private sealed class SmtpListener : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose a free port, which Port reads after Start.
        /// </summary>
        private readonly TcpListener _listener = new(IPAddress.Loopback, 0);
        private readonly TaskCompletionSource<MimeMessage> _message = new();

        public SmtpListener()
        {
            _listener.Start();
            // The server runs in the background and handles only the first connection.
            _ = Task.Run(ServeAsync);
        }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        /// <summary>Set when the DATA has ended, before the sender gets its answer; null until then.</summary>
        public MimeMessage Message => _message.Task.IsCompleted ? _message.Task.Result : null;

        private async Task ServeAsync()
        {
            using var client = await _listener.AcceptTcpClientAsync();
            using var stream = client.GetStream();
            // Latin-1 maps each byte to one char and back, so the DATA bytes reach MimeKit
            // unchanged.
            var reader = new StreamReader(stream, Encoding.Latin1);
            var writer = new StreamWriter(stream, Encoding.Latin1) { NewLine = "\r\n", AutoFlush = true };
            await writer.WriteLineAsync("220 localhost");
            // The loop stops at QUIT or when the client closes; every other command, including the
            // end of DATA, gets 250.
            for (var line = await reader.ReadLineAsync(); line is not null and not "QUIT"; line = await reader.ReadLineAsync())
            {
                if (line == "DATA")
                {
                    await writer.WriteLineAsync("354 end with .");
                    var data = new StringBuilder();
                    // Collects lines up to the lone dot and adds back the CRLF that ReadLine
                    // strips.
                    while ((line = await reader.ReadLineAsync()) != ".")
                        data.Append(line).Append("\r\n");
                    // The result is set before the 250 reply, so Message is already set when the
                    // sender's Send returns.
                    _message.SetResult(MimeMessage.Load(new MemoryStream(Encoding.Latin1.GetBytes(data.ToString()))));
                }
                await writer.WriteLineAsync("250 OK");
            }
            await writer.WriteLineAsync("221 bye");
        }

        public void Dispose() => _listener.Stop();
    }
}
