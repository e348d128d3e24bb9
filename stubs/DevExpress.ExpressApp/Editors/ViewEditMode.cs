// Stand-in for DevExpress XAF: whether a detail view shows its object read-only or editable.
namespace DevExpress.ExpressApp.Editors;

public enum ViewEditMode
{
    Edit,
}
