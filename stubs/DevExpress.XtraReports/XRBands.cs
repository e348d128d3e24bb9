// Stand-in for DevExpress XtraReports: the report and its band tree as the report designer code builds it.
using System.Collections;
using System.ComponentModel;
using DevExpress.Drawing;
using DevExpress.Drawing.Printing;

namespace DevExpress.XtraReports.UI;

public enum PageBreak
{
    None,
    BeforeBand,
}

public enum ReportUnit
{
    TenthsOfAMillimeter,
}

/// <summary>A horizontal strip of the page; its controls are in <see cref="XRControl.Controls"/>.</summary>
public abstract class Band : XRControl
{
    public float HeightF { get; set; }
    public PageBreak PageBreak { get; set; }
}

public class DetailBand : Band;

public class TopMarginBand : Band;

public class BottomMarginBand : Band;

public class PageFooterBand : Band;

public class ReportHeaderBand : Band;

public class ReportFooterBand : Band;

/// <summary>Bands printed over a data source: the report itself, or a nested detail report.</summary>
public abstract class XtraReportBase : Band
{
    public List<Band> Bands { get; } = [];
    public object DataSource { get; set; }
}

/// <summary>Prints its bands once over the collection <see cref="DataMember"/> of the current record; lower levels print first.</summary>
public class DetailReportBand : XtraReportBase
{
    public string DataMember { get; set; }
    public int Level { get; set; }
}

public class XtraReport : XtraReportBase, ISupportInitialize
{
    public List<CalculatedField> CalculatedFields { get; } = [];
    public List<IComponent> ComponentStorage { get; } = [];
    public List<XRControlStyle> StyleSheet { get; } = [];
    public DXMargins Margins { get; set; }
    public int PageWidth { get; set; }
    public int PageHeight { get; set; }
    public DXPaperKind PaperKind { get; set; }
    public ReportUnit ReportUnit { get; set; }
    public float SnapGridSize { get; set; }
    public string Version { get; set; }

    public void BeginInit() { }
    public void EndInit() { }

    /// <summary>Writes the report as PDF for the objects of <see cref="XtraReportBase.DataSource"/> when it is a
    /// collection (a report preview sets it to the records); for no records otherwise.</summary>
    public void ExportToPdf(Stream stream) => ReportPdfWriter.Write(this, DataSource as IEnumerable ?? Array.Empty<object>(), stream);
}
