/*
 * Same shape as the login dialog contract: show a URL dialog, then close it.
 */
namespace sollaren.Module.services;

public interface ILogoutDialogService {
    Task ShowDialogAsync(string url, Action onBrowserWindowClosedByUser);
    void CloseDialog();
}
