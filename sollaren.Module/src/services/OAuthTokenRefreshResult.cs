/*
 * Maps camelCase token fields, where token goes to AccessToken, unlike the snake_case names in
 * OAuthTokenResult.
 */
using Newtonsoft.Json;

namespace sollaren.Module.services;

public class OAuthTokenRefreshResult
{
    [JsonProperty("refreshToken")] public string RefreshToken { get; set; }
    [JsonProperty("refreshTokenId")] public string RefreshTokenId { get; set; }

    [JsonProperty("token")] public string AccessToken { get; set; }
}
