/*
 * Contract for OAuth login and logout, reading user info, and sending HTTP requests.
 */
namespace sollaren.Module.services;

public interface IOAuthHandler {
    Task RegisterOrLoginAsync(TimeSpan timeout);
    Task LoginIfNecessaryAsync(TimeSpan timeout);
    Task<FusionAuthUserInfo> GetUserInfoAsync(bool showLoginIfNecessary);

    /// <summary>
    /// Token refresh is on unless a caller passes false.
    /// </summary>
    Task<HttpResponseMessage> ExecuteHttpRequestAsync(HttpRequestMessage request,
        bool showLoginIfNecessary, bool refreshAccessTokenIfNecessary = true);

    bool HasRefreshToken();

    Task LogoutAsync(bool showBrowser = false);
}
