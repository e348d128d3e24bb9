/*
 * Asks the web API for the current download version of an identifier. It returns the deserialized
 * DownloadInfo, or null when the HTTP request fails, after logging a warning.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using sollaren.EvvaZo.shared;

namespace sollaren.Module.services;

public class DownloadsAndVersionsClient : IDownloadsAndVersionsClient
{
    private readonly ILogger<IDownloadsAndVersionsClient> _logger;

    public DownloadsAndVersionsClient(ILogger<IDownloadsAndVersionsClient> logger)
    {
        _logger = logger;
    }

    public async Task<DownloadInfo> GetCurrentVersionAsync(string identifier)
    {
        var httpClient = new HttpClient();
        // The configured timeout limits the call. When it runs out, HttpClient raises a task
        // cancellation rather than an HttpRequestException, so the catch below does not handle it.
        httpClient.Timeout = AppStaticConfiguration.HttpTimeout;
        var request = new HttpRequestMessage
        {
            Method = HttpMethod.Get,
            RequestUri = new Uri(AppStaticConfiguration.WebApiEndPoint + "/api/download/current-version/" + identifier)
        };

        try
        {
            var response = await httpClient.SendAsync(request);
            // A non-success status throws HttpRequestException here, and the catch below turns
            // that into a warning and a null result.
            response.EnsureSuccessStatusCode();
            return JsonConvert.DeserializeObject<DownloadInfo>(await response.Content.ReadAsStringAsync());
        }
        catch (HttpRequestException httpRequestException)
        {
            _logger.LogWarning(httpRequestException, "Software update info cannot be requested");
            return null;
        }
    }
}
