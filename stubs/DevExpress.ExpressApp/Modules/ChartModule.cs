// Stand-in for DevExpress XAF: the ChartModule marker (a required module of sollarenModule).
namespace DevExpress.ExpressApp.Chart;

public class ChartModule : ModuleBase
{
}
