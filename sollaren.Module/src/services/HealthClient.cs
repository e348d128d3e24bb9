/*
 * Probes two health endpoints of the web API through the OAuth handler and turns each outcome into
 * a bool. Both probes pass false for showing a login, so neither can prompt the user to sign in,
 * and neither uses the response body beyond reading it.
 */
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.services;

public class HealthClient : IHealthClient
{
    private readonly IOAuthHandler _oAuthHandler;

    public HealthClient(IOAuthHandler oAuthHandler)
    {
        this._oAuthHandler = oAuthHandler;
    }

    public async Task<bool> IsAliveAsync()
    {
        try
        {
            var request = new HttpRequestMessage
            {
                Method = HttpMethod.Get,
                RequestUri = new Uri(AppStaticConfiguration.WebApiEndPoint + "/api/health/isalive"),
            };

            // Any exception counts as not alive. The handler throws for an error status, so only a
            // successful reply counts as alive; the body is read but not used.
            using var response = await _oAuthHandler.ExecuteHttpRequestAsync(request, false, true);

            var jsonData = await response.Content.ReadAsStringAsync();

            return true;
        }
        catch
        {
            return false;
        }
    }

    public async Task<bool> IsAuthenticatedAsync()
    {
        try
        {
            var request = new HttpRequestMessage
            {
                Method = HttpMethod.Get,
                RequestUri = new Uri(AppStaticConfiguration.WebApiEndPoint + "/api/health/isauthenticated"),
            };

            // Unlike IsAliveAsync, only OAuthAuthenticationFailedException maps to false here; any
            // other failure, such as a network error or a malformed endpoint address, reaches the
            // caller as an exception.
            using var response = await _oAuthHandler.ExecuteHttpRequestAsync(request, false, true);

            var jsonData = await response.Content.ReadAsStringAsync();

            return true;
        }
        catch (OAuthAuthenticationFailedException)
        {
            return false;
        }
    }
}
