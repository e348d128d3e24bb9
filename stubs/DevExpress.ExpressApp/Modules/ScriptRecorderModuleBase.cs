// Stand-in for DevExpress XAF: the ScriptRecorderModuleBase marker (a required module of sollarenModule).
namespace DevExpress.ExpressApp.ScriptRecorder;

public class ScriptRecorderModuleBase : ModuleBase
{
}
