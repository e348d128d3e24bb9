// Stand-in for DevExpress Spreadsheet: the workbook and its sheets, kept in a ClosedXML workbook.
using ClosedXML.Excel;
using DevExpress.Office;

namespace DevExpress.Spreadsheet;

public class Workbook : IDisposable
{
    private readonly XLWorkbook _book = new();

    /// <summary>A new workbook has one empty sheet, "Sheet1".</summary>
    public Workbook()
    {
        Worksheets = new WorksheetCollection(_book);
        Worksheets.Add();
    }

    /// <summary>Kept only: ClosedXML measures in points whatever is set here.</summary>
    public DocumentUnit Unit { get; set; } = DocumentUnit.Point;

    public WorksheetCollection Worksheets { get; }

    /// <summary>Nothing to batch: ClosedXML applies each change as it is made.</summary>
    public void BeginUpdate() { }

    public void EndUpdate() { }

    public void Calculate() => _book.RecalculateAllFormulas();

    /// <summary>Writes an .xlsx file.</summary>
    public void SaveDocument(string fileName) => _book.SaveAs(fileName);

    public void Dispose() => _book.Dispose();
}

public class WorksheetCollection
{
    private readonly XLWorkbook _book;

    internal WorksheetCollection(XLWorkbook book) => _book = book;

    /// <summary>0-based.</summary>
    public Worksheet this[int index] => new(_book.Worksheet(index + 1));

    /// <summary>Makes the sheet the one shown and selected when the file is opened.</summary>
    public Worksheet ActiveWorksheet
    {
        set
        {
            foreach (var sheet in _book.Worksheets)
            {
                sheet.TabSelected = sheet == value.Sheet;
            }
            value.Sheet.SetTabActive();
        }
    }

    /// <summary>Adds a sheet at the end, named "SheetN".</summary>
    public Worksheet Add() => new(_book.AddWorksheet());
}
