/*
 * Signals that the stored or refreshed tokens are missing or rejected; FusionOAuthHandler answers
 * it with interactive login.
 */
namespace sollaren.Module.services;

public class OAuthAuthenticationFailedException : Exception
{
    public OAuthAuthenticationFailedException()
    {
    }

    public OAuthAuthenticationFailedException(string message) : base(message)
    {
    }

    public OAuthAuthenticationFailedException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
