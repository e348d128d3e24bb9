// Stand-in for DevExpress.Utils: the control location value of the report designer code.
namespace DevExpress.Utils;

public readonly record struct PointFloat(float X, float Y);
