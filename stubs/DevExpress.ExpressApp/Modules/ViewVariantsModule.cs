// Stand-in for DevExpress XAF: the ViewVariantsModule marker (a required module of sollarenModule).
namespace DevExpress.ExpressApp.ViewVariantsModule;

public class ViewVariantsModule : ModuleBase
{
}
