/*
 * Contract to show a dialog for a URL and to close it.
 */
namespace sollaren.Module.services;

public interface ILoginRegisterDialogService {
    Task ShowDialogAsync(string url, Action onBrowserWindowClosedByUser);
    void CloseDialog();
}
