using System.Diagnostics;

namespace sollaren.Module.services;

/// <summary>
/// Opens the logout page in the system browser and has the same 30-second exit rule as the login
/// variant.
/// </summary>
public class ExternalBrowserLogoutDialogService : ILogoutDialogService
{
    private Process _process;
    private DateTime _processStarted = DateTime.MinValue;
    private Action _onBrowserWindowClosedByUser;

    public Task ShowDialogAsync(string url, Action onBrowserWindowClosedByUser)
    {
        _onBrowserWindowClosedByUser = onBrowserWindowClosedByUser;

        _process = new Process()
        {
            StartInfo = new ProcessStartInfo()
            {
                FileName = url,
                UseShellExecute = true // This will open the URI in the default browser
            },
            EnableRaisingEvents = true
        };

        _process.Exited += Process_Exited;
        _process.Start();
        _processStarted = DateTime.Now;
        return Task.CompletedTask;
    }

    private void Process_Exited(object sender, EventArgs e)
    {
        // An exit less than 30 seconds after start is ignored. For example, a launcher that quits
        // after 2 s does not count as the user closing the page.
        if ((DateTime.Now - _processStarted).TotalSeconds < 30)
        {
            // ignore processes that closed closer than 30 second after starting
            // e.g. macOS will close the process immediately and open the window in the background
            return;
        }

        _onBrowserWindowClosedByUser?.Invoke();
        _process.Dispose();
        _process = null;
    }

    public void CloseDialog()
    {
        // No tracked process means there is nothing to close. Unsubscribing before the kill
        // prevents the user-close callback from firing.
        if (_process == null) return;

        // Unsubscribe from the Exited event before killing the process
        _process.Exited -= Process_Exited;

        if (_process != null && !_process.HasExited)
        {
            _process.Kill();
            _process.Dispose();
            _process = null;
        }
    }
}
