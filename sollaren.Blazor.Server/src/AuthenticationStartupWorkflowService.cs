/*
 * Checks the web API's health first; only when it answers does the run record the current time
 * and, for a stored session the API no longer accepts, log in again.
 */
using DevExpress.ExpressApp;
using sollaren.Module;
using sollaren.Module.services;

namespace sollaren.Blazor.Server;

/// <summary>
/// At start, renews the session of a user who logged in before, and notes when the web API was
/// last reached.
/// </summary>
public class AuthenticationStartupWorkflowService
{
    private readonly IOAuthHandler _oAuthHandler;
    private readonly IHealthClient _healthClient;
    private readonly IUserConfigEncryptedService _userConfigEncryptedService;

    public AuthenticationStartupWorkflowService(IOAuthHandler oAuthHandler, IHealthClient healthClient, IUserConfigEncryptedService userConfigEncryptedService)
    {
        _oAuthHandler = oAuthHandler;
        _healthClient = healthClient;
        _userConfigEncryptedService = userConfigEncryptedService;
    }

    public async Task RunAsync(XafApplication application)
    {
        // An unreachable API ends the run at once, so LastTimeOnline keeps its earlier value and
        // no login is tried.
        if (!await _healthClient.IsAliveAsync())
        {
            return;
        }

        _userConfigEncryptedService.Save(UserConfigEncryptedKey.LastTimeOnline, DateTimeService.Now());

        // The refresh token is tested first, so IsAuthenticatedAsync is called only for a user who
        // logged in before.
        if (_oAuthHandler.HasRefreshToken() && !await _healthClient.IsAuthenticatedAsync())
        {
            await _oAuthHandler.LoginIfNecessaryAsync(AppStaticConfiguration.LoginTimeout);
        }
    }
}
