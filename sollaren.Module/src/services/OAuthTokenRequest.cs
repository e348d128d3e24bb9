/*
 * Parameters of the code exchange, copied into the form fields of the token request.
 */
namespace sollaren.Module.services;

public class OAuthTokenRequest
{
    public string RedirectUri { get; set; }
    public string Code { get; set; }
    public string ClientId { get; set; }
    public string CodeVerifier { get; set; }
}
