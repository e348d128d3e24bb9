/*
 * Token endpoint response in the standard OAuth snake_case names, with ExpiresIn in seconds. Only
 * AccessToken and RefreshToken are kept when the secrets are stored.
 */
using Newtonsoft.Json;

namespace sollaren.Module.services;

public class OAuthTokenResult
{
    [JsonProperty("access_token")]
    public string AccessToken { get; set; }
    
    [JsonProperty("id_token")]
    public string IdToken { get; set; }

    [JsonProperty("token_type")]
    public string TokenType { get; set; }

    [JsonProperty("expires_in")]
    public int ExpiresIn { get; set; }

    [JsonProperty("scope")]
    public string Scope { get; set; }

    [JsonProperty("refresh_token")]
    public string RefreshToken { get; set; }

    [JsonProperty("refresh_token_id")]
    public string RefreshTokenId { get; set; }
}
