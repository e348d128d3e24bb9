/*
 * Defines the application's XAF module. The constructor lists the framework modules it depends on
 * and the Entity Framework library classes it exports. Setup stores the application in a static
 * property and logs an app start. GetModuleUpdaters supplies the database updater plus six
 * predefined reports. The static Application must be set by Setup before GetModuleUpdaters runs,
 * because the report updater is built from it.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.AuditTrail.EFCore;
using DevExpress.ExpressApp.Chart;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Dashboards;
using DevExpress.ExpressApp.Kpi;
using DevExpress.ExpressApp.Notifications;
using DevExpress.ExpressApp.Objects;
using DevExpress.ExpressApp.Office;
using DevExpress.ExpressApp.PivotChart;
using DevExpress.ExpressApp.PivotGrid;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.ExpressApp.Scheduler;
using DevExpress.ExpressApp.ScriptRecorder;
using DevExpress.ExpressApp.StateMachine;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.TreeListEditors;
using DevExpress.ExpressApp.Updating;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.ViewVariantsModule;
using DevExpress.Persistent.BaseImpl.EF;
using DevExpress.Persistent.BaseImpl.EF.Kpi;
using DevExpress.Persistent.BaseImpl.EF.StateMachine;
using System;
using System.Collections.Generic;

namespace sollaren.Module;
// For more typical usage scenarios, be sure to check out https://docs.devexpress.com/eXpressAppFramework/DevExpress.ExpressApp.ModuleBase.
public sealed class sollarenModule : ModuleBase
{
    /// <summary>
    /// A process-wide handle to the application, assigned in Setup(XafApplication) and null until
    /// then.
    /// </summary>
    public static XafApplication Application { get; set; }

    /// <summary>
    /// Fixed Dutch captions that, unlike the report names in AppStaticConfiguration, do not change
    /// with the culture.
    /// </summary>
    public static readonly string REPORT_CAPTION_QUOTATION_CLASSIC = "Offerte (klassiek)";
    public static readonly string REPORT_CAPTION_INVOICE_CLASSIC = "Factuur (klassiek)";
    public static readonly string REPORT_CAPTION_INVOICE_REMINDER_CLASSIC = "Herinnering (klassiek)";

    public static DateTimeOffset LastAppStart => services.DateTimeService.Now();

    public sollarenModule()
    {
        // Each listed type is loaded as a dependency of this module. The StateMachineModule added
        // here is the one that Setup(ApplicationModulesManager) later looks up.
        RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.SystemModule.SystemModule));
        RequiredModuleTypes.Add(typeof(AuditTrailModule));
        RequiredModuleTypes.Add(typeof(BusinessClassLibraryCustomizationModule));
        RequiredModuleTypes.Add(typeof(ChartModule));
        RequiredModuleTypes.Add(typeof(ConditionalAppearanceModule));
        RequiredModuleTypes.Add(typeof(DashboardsModule));
        RequiredModuleTypes.Add(typeof(KpiModule));
        RequiredModuleTypes.Add(typeof(NotificationsModule));
        RequiredModuleTypes.Add(typeof(OfficeModule));
        RequiredModuleTypes.Add(typeof(PivotChartModuleBase));
        RequiredModuleTypes.Add(typeof(PivotGridModule));
        RequiredModuleTypes.Add(typeof(ReportsModuleV2));
        RequiredModuleTypes.Add(typeof(SchedulerModuleBase));
        RequiredModuleTypes.Add(typeof(ScriptRecorderModuleBase));
        RequiredModuleTypes.Add(typeof(StateMachineModule));
        RequiredModuleTypes.Add(typeof(TreeListEditorsModuleBase));
        RequiredModuleTypes.Add(typeof(ValidationModule));
        RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.ViewVariantsModule.ViewVariantsModule));

        // Points the KPI module at its Entity Framework classes, matching the EF Kpi types
        // exported below.
        KpiModule.UsedExportedTypes = DevExpress.Persistent.Base.UsedExportedTypes.EF;

        // Adds library classes to this module's application model even though they are declared in
        // the DevExpress libraries rather than in this assembly.
        AdditionalExportedTypes.Add(typeof(FileData));
        AdditionalExportedTypes.Add(typeof(FileAttachment));
        AdditionalExportedTypes.Add(typeof(DevExpress.Persistent.BaseImpl.EF.Analysis));
        AdditionalExportedTypes.Add(typeof(DevExpress.Persistent.BaseImpl.EF.Event));
        AdditionalExportedTypes.Add(typeof(DevExpress.Persistent.BaseImpl.EF.Resource));
        AdditionalExportedTypes.Add(typeof(DevExpress.Persistent.BaseImpl.EF.HCategory));
        AdditionalExportedTypes.Add(typeof(DevExpress.Persistent.BaseImpl.EF.StateMachine.StateMachine));
        AdditionalExportedTypes.Add(typeof(DevExpress.Persistent.BaseImpl.EF.StateMachine.StateMachineTransition));
        AdditionalExportedTypes.Add(typeof(DevExpress.Persistent.BaseImpl.EF.StateMachine.StateMachineAppearance));
        AdditionalExportedTypes.Add(typeof(DevExpress.Persistent.BaseImpl.EF.StateMachine.StateMachineState));
        AdditionalExportedTypes.Add(typeof(DevExpress.Persistent.BaseImpl.EF.Kpi.BaseKpiObject));
        AdditionalExportedTypes.Add(typeof(DevExpress.Persistent.BaseImpl.EF.Kpi.KpiDefinition));
        AdditionalExportedTypes.Add(typeof(DevExpress.Persistent.BaseImpl.EF.Kpi.KpiHistoryItem));
        AdditionalExportedTypes.Add(typeof(DevExpress.Persistent.BaseImpl.EF.Kpi.KpiInstance));
        AdditionalExportedTypes.Add(typeof(DevExpress.Persistent.BaseImpl.EF.Kpi.KpiScorecard));
        AdditionalExportedTypes.Add(typeof(DevExpress.Persistent.BaseImpl.EF.ModelDifference));
        AdditionalExportedTypes.Add(typeof(DevExpress.Persistent.BaseImpl.EF.ModelDifferenceAspect));
    }

    /// <summary>
    /// Receives the version stored in the database and returns the database updater first and the
    /// predefined-reports updater second.
    /// </summary>
    public override IEnumerable<ModuleUpdater> GetModuleUpdaters(IObjectSpace objectSpace, Version versionFromDB)
    {
        ModuleUpdater databaseUpdate = new DatabaseUpdate.Updater(objectSpace, versionFromDB);

        // Uses the static Application, so Setup(XafApplication) must already have run. Each report
        // is registered under the display name the current culture yields at this moment. The
        // Default and DefaultEn layouts for invoices and reminders are bound to Invoice, and those
        // for quotations to Quotation.
        PredefinedReportsUpdater predefinedReportsUpdater = new PredefinedReportsUpdater(Application, objectSpace, versionFromDB);
        predefinedReportsUpdater.AddPredefinedReport<Reports.invoices.Default>(AppStaticConfiguration.ReportInvoiceDefaultDisplayName, typeof(BusinessObjects.Invoice));
        predefinedReportsUpdater.AddPredefinedReport<Reports.invoices.DefaultEn>(AppStaticConfiguration.ReportInvoiceDefaultDisplayNameEn, typeof(BusinessObjects.Invoice));
        predefinedReportsUpdater.AddPredefinedReport<Reports.invoiceReminders.Default>(AppStaticConfiguration.ReportReminderDefaultDisplayName, typeof(BusinessObjects.Invoice));
        predefinedReportsUpdater.AddPredefinedReport<Reports.invoiceReminders.DefaultEn>(AppStaticConfiguration.ReportReminderDefaultDisplayNameEn, typeof(BusinessObjects.Invoice));
        predefinedReportsUpdater.AddPredefinedReport<Reports.quotations.Default>(AppStaticConfiguration.ReportQuotationDefaultDisplayName, typeof(BusinessObjects.Quotation));
        predefinedReportsUpdater.AddPredefinedReport<Reports.quotations.DefaultEn>(AppStaticConfiguration.ReportQuotationDefaultDisplayNameEn, typeof(BusinessObjects.Quotation));

        ModuleUpdater[] moduleUpdaters =
            {
                databaseUpdate,
                predefinedReportsUpdater,
            };
        return moduleUpdaters;
    }

    public override void Setup(XafApplication application)
    {
        base.Setup(application);
        // Manage various aspects of the application UI and behavior at the module level.

        Application = application;

        // Runs after Application has been assigned and logs one app start each time Setup is
        // called, using the analytics service resolved from services.Dependencies.
        services.Dependencies.Get<services.IAnalyticsService>().LogAppStart();
    }

    public override void Setup(ApplicationModulesManager moduleManager)
    {
        base.Setup(moduleManager);

        // Makes state machines use the EF StateMachine class for storage. FindModule finds the
        // module because StateMachineModule is among the required modules added in the
        // constructor.
        moduleManager.Modules.FindModule<StateMachineModule>().StateMachineStorageType = typeof(DevExpress.Persistent.BaseImpl.EF.StateMachine.StateMachine);
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
    }
}
