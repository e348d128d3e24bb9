// Stand-in for DevExpress XAF: the Blazor application class the program subclasses.
namespace DevExpress.ExpressApp.Blazor;

public class BlazorApplication : XafApplication
{
}
