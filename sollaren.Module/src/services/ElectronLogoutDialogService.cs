/*
 * Shows a URL in a modal, always-on-top Electron window of 800 by 600 and reports through the
 * callback when the user closes it. ShowDialogAsync must finish before CloseDialog, which uses the
 * window it stored.
 */
using ElectronNET.API;
using ElectronNET.API.Entities;

namespace sollaren.Module.services;

public class ElectronLogoutDialogService : ILogoutDialogService
{
    private BrowserWindow _window;
    private Action _onBrowserWindowClosedByUser;

    public async Task ShowDialogAsync(string url, Action onBrowserWindowClosedByUser)
    {
        _onBrowserWindowClosedByUser = onBrowserWindowClosedByUser;

        var options = new BrowserWindowOptions
        {
            Width = 800,
            Height = 600,
            Show = true,
            Modal = true,
            Center = true,
            Title = "Registreren of inloggen",
            AlwaysOnTop = true,
            AutoHideMenuBar = true
        };

        _window = await Electron.WindowManager.CreateWindowAsync(options, url);
        _window.OnClosed += _onBrowserWindowClosedByUser;
    }
    
    public void CloseDialog()
    {
        // The handler is removed before Close, so a close made by the code is not reported as a
        // close by the user.
        _window.OnClosed -= _onBrowserWindowClosedByUser;
        _window.Close();
    }
}
