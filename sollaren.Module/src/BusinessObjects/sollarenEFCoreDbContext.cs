/*
 * Main EF Core context of the application. It has DbSets for DevExpress module data, such as
 * files, reports, KPIs, state machines, dashboards, audit trail and model differences. It also has
 * DbSets for business objects like relations, invoices, quotations, expenses and projects.
 * Constructing it migrates the database once per process unless IsRunningForModelEditor is set.
 * OnModelCreating sets delete defaults, notification-based tracking, and the audit and state
 * machine relations.
 */
using DevExpress.ExpressApp.Design;
using DevExpress.Persistent.BaseImpl.EF;
using DevExpress.Persistent.BaseImpl.EF.StateMachine;
using DevExpress.Persistent.BaseImpl.EFCore;
using DevExpress.Persistent.BaseImpl.EFCore.AuditTrail;
using Microsoft.EntityFrameworkCore;

namespace sollaren.Module.BusinessObjects;
/// <summary>
/// Makes XAF build type info from sollarenContextInitializer's context.
/// </summary>
[TypesInfoInitializer(typeof(sollarenContextInitializer))]
public class sollarenEFCoreDbContext : DbContext {
    /// <summary>
    /// Process-wide: once true, later contexts skip Migrate.
    /// </summary>
    static bool IsMigrationPerformedAtStart;
    /// <summary>
    /// sollarenContextInitializer sets this to true and the design-time factory sets it to false;
    /// being static, it affects every later construction.
    /// </summary>
    public static bool IsRunningForModelEditor;
    public sollarenEFCoreDbContext(DbContextOptions<sollarenEFCoreDbContext> options)
        : base(options) {

        if(IsRunningForModelEditor) {
            return;
        }
        // The flag is set only after Migrate succeeds, so if Migrate throws, the next context
        // tries again.
        if(!IsMigrationPerformedAtStart) {
            Database.Migrate();
            IsMigrationPerformedAtStart = true;
        }
    }

    public DbSet<FileData> FileData { get; set; }
    public DbSet<DevExpress.Persistent.BaseImpl.EF.ReportDataV2> ReportDataV2 { get; set; }
    public DbSet<DevExpress.Persistent.BaseImpl.EF.Kpi.KpiDefinition> KpiDefinition { get; set; }
    public DbSet<DevExpress.Persistent.BaseImpl.EF.Kpi.KpiInstance> KpiInstance { get; set; }
    public DbSet<DevExpress.Persistent.BaseImpl.EF.Kpi.KpiHistoryItem> KpiHistoryItem { get; set; }
    public DbSet<DevExpress.Persistent.BaseImpl.EF.Kpi.KpiScorecard> KpiScorecard { get; set; }
    public DbSet<DevExpress.Persistent.BaseImpl.EF.StateMachine.StateMachine> StateMachines { get; set; }
    public DbSet<DevExpress.Persistent.BaseImpl.EF.StateMachine.StateMachineState> StateMachineStates { get; set; }
    public DbSet<DevExpress.Persistent.BaseImpl.EF.StateMachine.StateMachineTransition> StateMachineTransitions { get; set; }
    public DbSet<DevExpress.Persistent.BaseImpl.EF.StateMachine.StateMachineAppearance> StateMachineAppearances { get; set; }


    public DbSet<DevExpress.Persistent.BaseImpl.EF.DashboardData> DashboardData { get; set; }
    public DbSet<AuditDataItemPersistent> AuditData { get; set; }
    public DbSet<AuditEFCoreWeakReference> AuditEFCoreWeakReference { get; set; }
    public DbSet<DevExpress.Persistent.BaseImpl.EF.Event> Event { get; set; }
    public DbSet<DevExpress.Persistent.BaseImpl.EF.Analysis> Analysis { get; set; }
    public DbSet<ModelDifference> ModelDifferences { get; set; }
    public DbSet<ModelDifferenceAspect> ModelDifferenceAspects { get; set; }
    
    public DbSet<Relation> Relations { get; set; }
    public DbSet<Account> Accounts { get; set; }
    public DbSet<Offering> Offerings { get; set; }    
    public DbSet<OfferingFile> OfferingFiles { get; set; }    
    public DbSet<VatRate> VatRates { get; set; }    
    public DbSet<Invoice> Invoices { get; set; }    
    public DbSet<InvoiceRow> InvoiceRows { get; set; }    
    public DbSet<InvoicePaymentRow> InvoicePaymentRow { get; set; }    
    public DbSet<InvoiceFile> InvoiceFiles { get; set; }    
    public DbSet<Quotation> Quotations { get; set; }    
    public DbSet<QuotationRow> QuotationRows { get; set; }    
    public DbSet<QuotationFile> QuotationFiles { get; set; }    
    public DbSet<Settings> Settings { get; set; }    
    public DbSet<SettingsFile> SettingsFiles { get; set; }    
    public DbSet<PaymentType> PaymentTypes { get; set; }    
    public DbSet<QuotationVatTotalRow> QuotationVatTotals { get; set; }    
    public DbSet<InvoiceVatTotalRow> InvoiceVatTotals { get; set; }    
    public DbSet<Expense> Expenses { get; set; }    
    public DbSet<ExpenseFile> ExpenseFiles { get; set; }    
    public DbSet<Project> Projects { get; set; }
    public DbSet<TimeEntry> TimeEntry { get; set; }
    public DbSet<InvoiceTemplate> InvoiceTemplates { get; set; }
    public DbSet<QuotationTemplate> QuotationTemplates { get; set; }
    public DbSet<ReminderTemplate> ReminderTemplates { get; set; }
    public DbSet<Country> Countries { get; set; }
    public DbSet<Continent> Continents { get; set; }

    protected override void OnModelCreating(ModelBuilder modelBuilder) {
        base.OnModelCreating(modelBuilder);
        // DevExpress extension that gives one-to-many associations the default delete behaviors
        // SetNull and Cascade; StateMachine to States also gets Cascade explicitly below.
        modelBuilder.SetOneToManyAssociationDeleteBehavior(DeleteBehavior.SetNull, DeleteBehavior.Cascade);
        // Requires entities that raise change notifications, which the change-tracking proxies
        // enabled in both factories supply.
        modelBuilder.HasChangeTrackingStrategy(ChangeTrackingStrategy.ChangingAndChangedNotificationsWithOriginalValues);
        // EF writes backing fields while materializing entities, so setter logic does not run on
        // load; properties are used otherwise.
        modelBuilder.UsePropertyAccessMode(PropertyAccessMode.PreferFieldDuringConstruction);
        // Same four audit relations as in sollarenAuditingDbContext, mapped explicitly for the
        // same reason.
        modelBuilder.Entity<AuditEFCoreWeakReference>()
            .HasMany(p => p.AuditItems).WithOne(p => p.AuditedObject);
        modelBuilder.Entity<AuditEFCoreWeakReference>()
            .HasMany(p => p.OldItems).WithOne(p => p.OldObject);
        modelBuilder.Entity<AuditEFCoreWeakReference>()
            .HasMany(p => p.NewItems).WithOne(p => p.NewObject);
        modelBuilder.Entity<AuditEFCoreWeakReference>()
            .HasMany(p => p.UserItems).WithOne(p => p.UserObject);
        modelBuilder.Entity<StateMachine>()
            .HasMany(t => t.States)
            .WithOne(t => t.StateMachine)
            .OnDelete(DeleteBehavior.Cascade);
    }
}
