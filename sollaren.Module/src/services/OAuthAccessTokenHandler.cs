/*
 * Gets tokens from the token endpoint with form-encoded POSTs. It trades either a refresh token
 * for a new pair, or an authorization code plus PKCE verifier after the browser login. Both parse
 * the JSON body into OAuthTokenResult, which FusionOAuthHandler then stores.
 */
using Newtonsoft.Json;
using sollaren.Blazor.Server.services.authentication.oauth;

namespace sollaren.Module.services;

public class OAuthAccessTokenHandler
{
    /// <summary>
    /// A non-success status throws OAuthAuthenticationFailedException carrying the response body,
    /// and FusionOAuthHandler answers that with interactive login.
    /// </summary>
    public async Task<OAuthTokenResult> GetTokensByRefreshToken(string refreshToken, string accessToken)
    {
        var httpClient = new HttpClient();
        var httpRequest = new HttpRequestMessage
        {
            Method = HttpMethod.Post,
            RequestUri = new Uri("https://auth.identity.example/oauth2/token"),
            Content = new FormUrlEncodedContent(
                new Dictionary<string, string>
                {
                    { "grant_type", "refresh_token" },
                    { "refresh_token", refreshToken },
                    { "client_id", AppStaticConfiguration.OAuthClientId },
                    { "access_token", accessToken }
                })
        };

        using (var response = await httpClient.SendAsync(httpRequest))
        {
            if (!response.IsSuccessStatusCode)
            {
                var errorResponse = await response.Content.ReadAsStringAsync();
                throw new OAuthAuthenticationFailedException($"Failed to refresh access token: {errorResponse}");
            }
            
            response.EnsureSuccessStatusCode();
            var responseBody = await response.Content.ReadAsStringAsync();

            // Deserialize the response directly to OAuthTokenResult
            return JsonConvert.DeserializeObject<OAuthTokenResult>(responseBody);
        }
    }

    /// <summary>
    /// The redirect URI and the verifier come from the same login run that produced the code. The
    /// server matches redirect_uri against the one sent to authorize and checks the verifier
    /// against the SHA-256 challenge.
    /// </summary>
    public async Task<OAuthTokenResult> GetTokensByAuthCode(OAuthRedirectResponse oAuthRedirectResponse)
    {
        var parameters = new OAuthTokenRequest()
        {
            RedirectUri = oAuthRedirectResponse.RedirectUrl,
            Code = oAuthRedirectResponse.AuthCode,
            ClientId = AppStaticConfiguration.OAuthClientId,
            CodeVerifier = oAuthRedirectResponse.PKCEChallenge.CodeVerifier
        };
        
        var httpClient = new HttpClient();
        var httpRequest = new HttpRequestMessage
        {
            Method = HttpMethod.Post,
            RequestUri = new Uri("https://auth.identity.example/oauth2/token"),
            Content = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "code", parameters.Code },
                { "grant_type", "authorization_code" },
                { "redirect_uri", parameters.RedirectUri },
                { "client_id", parameters.ClientId },
                { "code_verifier", parameters.CodeVerifier } // Include code verifier
            })
        };

        string? responseContent;
        using (var response = await httpClient.SendAsync(httpRequest))
        {
            // A failed exchange throws HttpRequestException here rather than
            // OAuthAuthenticationFailedException.
            response.EnsureSuccessStatusCode();
            responseContent = await response.Content.ReadAsStringAsync();
        }
        
        // Deserialize the response directly to OAuthTokenResult
        var oAuthTokenResult = JsonConvert.DeserializeObject<OAuthTokenResult>(responseContent);

        // Without a refresh token the stored secrets would count as absent on the next access
        // check, so such a result is rejected here, before anything is stored.
        if (string.IsNullOrEmpty(oAuthTokenResult.RefreshToken))
        {
            throw new Exception("RefreshToken expected too");
        }
        
        return oAuthTokenResult;
    }
}
