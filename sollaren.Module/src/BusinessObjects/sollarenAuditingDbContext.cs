/*
 * EF Core context that holds the audit trail tables: audit data items and their weak references.
 * OnModelCreating maps the four one-to-many links from a weak reference to its audit items. It
 * also switches to notification-based change tracking with original values. Every SaveChanges and
 * SaveChangesAsync overload wraps the base call. A failure is logged to IAnalyticsService under
 * ExceptionKeyEnum.DbContext and then rethrown.
 */
using DevExpress.Persistent.BaseImpl.EFCore;
using DevExpress.Persistent.BaseImpl.EFCore.AuditTrail;
using Microsoft.EntityFrameworkCore;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects; 
public class sollarenAuditingDbContext : DbContext {
    public sollarenAuditingDbContext(DbContextOptions<sollarenAuditingDbContext> options)
        : base(options) { 
    }

    public DbSet<AuditDataItemPersistent> AuditData { get; set; }
    public DbSet<AuditEFCoreWeakReference> AuditEFCoreWeakReference { get; set; }

    protected override void OnModelCreating(ModelBuilder modelBuilder) {
        base.OnModelCreating(modelBuilder);
        // Entities must raise property changing and changed events; EF then stops comparing
        // snapshots.
        modelBuilder.HasChangeTrackingStrategy(ChangeTrackingStrategy.ChangingAndChangedNotificationsWithOriginalValues);
        // EF Core cannot pair several navigations between the same two types by convention, so
        // each of the four pairs is mapped explicitly.
        modelBuilder.Entity<AuditEFCoreWeakReference>()
            .HasMany(p => p.AuditItems).WithOne(p => p.AuditedObject);
        modelBuilder.Entity<AuditEFCoreWeakReference>()
            .HasMany(p => p.OldItems).WithOne(p => p.OldObject);
        modelBuilder.Entity<AuditEFCoreWeakReference>()
            .HasMany(p => p.NewItems).WithOne(p => p.NewObject);
        modelBuilder.Entity<AuditEFCoreWeakReference>()
            .HasMany(p => p.UserItems).WithOne(p => p.UserObject);
    }

    public override int SaveChanges() {
        try {
            return base.SaveChanges();
        }
        catch (Exception ex) {
            Dependencies.Get<IAnalyticsService>().LogException(ExceptionKeyEnum.DbContext, ex);
            // A bare throw keeps the original exception and stack trace, so logging never swallows
            // the failure.
            throw;
        }
    }

    public override int SaveChanges(bool acceptAllChangesOnSuccess) {
        try {
            return base.SaveChanges(acceptAllChangesOnSuccess);
        }
        catch (Exception ex) {
            Dependencies.Get<IAnalyticsService>().LogException(ExceptionKeyEnum.DbContext, ex);
            throw;
        }
    }

    public override async Task<int> SaveChangesAsync(CancellationToken cancellationToken = new CancellationToken()) {
        try {
            return await base.SaveChangesAsync(cancellationToken);
        } catch (Exception ex) {
            Dependencies.Get<IAnalyticsService>().LogException(ExceptionKeyEnum.DbContext, ex);
            throw;
        }
    }

    public override async Task<int> SaveChangesAsync(bool acceptAllChangesOnSuccess, CancellationToken cancellationToken = new CancellationToken()) {
        try {
            return await base.SaveChangesAsync(acceptAllChangesOnSuccess, cancellationToken);
        }
        catch (Exception ex) {
            Dependencies.Get<IAnalyticsService>().LogException(ExceptionKeyEnum.DbContext, ex);
            throw;
        }
    }
}
