/*
 * A plain exception with message and inner-exception constructors and no members of its own.
 */
namespace sollaren.Module.services;

public class OAuthCodeResponseFailed : Exception
{
    public OAuthCodeResponseFailed()
    {
    }

    public OAuthCodeResponseFailed(string message) : base(message)
    {
    }

    public OAuthCodeResponseFailed(string message, Exception innerException) : base(message, innerException)
    {
    }
}
