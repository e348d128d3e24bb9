using DevExpress.ExpressApp;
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
    }
}

[CollectionDefinition("app")]
public class AppCollection : ICollectionFixture<AppFixture>
{
}
