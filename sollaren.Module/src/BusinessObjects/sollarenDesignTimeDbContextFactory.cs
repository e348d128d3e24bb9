/*
 * EF Core design-time factory for tooling such as migrations; it creates the main context on a
 * SQLite file with proxies.
 */
using DevExpress.ExpressApp.EFCore.DesignTime;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;

namespace sollaren.Module.BusinessObjects; 
public class sollarenDesignTimeDbContextFactory : IDesignTimeDbContextFactory<sollarenEFCoreDbContext> {
    public sollarenEFCoreDbContext CreateDbContext(string[] args) {
        // False here, so the first context created in the process runs Database.Migrate.
        sollarenEFCoreDbContext.IsRunningForModelEditor = false;
            var optionsBuilder = new DbContextOptionsBuilder<sollarenEFCoreDbContext>();
            var connectionString = "Data Source=C:\\Users\\developer\\Documents\\dev\\projects\\zzpfact\\zzpfact-ultimate\\sollaren.Blazor.Server\\sollaren.db";
            optionsBuilder.UseSqlite(connectionString);
            optionsBuilder.UseChangeTrackingProxies();
            optionsBuilder.UseObjectSpaceLinkProxies();
        return new sollarenEFCoreDbContext(optionsBuilder.Options);
    }
}
