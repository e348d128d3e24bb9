// Stand-in for DevExpress: the namespace DevExpress.Utils.Internal, which the project only imports.
namespace DevExpress.Utils.Internal;

internal static class NamespacePlaceholder
{
}
