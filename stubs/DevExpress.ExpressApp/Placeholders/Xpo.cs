// Stand-in for DevExpress: the namespace DevExpress.Xpo, which the project only imports.
namespace DevExpress.Xpo;

internal static class NamespacePlaceholder
{
}
