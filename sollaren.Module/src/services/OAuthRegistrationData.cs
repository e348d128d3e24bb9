/*
 * Authorization URL plus the PKCE verifier used to build it.
 */
namespace sollaren.Module.services;

public class OAuthRegistrationData
{
    public string RegistrationUrl { get; set; }
    public string CodeVerifier { get; set; }
}
