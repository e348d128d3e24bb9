/*
 * Pairs a PKCE verifier with its derived challenge for one login.
 */
namespace sollaren.Module.services;

public class PKCEChallenge
{
    public string CodeVerifier { get; set; }
    public string CodeChallenge { get; set; }
}
