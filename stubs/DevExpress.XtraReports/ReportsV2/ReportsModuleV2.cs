// Stand-in for DevExpress XAF ReportsV2: the reports module, which hands the application to the report data provider.
namespace DevExpress.ExpressApp.ReportsV2;

public sealed class ReportsModuleV2 : ModuleBase
{
    public override void Setup(XafApplication application)
    {
        base.Setup(application);
        ReportDataProvider.Application = application;
    }
}
