// Stand-in for DevExpress XAF: the DashboardsModule marker (a required module of sollarenModule).
namespace DevExpress.ExpressApp.Dashboards;

public class DashboardsModule : ModuleBase
{
}
