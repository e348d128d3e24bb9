/*
 * Starts the desktop program: builds the XAF application with its services and SQLite database,
 * opens a hidden Electron window, starts the startup sequence without awaiting it, and then hands
 * control to a console shell until that shell ends. CreateApplication must run first, since Main
 * resolves the startup workflow and analytics service from the provider it builds. When the shell
 * returns, the time since start goes to LogAppEnd. All services are registered as singletons, so
 * the dialog, licensing and client services are shared by every caller.
 */
using System.Globalization;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.EFCore;
using DevExpress.ExpressApp.EFCore.DesignTime;
using ElectronNET.API;
using ElectronNET.API.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using AnalyticsClient;
using PostHogClient.services;
using sollaren.Blazor.Server.services.authentication.oauth;
using sollaren.Module;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;
using sollaren.Module.services.analytics;
using sollaren.Module.services.taskToThread;
using sollaren.Module.services.config.manipulation;

namespace sollaren.Blazor.Server;

public class Program
{
    public static async Task Main(string[] args)
    {
        // Taken before CreateApplication, so the reported duration includes setup and the database
        // update.
        var started = DateTime.Now;
        var application = CreateApplication();
        // Awaited, so this window exists before the startup sequence opens popups and before
        // CloseLastWindow's Skip(1) counts windows; with Show false it stays hidden.
        await Electron.WindowManager.CreateWindowAsync(new BrowserWindowOptions { Show = false }, "http://localhost");
        var startupWorkflowService = application.ServiceProvider.GetRequiredService<StartupWorkflowService>();
        // Set before RunAsync, so the handler is in place from the sequence's first step; it
        // passes each exception with this application to the notification service.
        startupWorkflowService.HandleException = e => Dependencies.Get<INotificationService>().ShowException(application, e);
        // As in the framework's window, the sequence runs on while the shell takes commands: its
        // popups wait for their answer there.
        _ = startupWorkflowService.RunAsync(application);
        // Run blocks this thread reading commands from Console.In until the shell ends; its close
        // command calls CloseLastWindow.
        new Shell(application, Console.In, Console.Out) { CloseHostWindow = CloseLastWindow }.Run();
        // Only reached after Run returns; the span from started to now is what gets logged.
        application.ServiceProvider.GetRequiredService<IAnalyticsService>().LogAppEnd(DateTime.Now - started);
    }

    /// <summary>
    /// The shell's `close` closes the newest window beside the main window, as a user would.
    /// </summary>
    private static bool CloseLastWindow()
    {
        // Skip(1) leaves out the first window in BrowserWindows, the main window, and
        // LastOrDefault takes the last of the rest. With [main, A, B] it closes B and returns
        // true; with only the main window it closes nothing and returns false.
        var window = Electron.WindowManager.BrowserWindows.Skip(1).LastOrDefault();
        window?.Close();
        return window != null;
    }

    /// <summary>
    /// Builds the services, sets up the module and brings the database up to date.
    /// </summary>
    public static sollarenBlazorApplication CreateApplication()
    {
        // Applied to the current thread and as the default for threads created later, so dates and
        // numbers format the same on every thread.
        var culture = new CultureInfo(AppStaticConfiguration.EnforceLanguage);
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = culture;

        // The same string goes into IConfiguration under ConnectionStrings:ConnectionString and
        // straight into UseSqlite below, so both routes to the database open the same file.
        var connectionString = "Data Source=" + AppStaticConfiguration.SqliteDatabasePath;
        var configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string?> { ["ConnectionStrings:ConnectionString"] = connectionString })
            .Build();

        var application = new sollarenBlazorApplication();
        var services = new ServiceCollection();
        // Only warnings and errors reach the log.
        services.AddLogging(builder => builder.SetMinimumLevel(LogLevel.Warning));
        services.AddSingleton<IConfiguration>(configuration);
        // The application instance itself answers requests for INonSecuredObjectSpaceFactory.
        services.AddSingleton<INonSecuredObjectSpaceFactory>(application);
        AddServices(services);
        // The service list is fixed from here on: anything added to services after this line would
        // not be found by the provider.
        application.ServiceProvider = services.BuildServiceProvider();

        // The factory builds a fresh DbContext on each call, with change tracking proxies and
        // object space link proxies switched on.
        application.ObjectSpaceProviders.Add(new EFCoreObjectSpaceProvider<sollarenEFCoreDbContext>(() =>
            new sollarenEFCoreDbContext(new DbContextOptionsBuilder<sollarenEFCoreDbContext>()
                .UseSqlite(connectionString)
                .UseChangeTrackingProxies()
                .UseObjectSpaceLinkProxies()
                .Options)));
        // The module must be in the list before Setup reads it, and UpdateDatabase runs on the
        // set-up application, so the schema is current before Main continues.
        application.Modules.Add(new sollarenModule());
        application.Setup();
        application.UpdateDatabase();
        return application;
    }

    /// <summary>
    /// Each registration is a singleton, created on first request and kept for the provider's
    /// lifetime. If a type were registered twice, the last registration would win when one instance
    /// is asked for, silently replacing the earlier one.
    /// </summary>
    private static void AddServices(IServiceCollection services)
    {
        services.AddSingleton<PostHogCommon>();
        services.AddSingleton<ConnectionStatusClient>();
        // Callers ask for IEventClient and get the PostHog implementation; changing this mapping
        // changes what every event client caller uses.
        services.AddSingleton<IEventClient, PostHogEventClient>();
        services.AddSingleton<AppInfoRepository>();
        services.AddSingleton<IAnalyticsService, PostHogAnalyticsService>();
        services.AddSingleton<IUserConfigService, UserConfigService>();
        services.AddSingleton<IUserConfigEncryptedService, UserConfigEncryptedService>();
        services.AddSingleton<ILicensingService, LicensingService>();
        services.AddSingleton<INotificationService, NotificationService>();
        services.AddSingleton<IOAuthHandler, FusionOAuthHandler>();
        services.AddSingleton<ICredentialsManager, CredentialsManager>();
        services.AddSingleton<OAuthCodeHandler>();
        services.AddSingleton<OAuthAccessTokenHandler>();
        services.AddSingleton<OAuthLogoutHandler>();
        services.AddSingleton<ILoginRegisterDialogService, ElectronLoginRegisterDialogService>();
        services.AddSingleton<ILogoutDialogService, ElectronLogoutDialogService>();
        services.AddSingleton<OAuthRedirectHttpListener>();
        services.AddSingleton<PKCEHelper>();
        services.AddSingleton<ResourceHandler>();
        services.AddSingleton<IUserClient, UserClient>();
        services.AddSingleton<IAiClient, AiClient>();
        services.AddSingleton<IHealthClient, HealthClient>();
        services.AddSingleton<IAiAppCommandHandler, AiAppCommandHandler>();
        services.AddSingleton<IAiExpenseConverter, AiExpenseConverter>();
        services.AddSingleton<ICountryRepository, CountryRepository>();
        services.AddSingleton<IRelationRepository, RelationRepository>();
        services.AddSingleton<IOfferingRepository, OfferingRepository>();
        services.AddSingleton<IProjectRepository, ProjectRepository>();
        services.AddSingleton<IVatRateRepository, VatRateRepository>();
        services.AddSingleton<IFuzzySearchService, FuzzySharpFuzzySearchService>();
        services.AddSingleton<IDownloadsAndVersionsClient, DownloadsAndVersionsClient>();
        services.AddSingleton<DateTimeManipulationChecker>();
        services.AddSingleton<UserConfigEncryptedManipulationChecker>();
        services.AddSingleton<IValueDefaultsService, ValueDefaultsService>();
        services.AddSingleton<ObjectSpaceHelper>();
        services.AddSingleton<IStartupAssistantService, StartupAssistantService>();
        services.AddSingleton<TaskToThreadService>();
        // Fully qualified because it lives in sollaren.Module.service, which is not among the
        // imported namespaces.
        services.AddSingleton<IShowReportService, sollaren.Module.service.ShowReportService>();
        services.AddSingleton<IBackupService, BackupService>();
        services.AddSingleton<OldDbCopier>();
        services.AddSingleton<IExcelExportService, ExcelExportService>();
        services.AddSingleton<TestDataGeneratorService>();
        services.AddSingleton<IUblCreator, UblCreator>();
        services.AddSingleton<QuotationToInvoiceConverter>();
        services.AddSingleton<IInvoiceNumbering, InvoiceNumbering>();
        services.AddSingleton<IQuotationNumbering, QuotationNumbering>();
        services.AddSingleton<IInvoiceTextReplacementConverter, InvoiceTextReplacementConverter>();
        services.AddSingleton<ITextReplacerService, TextReplacerService>();
        services.AddSingleton<IEmailValidationService, EmailValidationService>();
        services.AddSingleton<BrowserHelper>();
        services.AddSingleton<BuyCreditsDialogService>();
        // Open generic registration: each closed type, such as the PopupDialogService<PopupDialog>
        // that AskNewsletterDialogService takes, gets its own singleton.
        services.AddSingleton(typeof(PopupDialogService<>));
        services.AddSingleton<ISendMailService, EASendMailService>();
        services.AddSingleton<ISendMailToMailMessageConverter, SendMailToMailMessageConverter>();
        services.AddSingleton<ISettingsToMailServerConfigConverter, SettingsToMailServerConfigConverter>();
        services.AddSingleton<IMimeConverter, MimeConverter>();
        services.AddSingleton<SettingsValidator>();
        services.AddSingleton<IFileDataCopier, FileDataCopier>();
        services.AddSingleton<EmailDocumentsControllerHelper>();
        // StartupWorkflowService, which Main resolves, and the dialog services after it have no
        // interface, so they are asked for by their concrete type.
        services.AddSingleton<StartupWorkflowService>();
        services.AddSingleton<TermsAndConditionsDialogService>();
        services.AddSingleton<SoftwareUpdateDialogService>();
        services.AddSingleton<DebugNavigationItemService>();
        services.AddSingleton<HideNavigationItemService>();
        services.AddSingleton<DefaultNavigationItemService>();
        services.AddSingleton<BetaExpiredDialogService>();
        services.AddSingleton<AuthenticationStartupWorkflowService>();
        services.AddSingleton<AskRegisterDialogService>();
        services.AddSingleton<EmailNotConfirmedDialogService>();
        services.AddSingleton<AskNewsletterDialogService>();
    }
}
