/*
 * Wraps the web API's user endpoints. Every method builds a GET request against
 * AppStaticConfiguration.WebApiEndPoint and sends it through the OAuth handler, always passing
 * true as the third argument. Three methods forward showLoginIfNecessary and call
 * EnsureSuccessStatusCode, so a non-success status throws. SendVerificationEmailAsync passes false
 * instead and never checks the status.
 */
using Newtonsoft.Json;

namespace sollaren.Module.services;

public class UserClient : IUserClient
{

    private readonly IOAuthHandler _oAuthHandler;
    private readonly AppInfoRepository _appInfoRepository;

    public UserClient(IOAuthHandler oAuthHandler, AppInfoRepository appInfoRepository)
    {
        _oAuthHandler = oAuthHandler;
        _appInfoRepository = appInfoRepository;
    }

    public async Task<WebApiUserInfo> GetAsync(bool showLoginIfNecessary)
    {
        // Version, platform and app distinct id from the repository are sent so the server can
        // identify the calling installation.
        var queryStringData = new Dictionary<string, string>();
        queryStringData.Add("v", _appInfoRepository.VersionNumber());
        queryStringData.Add("p", _appInfoRepository.Platform());
        queryStringData.Add("a", _appInfoRepository.GetAppDistinctId());

        // Pairs are joined in insertion order, e.g. "v=<version>&p=<platform>&a=<id>", with each
        // value inserted exactly as the repository returned it.
        var queryString =
            string.Join("&", queryStringData.Select(kvp => kvp.Key + "=" + kvp.Value));

        var request = new HttpRequestMessage
        {
            Method = HttpMethod.Get,
            RequestUri = new Uri(AppStaticConfiguration.WebApiEndPoint + "/api/user/get?" + queryString)
        };

        using var response = await _oAuthHandler.ExecuteHttpRequestAsync(request, showLoginIfNecessary, true);
        response.EnsureSuccessStatusCode();
        // The body is read as a string and then deserialized by Newtonsoft into WebApiUserInfo.
        return JsonConvert.DeserializeObject<WebApiUserInfo>(await response.Content.ReadAsStringAsync());
    }

    public async Task AllowNewsLetter(bool allow, bool showLoginIfNecessary)
    {
        var request = new HttpRequestMessage
        {
            Method = HttpMethod.Get,
            RequestUri = new Uri(AppStaticConfiguration.WebApiEndPoint + "/api/user/allow-newsletter?allow=" + allow)
        };

        using var response = await _oAuthHandler.ExecuteHttpRequestAsync(request, showLoginIfNecessary, true);
        response.EnsureSuccessStatusCode();
    }

    public async Task<string> GetCustomerPortalUrlAsync(bool showLoginIfNecessary)
    {
        var request = new HttpRequestMessage
        {
            Method = HttpMethod.Get,
            RequestUri = new Uri(AppStaticConfiguration.WebApiEndPoint + "/api/user/customer-portal-url")
        };

        using var response = await _oAuthHandler.ExecuteHttpRequestAsync(request, showLoginIfNecessary, true);
        response.EnsureSuccessStatusCode();
        // The body is returned as it arrives, without JSON parsing, and is used as the portal URL.
        return await response.Content.ReadAsStringAsync();
    }

    public async Task SendVerificationEmailAsync()
    {
        var request = new HttpRequestMessage
        {
            Method = HttpMethod.Get,
            RequestUri = new Uri(AppStaticConfiguration.WebApiEndPoint + "/api/user/send-verification-mail")
        };

        // Login is never shown here, and because the status is not checked, a failed response
        // completes without throwing.
        using var response = await _oAuthHandler.ExecuteHttpRequestAsync(request, false, true);
    }
}
