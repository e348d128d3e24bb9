// Stand-in for DevExpress: the namespace DevExpress.Persistent.BaseImpl, which the project only imports.
namespace DevExpress.Persistent.BaseImpl;

internal static class NamespacePlaceholder
{
}
