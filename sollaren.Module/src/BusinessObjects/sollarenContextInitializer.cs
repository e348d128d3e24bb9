/*
 * Builds the context that XAF's types-info initializer reads the model from, on MySQL with
 * change-tracking and object-space link proxies.
 */
using DevExpress.ExpressApp.EFCore.DesignTime;
using DevExpress.ExpressApp.Design;
using Microsoft.EntityFrameworkCore;
using MySqlConnector;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects; 
public class sollarenContextInitializer : DbContextTypesInfoInitializerBase {

    protected override DbContext CreateDbContext() {
        // Set before construction so the context constructor returns early and skips migration.
        sollarenEFCoreDbContext.IsRunningForModelEditor = true;
        const string connectionString = "server=10.211.55.2;user=root;password=YOUR_PASSWORD;database=sollaren";

        // ServerVersion.AutoDetect connects to the server to read its version.
        var optionsBuilder = new DbContextOptionsBuilder<sollarenEFCoreDbContext>()
            .UseMySql(connectionString, ServerVersion.AutoDetect(connectionString))
            .UseChangeTrackingProxies()
            .UseObjectSpaceLinkProxies();
        return new sollarenEFCoreDbContext(optionsBuilder.Options);
    }
}
