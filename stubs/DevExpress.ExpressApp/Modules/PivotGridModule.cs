// Stand-in for DevExpress XAF: the PivotGridModule marker (a required module of sollarenModule).
namespace DevExpress.ExpressApp.PivotGrid;

public class PivotGridModule : ModuleBase
{
}
