using DevExpress.ExpressApp;
using ElectronNET.API;
using ElectronNET.API.Entities;
using sollaren.Blazor.Server;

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
    }
}

[CollectionDefinition("app")]
public class AppCollection : ICollectionFixture<AppFixture>
{
}
