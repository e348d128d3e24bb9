// Stand-in for DevExpress Spreadsheet: sheets, cells, ranges and their formatting, over ClosedXML.
using System.Drawing;
using ClosedXML.Excel;

namespace DevExpress.Spreadsheet;

public class Worksheet
{
    internal Worksheet(IXLWorksheet sheet)
    {
        Sheet = sheet;
        Cells = new CellCollection(sheet);
        Columns = new ColumnCollection(sheet);
        Range = new RangeProvider(sheet);
    }

    internal IXLWorksheet Sheet { get; }

    public CellCollection Cells { get; }

    public ColumnCollection Columns { get; }

    public RangeProvider Range { get; }

    public string Name
    {
        set => Sheet.Name = value;
    }
}

public class CellCollection
{
    private readonly IXLWorksheet _sheet;

    internal CellCollection(IXLWorksheet sheet) => _sheet = sheet;

    /// <summary>0-based row and column.</summary>
    public Cell this[int row, int column] => new(_sheet.Cell(row + 1, column + 1));
}

public class ColumnCollection
{
    private readonly IXLWorksheet _sheet;

    internal ColumnCollection(IXLWorksheet sheet) => _sheet = sheet;

    /// <summary>Fits the widths of the columns first..last (0-based, inclusive) to their contents.</summary>
    public void AutoFit(int first, int last) => _sheet.Columns(first + 1, last + 1).AdjustToContents();
}

public class RangeProvider
{
    private readonly IXLWorksheet _sheet;

    internal RangeProvider(IXLWorksheet sheet) => _sheet = sheet;

    /// <summary>The cells from column left, row top to column right, row bottom (0-based, inclusive).</summary>
    public CellRange FromLTRB(int left, int top, int right, int bottom) => new(_sheet.Range(top + 1, left + 1, bottom + 1, right + 1));
}

public class Cell
{
    private readonly IXLCell _cell;

    internal Cell(IXLCell cell) => _cell = cell;

    /// <summary>Text, a number or a date; numbers are stored as numbers.</summary>
    public object Value
    {
        set => _cell.Value = XLCellValue.FromObject(value);
    }

    public SpreadsheetFont Font => new(_cell.Style.Font);

    public CellStyle Style => new(_cell.Style);
}

public class CellStyle
{
    private readonly IXLStyle _style;

    internal CellStyle(IXLStyle style) => _style = style;

    /// <summary>An Excel number format, set on this cell only.</summary>
    public string NumberFormat
    {
        set => _style.NumberFormat.Format = value;
    }
}

public class CellRange
{
    private readonly IXLRange _range;

    internal CellRange(IXLRange range) => _range = range;

    public void Merge() => _range.Merge();

    /// <summary>The range's formatting; changes apply at once, so EndUpdateFormatting has nothing left to do.</summary>
    public Formatting BeginUpdateFormatting() => new(_range.Style);

    public void EndUpdateFormatting(Formatting formatting) { }
}

public class Formatting
{
    internal Formatting(IXLStyle style)
    {
        Fill = new Fill(style.Fill);
        Font = new SpreadsheetFont(style.Font);
    }

    public Fill Fill { get; }

    public SpreadsheetFont Font { get; }
}

public class Fill
{
    private readonly IXLFill _fill;

    internal Fill(IXLFill fill) => _fill = fill;

    public Color BackgroundColor
    {
        set => _fill.BackgroundColor = XLColor.FromColor(value);
    }

    public PatternType PatternType
    {
        set => _fill.PatternType = (XLFillPatternValues)value;
    }
}

public class SpreadsheetFont
{
    private readonly IXLFont _font;

    internal SpreadsheetFont(IXLFont font) => _font = font;

    public bool Bold
    {
        set => _font.Bold = value;
    }

    /// <summary>In points.</summary>
    public double Size
    {
        set => _font.FontSize = value;
    }

    /// <summary>Sets bold and italic together: Regular clears both, Bold and Italic set only their own.</summary>
    public SpreadsheetFontStyle FontStyle
    {
        set
        {
            _font.Bold = value == SpreadsheetFontStyle.Bold;
            _font.Italic = value == SpreadsheetFontStyle.Italic;
        }
    }
}

public enum SpreadsheetFontStyle
{
    Regular,
    Bold,
    Italic,
}

/// <summary>Values are ClosedXML's, so they cast straight across.</summary>
public enum PatternType
{
    Solid = XLFillPatternValues.Solid,
}
