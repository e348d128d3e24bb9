using System.Diagnostics;

namespace sollaren.Module.services;

/// <summary>
/// Opens the sign-in URL in the system browser and reports a user close through the callback, but
/// only for a browser process that lives 30 seconds or more.
/// </summary>
public class ExternalBrowserLoginDialogService : ILoginRegisterDialogService
{
    private Process _process;
    private DateTime _processStarted = DateTime.MinValue;
    private Action _onBrowserWindowClosedByUser;

    /// <summary>
    /// Returns as soon as the process is started, so the caller must wait for the result elsewhere.
    /// A second call replaces the tracked process and callback.
    /// </summary>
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
        if (!_process.Start())
        {
            _process.Exited -= Process_Exited;
            _process.Dispose();
            _process = null;
            return Task.CompletedTask;
        }
        _processStarted = DateTime.Now;

        return Task.CompletedTask;
    }

    private void Process_Exited(object sender, EventArgs e)
    {
        // A process ending within 30 seconds is taken as a launcher handing off to a running
        // browser. For example, an exit 5 s after start is ignored and an exit at 45 s reports a
        // close.
        if ((DateTime.Now - _processStarted).TotalSeconds < 30)
        {
            // ignore processes that closed closer than 30 seconds after starting
            // e.g. macOS will close the process immediately and open the window in the background
            return;
        }

        _onBrowserWindowClosedByUser?.Invoke();
        _process.Dispose();
        _process = null;
    }

    public void CloseDialog()
    {
        // Returns when no process is tracked, either because none was started or because an exit
        // after 30 seconds already released it.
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
