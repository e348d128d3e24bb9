// Stand-in for DevExpress.Drawing: the font and margin values that the report designer code sets.
namespace DevExpress.Drawing;

[Flags]
public enum DXFontStyle
{
    Regular = 0,
    Bold = 1,
}

public enum DXGraphicsUnit
{
    Point,
}

public record DXFontAdditionalProperty(string Name, object Value);

public class DXFont
{
    public DXFont(string name, float size, DXFontStyle style = DXFontStyle.Regular, DXGraphicsUnit unit = DXGraphicsUnit.Point,
        DXFontAdditionalProperty[] additionalProperties = null)
    {
        Name = name;
        Size = size;
        Style = style;
    }

    public string Name { get; }
    public float Size { get; }
    public DXFontStyle Style { get; }
}

/// <summary>Page margins in report units.</summary>
public record DXMargins(float Left, float Right, float Top, float Bottom);
