// Stand-in for DevExpress Office: the measuring unit of a document.
namespace DevExpress.Office;

public enum DocumentUnit
{
    Point,
}
