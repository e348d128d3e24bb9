/*
 * The XAF Blazor application type that Program builds and sets up; it adds no members.
 */
using DevExpress.ExpressApp.Blazor;

namespace sollaren.Blazor.Server;

public class sollarenBlazorApplication : BlazorApplication
{
}
