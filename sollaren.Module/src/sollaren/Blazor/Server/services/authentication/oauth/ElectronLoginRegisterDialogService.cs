/*
 * Opens the given URL in a centered, modal, always-on-top Electron window and runs the caller's
 * callback when the user closes it. CloseDialog removes the callback before closing, so the
 * callback fires only on a close by the user.
 */
using sollaren.Module;
using sollaren.Module.services;
using ElectronNET.API;
using ElectronNET.API.Entities;

namespace sollaren.Blazor.Server.services.authentication.oauth;

public class ElectronLoginRegisterDialogService : ILoginRegisterDialogService
{
    private BrowserWindow? _window;
    private Action? _onBrowserWindowClosedByUser;

    public async Task ShowDialogAsync(string url, Action onBrowserWindowClosedByUser)
    {
        _onBrowserWindowClosedByUser = onBrowserWindowClosedByUser;
        var browserWindowOptions = new BrowserWindowOptions
        {
            Width = 800, Height = 600, Show = true, Modal = true, Center = true, Title = "Registreren of inloggen",
            AlwaysOnTop = true,
            AutoHideMenuBar = true
        };
        _window = await Electron.WindowManager.CreateWindowAsync(browserWindowOptions, url);
        _window.OnClosed += _onBrowserWindowClosedByUser;
    }


    /// <summary>
    /// Needs a prior ShowDialogAsync, which sets both the window and the handler being detached.
    /// </summary>
    public void CloseDialog()
    {
        _window.OnClosed -= _onBrowserWindowClosedByUser;
        _window.Close();
    }
}
