/*
 * Sends expense files and user commands to the web API's AI endpoints through the OAuth handler,
 * which runs each request and decides from the caller's flag whether a login may be shown. Both
 * methods post to a path added to the configured endpoint. On a successful response they turn the
 * JSON body into the matching result type; otherwise they log the status code and throw.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using sollaren.EvvaZo.shared.api;

namespace sollaren.Module.services;

public class AiClient : IAiClient
{
    private readonly IOAuthHandler _oAuthHandler;
    private readonly ILogger<IAiClient> _logger;

    /// <summary>
    /// The OAuth handler carries authentication for every request, and the logger records the
    /// status of failed ones.
    /// </summary>
    public AiClient(IOAuthHandler oAutHandler, ILogger<IAiClient> logger)
    {
        _oAuthHandler = oAutHandler;
        _logger = logger;
    }

    public async Task<AiExpenseFileResult> ConvertExpenseFileAsync(string filePath, bool showLoginIfNecessary)
    {
        // The `using` declarations dispose the file stream and the multipart content only when the
        // method exits, so both stay open until the awaited request has returned. The part is
        // named "file" and carries the file's own name.
        using var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
        using var content = new MultipartFormDataContent();
        content.Add(new StreamContent(fileStream), "file", Path.GetFileName(filePath));

        var request = new HttpRequestMessage
        {
            Method = HttpMethod.Post,
            RequestUri = new Uri(AppStaticConfiguration.WebApiEndPoint + "/api/ai/convert-expense-file"),
            Content = content,
        };
        // Both endpoints pass true as the final argument, and the response is disposed when the
        // method exits.
        using var response = await _oAuthHandler.ExecuteHttpRequestAsync(request, showLoginIfNecessary, true);
        if (response.IsSuccessStatusCode)
        {
            var jsonData = await response.Content.ReadAsStringAsync();
            return JsonConvert.DeserializeObject<AiExpenseFileResult>(jsonData);
        }

        // A non-success status is both logged and thrown as a plain Exception, so callers never
        // get a null result from a failed request.
        _logger.LogError($"Request failed with status code {response.StatusCode}");
        throw new Exception($"Request failed with status code {response.StatusCode}");
    }

    public async Task<AiUserCommandResult> UserCommandAsync(AiUserCommandRequest userCommandRequest,
        bool showLoginIfNecessary)
    {
        // Prepare the request content
        var jsonContent = JsonConvert.SerializeObject(userCommandRequest);
        // The request object is serialized with Newtonsoft.Json and sent as a UTF-8 JSON body.
        var content = new StringContent(jsonContent, System.Text.Encoding.UTF8, "application/json");

        // Build the full endpoint URL
        var request = new HttpRequestMessage
        {
            Method = HttpMethod.Post,
            RequestUri = new Uri(AppStaticConfiguration.WebApiEndPoint + "/api/ai/user-command"),
            Content = content,
        };

        using var response = await _oAuthHandler.ExecuteHttpRequestAsync(request, showLoginIfNecessary, true);

        if (response.IsSuccessStatusCode)
        {
            var jsonData = await response.Content.ReadAsStringAsync();
            return JsonConvert.DeserializeObject<AiUserCommandResult>(jsonData);
        }

        _logger.LogError($"Request failed with status code {response.StatusCode}");
        throw new Exception($"Request failed with status code {response.StatusCode}");
    }
}
