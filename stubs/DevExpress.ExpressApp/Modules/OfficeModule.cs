// Stand-in for DevExpress XAF: the OfficeModule marker (a required module of sollarenModule).
namespace DevExpress.ExpressApp.Office;

public class OfficeModule : ModuleBase
{
}
