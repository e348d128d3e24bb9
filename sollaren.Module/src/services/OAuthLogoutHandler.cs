/*
 * Opens the logout URL through ILogoutDialogService and waits until the user closes the window or
 * LogoutTimeout elapses. Both outcomes resolve the completion source with IsSuccess false, so the
 * returned response always reports false. Only one logout may run at a time.
 */
using sollaren.Blazor.Server.services.authentication.oauth;

namespace sollaren.Module.services;

public class OAuthLogoutHandler
{
    private readonly ILogoutDialogService _logoutDialogService;
    
    private bool _isRunning;
    private TaskCompletionSource<OAuthRedirectResponse> _timeoutElapsedCompletionSource;

    public OAuthLogoutHandler(ILogoutDialogService logoutDialogService)
    {
        _logoutDialogService = logoutDialogService;
    }

    public async Task<OAuthRedirectResponse> LogoutAsync()
    {
        // A second call while one is waiting throws rather than replacing the shared completion
        // source.
        if (_isRunning) throw new InvalidOperationException("Already running");
        
        var result = new OAuthRedirectResponse()
        {
            IsSuccess = false
        };
        try
        {
            // start logout flow
            _isRunning = true;
            _timeoutElapsedCompletionSource = new TaskCompletionSource<OAuthRedirectResponse>();
            
            ShowBrowserLogoutWindow();

            result = await WaitForLogoutFinishedAsync(AppStaticConfiguration.LogoutTimeout);
        }
        finally
        {
            // The window closes before the completion source is cleared. Both logout dialog
            // services remove their close handler before closing, so no callback reaches the
            // cleared source.
            CloseBrowserLogoutWindow();
            
            // cleanup state
            _isRunning = false;
            _timeoutElapsedCompletionSource = null;
        }

        return result;
    }

    /// <summary>
    /// TrySetResult keeps any earlier result, so a user close just before the timeout wins. If the
    /// timeout wins, the source gets IsSuccess false and the final await returns at once.
    /// </summary>
    private async Task<OAuthRedirectResponse> WaitForLogoutFinishedAsync(TimeSpan timeout)
    {
        // Create a task that completes after the desired timeout
        var timeoutTask = Task.Delay(timeout);

        // Wait for either the completionSource task or the timeout task to complete
        if (await Task.WhenAny(_timeoutElapsedCompletionSource.Task, timeoutTask) == timeoutTask)
        {
            // The timeout task completed first, handle the timeout scenario
            _timeoutElapsedCompletionSource.TrySetResult(new OAuthRedirectResponse()
            {
                IsSuccess = false
            });
        }

        return await _timeoutElapsedCompletionSource.Task;
    }

    private void ShowBrowserLogoutWindow()
    {
        var url = AppStaticConfiguration.OAuthEndpoint + "/logout" + "?client_id=" + AppStaticConfiguration.OAuthClientId;
        _logoutDialogService.ShowDialogAsync(url, OnBrowserWindowClosedByUser);
    }

    private void CloseBrowserLogoutWindow()
    {
        _logoutDialogService.CloseDialog();
    }

    private void OnBrowserWindowClosedByUser()
    {
        // if window is closed by user, send sad response back
        _timeoutElapsedCompletionSource.TrySetResult(new OAuthRedirectResponse()
        {
            IsSuccess = false
        });
    }
}
