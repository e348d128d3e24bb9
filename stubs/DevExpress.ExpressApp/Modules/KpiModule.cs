// Stand-in for DevExpress XAF: the KpiModule marker (a required module of sollarenModule).
namespace DevExpress.ExpressApp.Kpi;

public class KpiModule : ModuleBase
{
    /// <summary>Which ORM's KPI classes the module uses.</summary>
    public static DevExpress.Persistent.Base.UsedExportedTypes UsedExportedTypes { get; set; }
}
