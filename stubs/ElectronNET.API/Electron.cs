// Stand-in for ElectronNET.API: the Electron host, played on the console (stdin/stdout).
using ElectronNET.API.Entities;

namespace ElectronNET.API;

public static class HybridSupport
{
    /// <summary>Always true: the program runs as if inside the Electron host.</summary>
    public static bool IsElectronActive => true;
}

public static class Electron
{
    public static App App { get; } = new();

    public static WindowManager WindowManager { get; } = new();

    public static Dialog Dialog { get; } = new();
}

public class App
{
    /// <summary>Ends the process.</summary>
    public void Quit() => Environment.Exit(0);
}

public class Dialog
{
    /// <summary>
    /// Writes the title and file types to the console and reads one line as the path.
    /// An empty line or end of input means cancelled and gives "".
    /// </summary>
    public Task<string> ShowSaveDialogAsync(BrowserWindow browserWindow, SaveDialogOptions options)
    {
        var types = string.Join(", ", (options.Filters ?? []).Select(f => $"{f.Name} ({string.Join(", ", f.Extensions.Select(e => "*." + e))})"));
        var title = types.Length > 0 ? $"{options.Title} [{types}]" : options.Title;
        Console.Out.WriteLine($"[Opslaan] {title} - pad (leeg = annuleren):");
        var line = Console.In.ReadLine();
        return Task.FromResult(line?.Trim() ?? "");
    }
}

/// <summary>The open windows, oldest first (the first is the main window).</summary>
public class WindowManager
{
    private readonly List<BrowserWindow> _windows = new();

    public IReadOnlyCollection<BrowserWindow> BrowserWindows
    {
        get
        {
            lock (_windows)
            {
                return _windows.ToArray();
            }
        }
    }

    /// <summary>Opens a window; it "shows" by writing its title and URL to the console.</summary>
    public Task<BrowserWindow> CreateWindowAsync(BrowserWindowOptions options, string loadUrl)
    {
        var window = new BrowserWindow(options.Title);
        lock (_windows)
        {
            _windows.Add(window);
        }
        if (options.Show)
        {
            Console.Out.WriteLine($"[Venster] {options.Title}: {loadUrl}");
        }
        return Task.FromResult(window);
    }

    internal bool Remove(BrowserWindow window)
    {
        lock (_windows)
        {
            return _windows.Remove(window);
        }
    }
}

public class BrowserWindow
{
    private readonly string _title;

    internal BrowserWindow(string title)
    {
        _title = title;
    }

    /// <summary>Raised once when the window closes, whoever closes it.</summary>
    public event Action OnClosed;

    /// <summary>Closes the window as the user's close button would; the shell's <c>close</c> calls this.</summary>
    public void Close()
    {
        if (!Electron.WindowManager.Remove(this))
        {
            return;
        }
        Console.Out.WriteLine($"[Venster gesloten] {_title}");
        OnClosed?.Invoke();
    }
}
