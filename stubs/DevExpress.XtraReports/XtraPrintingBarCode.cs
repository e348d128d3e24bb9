// Stand-in for DevExpress.XtraPrinting.BarCode: the report files only import this namespace.
namespace DevExpress.XtraPrinting.BarCode;

internal static class NamespacePlaceholder;
