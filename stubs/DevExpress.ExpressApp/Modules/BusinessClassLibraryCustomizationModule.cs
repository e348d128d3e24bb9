// Stand-in for DevExpress XAF: the BusinessClassLibraryCustomizationModule marker (a required module of sollarenModule).
namespace DevExpress.ExpressApp.Objects;

public class BusinessClassLibraryCustomizationModule : ModuleBase
{
}
