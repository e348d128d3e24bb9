// Stand-in for DevExpress XtraReports: the PDF export, a plain rendering of the bands through PdfSharpCore.
using System.Collections;
using System.Globalization;
using DevExpress.Drawing;
using DevExpress.Persistent.BaseImpl.EF;
using PdfSharpCore.Drawing;
using PdfSharpCore.Fonts;
using PdfSharpCore.Pdf;

namespace DevExpress.XtraReports.UI;

/// <summary>
/// Prints the report for its records on pages of the report's size: the report header, per record the
/// detail band and then each detail report band (by Level) once per row of its DataMember, the report
/// footer; the page footer at the foot of each page; a BeforeBand band starts a new page unless at its
/// top. Labels show their text or Text binding (formatted with TextFormatString in the current culture;
/// null shows nothing) and grow downwards for more lines; a Visible binding that gives false hides a
/// control. Headers and footers of a detail report are evaluated against the parent record, with Sum
/// over the detail report's rows (in a detail band Sum also takes all rows of its level). Lines are
/// drawn, pictures from a media data ImageSource binding. Fonts are plain: size and bold; no colours or
/// borders.
/// </summary>
internal class ReportPdfWriter
{
    static ReportPdfWriter() => GlobalFontSettings.FontResolver = new DejaVuFontResolver();

    readonly XtraReport _report;
    readonly PdfDocument _document = new();
    /// <summary>Points per report unit.</summary>
    readonly double _scale;
    XGraphics _graphics;
    double _y;
    object _pageRecord;

    ReportPdfWriter(XtraReport report)
    {
        _report = report;
        _scale = 72.0 / report.Dpi;
    }

    public static void Write(XtraReport report, IEnumerable records, Stream stream)
    {
        var writer = new ReportPdfWriter(report);
        writer.NewPage();
        writer.PrintLevel(report, records.Cast<object>().ToList(), null);
        writer.EndPage();
        writer._document.Save(stream, false);
    }

    Band PageFooter => _report.Bands.OfType<PageFooterBand>().FirstOrDefault();

    double PageTop => _report.Margins.Top * _scale;

    double PageBottom => (_report.PageHeight - _report.Margins.Bottom - (PageFooter?.HeightF ?? 0)) * _scale;

    void NewPage()
    {
        var page = _document.AddPage();
        page.Width = XUnit.FromPoint(_report.PageWidth * _scale);
        page.Height = XUnit.FromPoint(_report.PageHeight * _scale);
        _graphics = XGraphics.FromPdfPage(page);
        _y = PageTop;
    }

    void EndPage()
    {
        _y = PageBottom;
        Print(PageFooter, _pageRecord, null, false);
        _graphics.Dispose();
    }

    void PrintLevel(XtraReportBase level, List<object> records, object parent)
    {
        Print(level.Bands.OfType<ReportHeaderBand>().FirstOrDefault(), parent ?? records.FirstOrDefault(), records);
        foreach (var record in records)
        {
            if (parent == null)
                _pageRecord = record;
            Print(level.Bands.OfType<DetailBand>().FirstOrDefault(), record, records);
            foreach (var detail in level.Bands.OfType<DetailReportBand>().OrderBy(b => b.Level))
                PrintLevel(detail, (ReportExpression.Member(record, detail.DataMember) as IEnumerable)?.Cast<object>().ToList() ?? [], record);
        }
        Print(level.Bands.OfType<ReportFooterBand>().FirstOrDefault(), parent ?? records.LastOrDefault(), records);
    }

    void Print(Band band, object record, IEnumerable rows, bool mayBreak = true)
    {
        if (band == null)
            return;
        if (mayBreak && (_y + band.HeightF * _scale > PageBottom || band.PageBreak == PageBreak.BeforeBand && _y > PageTop))
        {
            EndPage();
            NewPage();
        }
        var font = FontOf(band, _report.Font);
        var left = _report.Margins.Left * _scale;
        _y = Math.Max(_y + band.HeightF * _scale, DrawAll(band.Controls, left, _y, record, rows, font));
    }

    /// <summary>Draws the control and its children; returns its bottom.</summary>
    double Draw(XRControl control, double left, double top, object record, IEnumerable rows, DXFont inherited)
    {
        object Bound(string property) => control.ExpressionBindings.Where(b => b.PropertyName == property)
            .Select(b => ReportExpression.Evaluate(b.Expression, record, rows)).FirstOrDefault();
        if (Bound("Visible") is false)
            return top;
        var (x, y) = (left + control.LocationFloat.X * _scale, top + control.LocationFloat.Y * _scale);
        var (width, height) = (control.SizeF.Width * _scale, control.SizeF.Height * _scale);
        var font = FontOf(control, inherited);
        switch (control)
        {
            case XRLabel label:
                var text = label.ExpressionBindings.Any(b => b.PropertyName == "Text") ? Format(Bound("Text"), label.TextFormatString) : label.Text;
                return Math.Max(y + height, DrawText(label, text ?? "", font, x, y, width, height));
            case XRLine:
                _graphics.DrawLine(XPens.Black, x, y + height / 2, x + width, y + height / 2);
                break;
            case XRPictureBox when Bound("ImageSource") is MediaDataObject { MediaData: { Length: > 0 } bytes }:
                var picture = XImage.FromStream(() => new MemoryStream(bytes));
                var zoom = Math.Min(width / picture.PointWidth, height / picture.PointHeight);
                _graphics.DrawImage(picture, x, y, picture.PointWidth * zoom, picture.PointHeight * zoom);
                break;
        }
        return Math.Max(y + height, DrawAll(control.Controls, x, y, record, rows, font));
    }

    /// <summary>Draws the controls from the top down; a control that grew pushes down those that start
    /// below it and overlap it sideways. Returns the lowest bottom.</summary>
    double DrawAll(List<XRControl> controls, double left, double top, object record, IEnumerable rows, DXFont font)
    {
        var grown = new List<(XRControl Control, double Growth)>();
        var bottom = top;
        foreach (var control in controls.OrderBy(c => c.LocationFloat.Y))
        {
            var (x, y) = (control.LocationFloat.X, control.LocationFloat.Y);
            var shift = grown.Where(g => g.Control.LocationFloat.Y + g.Control.SizeF.Height <= y
                    && g.Control.LocationFloat.X < x + control.SizeF.Width && x < g.Control.LocationFloat.X + g.Control.SizeF.Width)
                .Select(g => g.Growth).DefaultIfEmpty(0).Max();
            var end = Draw(control, left, top + shift, record, rows, font);
            grown.Add((control, Math.Max(0, end - top - (y + control.SizeF.Height) * _scale)));
            bottom = Math.Max(bottom, end);
        }
        return bottom;
    }

    static string Format(object value, string format) =>
        value == null ? "" : string.IsNullOrEmpty(format) ? Convert.ToString(value, CultureInfo.CurrentCulture) : string.Format(CultureInfo.CurrentCulture, format, value);

    /// <summary>The style's font when the style has one and wins, else the control's own, else the parent's.</summary>
    DXFont FontOf(XRControl control, DXFont inherited)
    {
        var style = _report.StyleSheet.FirstOrDefault(s => s.Name == control.StyleName)?.Font;
        return control.StylePriority.UseFont || control.Font == null ? style ?? control.Font ?? inherited : control.Font;
    }

    /// <summary>Draws the text's lines (wrapped at the width unless WordWrap is off) from the top; returns their bottom.</summary>
    double DrawText(XRLabel label, string text, DXFont dxFont, double x, double y, double width, double height)
    {
        double Pad(int value) => label.Padding.Dpi > 0 ? value * 72.0 / label.Padding.Dpi : 0;
        var font = new XFont(dxFont.Name, dxFont.Size, dxFont.Style.HasFlag(DXFontStyle.Bold) ? XFontStyle.Bold : XFontStyle.Regular,
            new XPdfFontOptions(PdfFontEncoding.Unicode));
        var inner = width - Pad(label.Padding.Left) - Pad(label.Padding.Right);
        var lines = text.Replace("\r", "").Split('\n').SelectMany(line => label.WordWrap ? Wrap(line, font, inner) : [line]).ToList();
        var lineHeight = font.GetHeight();
        var textHeight = lines.Count * lineHeight + Pad(label.Padding.Top) + Pad(label.Padding.Bottom);
        var alignment = label.TextAlignment.ToString();
        var format = new XStringFormat
        {
            Alignment = alignment.EndsWith("Right") ? XStringAlignment.Far : alignment.EndsWith("Center") ? XStringAlignment.Center : XStringAlignment.Near,
            LineAlignment = XLineAlignment.Near,
        };
        var lineY = y + Pad(label.Padding.Top) + (alignment.StartsWith("Middle") && textHeight < height ? (height - textHeight) / 2 : 0);
        foreach (var line in lines)
        {
            if (line != "")
                _graphics.DrawString(line, font, XBrushes.Black, new XRect(x + Pad(label.Padding.Left), lineY, inner, lineHeight), format);
            lineY += lineHeight;
        }
        return y + textHeight;
    }

    IEnumerable<string> Wrap(string line, XFont font, double width)
    {
        var current = "";
        foreach (var word in line.Split(' '))
        {
            var candidate = current == "" ? word : current + " " + word;
            if (current != "" && _graphics.MeasureString(candidate, font).Width > width)
            {
                yield return current;
                candidate = word;
            }
            current = candidate;
        }
        yield return current;
    }

    /// <summary>Every family is DejaVu Sans (bold for bold), from Debian's fonts-dejavu-core.</summary>
    class DejaVuFontResolver : IFontResolver
    {
        public string DefaultFontName => "DejaVu Sans";

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic) => new(isBold ? "DejaVuSans-Bold" : "DejaVuSans");

        public byte[] GetFont(string faceName) => File.ReadAllBytes($"/usr/share/fonts/truetype/dejavu/{faceName}.ttf");
    }
}
