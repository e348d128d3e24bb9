// Stand-in for DevExpress.Drawing.Printing: the paper kind a report names.
namespace DevExpress.Drawing.Printing;

public enum DXPaperKind
{
    A4,
}
