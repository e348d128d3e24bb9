/*
 * Contract for the web API user: fetching info, newsletter consent, the portal URL and the
 * verification mail.
 */
namespace sollaren.Module.services;

public interface IUserClient {
    Task<WebApiUserInfo?> GetAsync(bool showLoginIfNecessary);
    Task AllowNewsLetter(bool allow, bool showLoginIfNecessary);
    Task<string?> GetCustomerPortalUrlAsync(bool showLoginIfNecessary);
    Task SendVerificationEmailAsync();
}
