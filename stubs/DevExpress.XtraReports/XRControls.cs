// Stand-in for DevExpress XtraReports: the report controls, styles and bindings that the report designer code sets.
using System.ComponentModel;
using System.Drawing;
using DevExpress.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI;

/// <summary>
/// A report element. Positions and sizes are in report units (<see cref="Dpi"/> units per inch),
/// relative to the parent. Unset <see cref="Font"/>, <see cref="ForeColor"/> and <see cref="BackColor"/>
/// (null / <see cref="Color.Empty"/>) come from the style named <see cref="StyleName"/> or the parent.
/// </summary>
public abstract class XRControl : Component
{
    public string Name { get; set; }
    public float Dpi { get; set; }
    public PointFloat LocationFloat { get; set; }
    public SizeF SizeF { get; set; }
    public PaddingInfo Padding { get; set; }
    public DXFont Font { get; set; }
    public Color ForeColor { get; set; }
    public Color BackColor { get; set; }
    public TextAlignment TextAlignment { get; set; }
    public bool CanShrink { get; set; }
    public string StyleName { get; set; }
    public StylePriority StylePriority { get; } = new();
    public List<ExpressionBinding> ExpressionBindings { get; } = [];
    /// <summary>Child controls (bands and panels hold them).</summary>
    public List<XRControl> Controls { get; } = [];
}

public class XRLabel : XRControl
{
    public string Text { get; set; }
    /// <summary>Composite format applied to the value, e.g. "{0:c2}".</summary>
    public string TextFormatString { get; set; }
    public bool Multiline { get; set; }
    public bool AutoWidth { get; set; }
    public bool WordWrap { get; set; } = true;
}

public class XRLine : XRControl;

public class XRPanel : XRControl;

public class XRPictureBox : XRControl
{
    public ImageAlignment ImageAlignment { get; set; }
    public ImageSizeMode Sizing { get; set; }
}

/// <summary>Whether a control's own value wins (false) over its style's (true, the default).</summary>
public class StylePriority
{
    public bool UseFont { get; set; } = true;
    public bool UseForeColor { get; set; } = true;
    public bool UseBackColor { get; set; } = true;
    public bool UseTextAlignment { get; set; } = true;
}

/// <summary>A named style; unset values (null / <see cref="Color.Empty"/>) leave the control's own.</summary>
public class XRControlStyle
{
    public string Name { get; set; }
    public DXFont Font { get; set; }
    public Color ForeColor { get; set; }
    public Color BackColor { get; set; }
    public Color BorderColor { get; set; }
    public BorderSide Borders { get; set; }
    public float BorderWidth { get; set; }
    public PaddingInfo? Padding { get; set; }
}

/// <summary>Sets <see cref="PropertyName"/> ("Text", "Visible", "ImageSource") from <see cref="Expression"/> at <see cref="EventName"/>.</summary>
public record ExpressionBinding(string EventName, string PropertyName, string Expression);

public class CalculatedField
{
    public string Name { get; set; }
    public string DisplayName { get; set; }
    public string Expression { get; set; }
}
