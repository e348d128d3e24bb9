using DevExpress.ExpressApp;
using ElectronNET.API;
using ElectronNET.API.Entities;
using Microsoft.Extensions.DependencyInjection;
using sollaren.Blazor.Server;
using sollaren.Module.services;

namespace sollaren.Tests;

/// <summary>
/// Starts the program once per test run, the way Program does, on a fresh data folder.
/// </summary>
public class AppFixture
{
    public XafApplication Application { get; }

    public AppFixture()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Directory.CreateTempSubdirectory("sollaren-tests").FullName);
        Application = Program.CreateApplication();
        Electron.WindowManager.CreateWindowAsync(new BrowserWindowOptions { Show = false }, "http://localhost").Wait();
        // The start-up sequence loads the licence before any screen is used.
        Application.ServiceProvider.GetRequiredService<ILicensingService>().GetLicenseInfoAsync(false, false).Wait();
    }

    /// <summary>
    /// Runs shell commands on the given view (or the main window's current one) and returns what
    /// the shell printed.
    /// </summary>
    public string RunShell(string commands, View view = null)
    {
        if (view != null)
            Application.MainWindow.SetView(view, keepPrevious: false);
        var output = new StringWriter();
        new Shell(Application, new StringReader(commands), output).Run();
        return output.ToString();
    }
}

[CollectionDefinition("app")]
public class AppCollection : ICollectionFixture<AppFixture>
{
}
