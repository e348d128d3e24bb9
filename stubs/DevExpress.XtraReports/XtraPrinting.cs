// Stand-in for DevExpress.XtraPrinting: padding and the layout enums that report controls set.
namespace DevExpress.XtraPrinting;

/// <summary>Inner spacing of a control, in pixels at <see cref="Dpi"/>.</summary>
public readonly record struct PaddingInfo(int Left, int Right, int Top, int Bottom, float Dpi);

public enum TextAlignment
{
    TopLeft,
    TopRight,
    MiddleLeft,
    MiddleCenter,
    MiddleRight,
}

[Flags]
public enum BorderSide
{
    None = 0,
}

public enum ImageAlignment
{
    TopLeft,
}

public enum ImageSizeMode
{
    ZoomImage,
}
