// Stand-in for DevExpress XAF: the TreeListEditorsModuleBase marker (a required module of sollarenModule).
namespace DevExpress.ExpressApp.TreeListEditors;

public class TreeListEditorsModuleBase : ModuleBase
{
}
