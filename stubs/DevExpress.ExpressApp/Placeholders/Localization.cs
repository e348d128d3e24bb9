// Stand-in for DevExpress: the namespace DevExpress.ExpressApp.Localization, which the project only imports.
namespace DevExpress.ExpressApp.Localization;

internal static class NamespacePlaceholder
{
}
