/*
 * Read-only contract for application-level settings: the product name, registry and app-data
 * locations, file and folder paths, and database credentials and connection string. It also covers
 * web links, price text and the trial period length. It is internal, so only this assembly can
 * depend on it.
 */
namespace ZZPFacturerenBL.Services
{
    internal interface IApplicationSettingsService
    {
        string Name { get; }
        string RegistryRootPath { get; }
        string AppDataDir { get;  }
        string LocalSettingsFile { get; }
        string InvoicePreviewFolder { get;  }
        string DefaultDatabaseFile { get; }
        string DatabasePassword { get; }
        string ConfigPassword { get; }
        string DatabaseConnectionString { get; }
        string BuySoftwareUrl { get; }
        string UserManualUrl { get; }
        string VideoInstructionsUrl { get; }

        string DatabaseKeyDockPanelType { get; }
        string DatabaseKeyDock { get; }
        string DatabaseKeyDockManager { get; }
        string RenewMaintenanceLicenseUrl { get; }
        string ZZPfactProPrice { get; }
        string VerlengPrice { get; }
        int TrialPeriod { get; }
    }
}
