// Stand-in for DevExpress XAF: the PivotChartModuleBase marker (a required module of sollarenModule).
namespace DevExpress.ExpressApp.PivotChart;

public class PivotChartModuleBase : ModuleBase
{
}
