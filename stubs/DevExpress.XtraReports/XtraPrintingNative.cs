// Stand-in for DevExpress.XtraPrinting.Native: the report files only import this namespace.
namespace DevExpress.XtraPrinting.Native;

internal static class NamespacePlaceholder;
