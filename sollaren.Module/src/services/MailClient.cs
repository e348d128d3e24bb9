/*
 * Sends a mail message with its file attachments to the web API as one multipart POST. Each
 * attachment is copied into its own memory stream and added as a part named file0, file1 and so
 * on, and the message itself is serialized to JSON as the "mailMessageJson" part. The request goes
 * through the OAuth handler; a success response is deserialized into the send result, and any
 * other status is logged and thrown. The attachment streams are disposed only after the response
 * has arrived.
 */
using DevExpress.Persistent.Base;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using Microsoft.Extensions.Logging;
using sollaren.EvvaZo.shared.api.mail;

namespace sollaren.Module.services;

public class MailClient : IMailClient
{

    private readonly IOAuthHandler _oAuthHandler;
    private readonly ILogger<MailClient> _logger;

    public MailClient(IOAuthHandler oAuthHandler, ILogger<MailClient> logger)
    {
        _oAuthHandler = oAuthHandler;
        _logger = logger;
    }

    /// <summary>
    /// An empty attachment list sends a request with only the JSON part; showLoginIfNecessary is
    /// passed straight to the OAuth handler.
    /// </summary>
    public async Task<ZfSendMailResult> SendMailMessageAsync(ZfMailMessage mailMessage, List<IFileData> attachments, bool showLoginIfNecessary)
    {
        // Create a multipart form data content
        using var content = new MultipartFormDataContent();
        //keep the streams referenced, as the save stream won't happen while uploading.

        var attachmentStreams = new List<Stream>();
        try
        {
            // Add each file
            var count = 0;
            foreach (IFileData fileData in attachments)
            {
                var stream = new MemoryStream();
                // The stream joins the list before SaveToStream runs, so if saving throws, the
                // finally block still disposes it.
                attachmentStreams.Add(stream);
                fileData.SaveToStream(stream);
                // Rewinding is needed because SaveToStream leaves the position at the end, and
                // StreamContent would start reading there and upload no bytes.
                stream.Position = 0;
                // The counter only names the parts, e.g. the third attachment becomes part "file2"
                // with its own FileName as the file name.
                content.Add(new StreamContent(stream), $"file{count}", fileData.FileName);
                count++;
            }

            // add the ZfMailMessage
            var mailMessageJson = JsonConvert.SerializeObject(mailMessage);
            content.Add(new StringContent(mailMessageJson), "mailMessageJson");

            // Create the request message
            var request = new HttpRequestMessage
            {
                Method = HttpMethod.Post,
                RequestUri = new Uri(AppStaticConfiguration.WebApiEndPoint + "/api/mail"),
                Content = content
            };

            // Send the request
            using var response = await _oAuthHandler.ExecuteHttpRequestAsync(request, showLoginIfNecessary, true);

            // Check the response
            if (response.IsSuccessStatusCode)
            {
                var responseJsonString = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<ZfSendMailResult>(responseJsonString);
            }
            else
            {
                _logger.LogError($"Request failed with status code {response.StatusCode}");
                // The same message is logged first, then thrown as a plain Exception, so callers
                // cannot tell failure kinds apart by exception type.
                throw new Exception($"Request failed with status code {response.StatusCode}");
            }
        }
        finally
        {
            // Dispose of the attachment streams
            foreach (var stream in attachmentStreams)
            {
                await stream.DisposeAsync();
            }
        }
    }
}
