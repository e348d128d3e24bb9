/*
 * Manages the user's OAuth session. It signs in through the browser code flow, keeps the access
 * and refresh tokens as one JSON entry in the credentials store, refreshes them when needed and
 * attaches them to outgoing HTTP requests. RegisterOrLoginAsync gets a code from OAuthCodeHandler
 * and exchanges it for tokens through OAuthAccessTokenHandler. Requests first pass
 * AssertAccessAsync, whose OAuthAuthenticationFailedException is the signal to fall back to
 * interactive login. LogoutAsync ends the server session before it wipes the stored tokens and the
 * local license info.
 */
using System.IdentityModel.Tokens.Jwt;
using Newtonsoft.Json;

namespace sollaren.Module.services;

public class FusionOAuthHandler : IOAuthHandler
{
    private readonly ICredentialsManager _credentialsManager;
    private readonly IUserConfigService _userConfigService;
    private readonly OAuthCodeHandler _oAuthCodeHandler;
    private readonly OAuthLogoutHandler _oAuthLogoutHandler;
    private readonly OAuthAccessTokenHandler _oAuthAccessTokenHandler;
    private readonly IAnalyticsService _analyticsService;

    public FusionOAuthHandler(
        ICredentialsManager credentialsManager, 
        IUserConfigService userConfigService, 
        OAuthCodeHandler oAuthCodeHandler, 
        OAuthAccessTokenHandler oAuthAccessTokenHandler,
        OAuthLogoutHandler oAuthLogoutHandler, 
        IAnalyticsService analyticsService)
    {
        _credentialsManager = credentialsManager;
        _userConfigService = userConfigService;
        _oAuthCodeHandler = oAuthCodeHandler;
        _oAuthLogoutHandler = oAuthLogoutHandler;
        _oAuthAccessTokenHandler = oAuthAccessTokenHandler;
        _analyticsService = analyticsService;
    }

    /// <summary>
    /// Runs the browser login and, on success, overwrites the stored tokens with the new pair. A
    /// failed or cancelled code step is logged to analytics and thrown as
    /// OAuthAuthenticationFailedException. Errors from the token exchange propagate unlogged, with
    /// their own type.
    /// </summary>
    public async Task RegisterOrLoginAsync(TimeSpan timeout)
    {
        var codeResponse = await _oAuthCodeHandler.LoginRegisterAsync(timeout);
        if (!codeResponse.IsSuccess)
        {
            var exception = new OAuthAuthenticationFailedException("Failed to login/register");
            _analyticsService.LogException(ExceptionKeyEnum.RegisterOrLoginFailed, exception);
            throw exception;
        }
        
        var tokenResult = await _oAuthAccessTokenHandler.GetTokensByAuthCode(codeResponse);

        StoreSecrets(tokenResult);

        _analyticsService.LogCustom("RegisterOrLogin");
    }

    /// <summary>
    /// A forced refresh is tried first, so no window appears while the stored refresh token still
    /// works. Only OAuthAuthenticationFailedException opens the login; other errors propagate.
    /// </summary>
    public async Task LoginIfNecessaryAsync(TimeSpan timeout)
    {
        try
        {
            // silently try a refresh with the stored refresh token first
            await AssertAccessAsync(true);
        }
        catch (OAuthAuthenticationFailedException)
        {
            await RegisterOrLoginAsync(timeout);
        }
    }

    public async Task LogoutAsync(bool showBrowser = false)
    {
        // The server logout runs while the tokens are still stored, because
        // ExecuteHttpRequestAsync reads them for the Authorization header.
        await ServerLogoutAsync();
        DeleteSecrets();
        await DeleteLicenseInfoAsync();

        if (showBrowser)
        {
            _analyticsService.LogCustom("Logout");
            await _oAuthLogoutHandler.LogoutAsync();
        }
    }

    /// <summary>
    /// Calls the logout endpoint with showLoginIfNecessary false, so logging out never opens a
    /// login window. Every exception is caught and dropped, so LogoutAsync always goes on to the
    /// local cleanup.
    /// </summary>
    private async Task ServerLogoutAsync()
    {
        try
        {
            var httpRequest = new HttpRequestMessage
            {
                Method = HttpMethod.Get,
                RequestUri =
                    new Uri("https://auth.identity.example" +
                            $"/oauth2/logout?tenantId={AppStaticConfiguration.OAuthTenantId}&locale={AppStaticConfiguration.EnforceLanguage}")
            };

            using (await ExecuteHttpRequestAsync(httpRequest, false, true))
            {
            }
        }
        catch (Exception e)
        {
            var message = e.Message;
        }
    }

    /// <summary>
    /// Fetches the user's profile; with showLoginIfNecessary true, a missing or rejected session
    /// opens the login first. The response is disposed even if parsing fails.
    /// </summary>
    public async Task<FusionAuthUserInfo> GetUserInfoAsync(bool showLoginIfNecessary)
    {
        var httpRequest = new HttpRequestMessage
        {
            Method = HttpMethod.Get,
            RequestUri = new Uri("https://auth.identity.example/oauth2/userinfo")
        };

        var response = await ExecuteHttpRequestAsync(httpRequest, showLoginIfNecessary, true);
        try
        {
            return JsonConvert.DeserializeObject<FusionAuthUserInfo>(await response.Content.ReadAsStringAsync());
        }
        finally
        {
            response?.Dispose();
        }
    }

    /// <summary>
    /// Sends the request with the stored bearer token and returns only a successful response, which
    /// the caller must dispose. A 401 allows at most one forced refresh. Trace for (request, false,
    /// true): 401, forced refresh, retry with (false, false), 401 again,
    /// OAuthAuthenticationFailedException. With showLoginIfNecessary true, an access check that
    /// fails leads to login and one retry instead. Other non-success codes throw
    /// HttpRequestException at EnsureSuccessStatusCode.
    /// </summary>
    public async Task<HttpResponseMessage> ExecuteHttpRequestAsync(HttpRequestMessage request,
        bool showLoginIfNecessary,
        bool refreshAccessTokenIfNecessary = true)
    {
        try
        {
            await AssertAccessAsync();
        }
        catch (OAuthAuthenticationFailedException ex)
        {
            // The retry passes showLoginIfNecessary false, so a second failure throws instead of
            // opening another window.
            if (showLoginIfNecessary)
            {
                // login user (showing login window)
                await RegisterOrLoginAsync(AppStaticConfiguration.LoginTimeout);

                // retry with newly fetched tokens but do not show login
                return await ExecuteHttpRequestAsync(request, false, true);
            }
            else
            {
                // if we don't have login UI to the user then we can not start with login, because login needs login UI, so rethrow exception
                throw;
            }
        }


        var secrets = LoadSecrets();

        // apply Authorization header with access token if not already set
        if (!request.Headers.Contains("Authorization"))
        {
            // A header set on the first attempt is kept when the same request is passed again;
            // the retries after a forced refresh or a login send a copy without it, so they carry
            // the new token.
            request.Headers.Add("Authorization", $"Bearer {secrets.AccessToken}");
        }

        var httpClient = new HttpClient
        {
            Timeout = AppStaticConfiguration.HttpTimeout
        };
       
        var response = await httpClient.SendAsync(request);
        var unauthorized = response.StatusCode == System.Net.HttpStatusCode.Unauthorized;
        
        // Handle unauthorized response
        /*
         * The refreshAccessTokenIfNecessary parameter checks if it's okay to call AssertAccessAsync(true) for forced token refresh.
         * This is necessary because the refresh token could also be invalid, so to avoid an infinite loop, we enforce refreshAccessTokenIfNecessary to false after calling AssertAccessAsync(true) once.
         */
        if (!refreshAccessTokenIfNecessary & unauthorized)
        {
            // Reached only after the forced refresh is spent. With login allowed, the user signs
            // in and a clone without the old Authorization header is sent again.
            if (showLoginIfNecessary)
            {
                await RegisterOrLoginAsync(AppStaticConfiguration.LoginTimeout);
                return await ExecuteHttpRequestAsync(CloneRequestWithoutAuthorization(request), false, true);
            }
            else
            {
                throw new OAuthAuthenticationFailedException();
            }
        }

        if (refreshAccessTokenIfNecessary & unauthorized)
        {
            // A rejected refresh token throws OAuthAuthenticationFailedException out of the call.
            // Otherwise the clone picks up the fresh token when it is retried.
            await AssertAccessAsync(true);
            return await ExecuteHttpRequestAsync(CloneRequestWithoutAuthorization(request), false, false);
        }

        response.EnsureSuccessStatusCode();
        return response;
    }

    /// <summary>
    /// An HttpRequestMessage cannot be sent twice, so every retry needs a new message. All headers
    /// except Authorization are copied, so the retry can add the current token. The same content
    /// object is reused.
    /// </summary>
    private static HttpRequestMessage CloneRequestWithoutAuthorization(HttpRequestMessage request)
    {
        var clone = new HttpRequestMessage(request.Method, request.RequestUri)
        {
            Content = request.Content,
            Version = request.Version
        };
        foreach (var header in request.Headers)
        {
            if (!string.Equals(header.Key, "Authorization", StringComparison.OrdinalIgnoreCase))
            {
                clone.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }
        }
        return clone;
    }

    /// <summary>
    /// Refreshes when forced, when the access token is missing, or when it has expired, and stores
    /// the returned pair. Secrets that lack a refresh token count as no session.
    /// </summary>
    private async Task AssertAccessAsync(bool enforceRefresh = false)
    {
        var secrets = LoadSecrets();

        if (secrets == null || string.IsNullOrEmpty(secrets.RefreshToken))
        {
            throw new OAuthAuthenticationFailedException("No secrets found.");
        }

        // should we refresh the access token?
        if (enforceRefresh || string.IsNullOrEmpty(secrets.AccessToken) || !IsAccessTokenValid(secrets.AccessToken))
        {
            var tokenResult =
                await _oAuthAccessTokenHandler.GetTokensByRefreshToken(secrets.RefreshToken, secrets.AccessToken);
            StoreSecrets(tokenResult);
        }
    }

    /// <summary>
    /// If ReadToken returns something other than a JwtSecurityToken, the token counts as valid.
    /// Otherwise it is valid up to and including its ValidTo time.
    /// </summary>
    private bool IsAccessTokenValid(string accessToken)
    {
        if (new JwtSecurityTokenHandler().ReadToken(accessToken) is not JwtSecurityToken token)
        {
            // invalid token format, still valid token...
            // probably it is not a JWT token..then we don't need to track the valid-to
            return true;
        }

        return DateTimeService.Now() <= token.ValidTo;
    }

    /// <summary>
    /// True whenever the stored secrets deserialize to an object. Unlike AssertAccessAsync, it does
    /// not check that the refresh token is non-empty.
    /// </summary>
    public bool HasRefreshToken()
    {
        // check if secrets exist (refreshToken exist)
        return LoadSecrets() != null;
    }

    private void DeleteSecrets()
    {
        // Serializing null stores the JSON text null, which LoadSecrets reads back as null, so
        // every later access check throws.
        StoreSecrets(secrets: null);
    }

    private async Task DeleteLicenseInfoAsync()
    {
        await Dependencies.Get<ILicensingService>().DeleteLocalUserInfoAsync(false);
    }
    
    private void StoreSecrets(OAuthTokenResult oAuthTokenResult)
    {
        if (oAuthTokenResult == null)
        {
            StoreSecrets(secrets: null);
            return;
        }
        
        var secrets = new OAuthSecrets
        {
            AccessToken = oAuthTokenResult.AccessToken,
            RefreshToken = oAuthTokenResult.RefreshToken
        };
        
        StoreSecrets(secrets);
    }

    private void StoreSecrets(OAuthSecrets secrets)
    {
        var jsonString = JsonConvert.SerializeObject(secrets);
        _credentialsManager.SaveCredential(GetCredentialsKey(), jsonString);
    }

    private OAuthSecrets LoadSecrets()
    {
        try
        {
            // Any exception while reading or parsing yields null, which callers treat as not
            // logged in.
            return  JsonConvert.DeserializeObject<OAuthSecrets>(_credentialsManager.GetCredential(GetCredentialsKey()));
        }
        catch (Exception e)
        {
            return null;   
        }
    }

    /// <summary>
    /// The key includes the app's distinct id, so each app instance keeps its own tokens; an id of
    /// abc gives oa_abc.
    /// </summary>
    private string GetCredentialsKey()
    {
        var appInstanceId = _userConfigService.Load(UserConfigKey.AppDistinctId, "");
        return $"oa_{appInstanceId}";
    }
}
