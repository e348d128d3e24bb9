// Stand-in for DevExpress XAF: the SchedulerModuleBase marker (a required module of sollarenModule).
namespace DevExpress.ExpressApp.Scheduler;

public class SchedulerModuleBase : ModuleBase
{
}
