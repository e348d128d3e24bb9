/*
 * Token pair serialized to JSON and kept in the credentials store.
 */
namespace sollaren.Module.services;

public class OAuthSecrets
{
    public string AccessToken { get; set; }
    public string RefreshToken { get; set; }
}
