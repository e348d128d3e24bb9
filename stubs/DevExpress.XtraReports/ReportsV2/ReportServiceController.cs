// Stand-in for DevExpress XAF ReportsV2: the controller that shows a report preview.
using DevExpress.Data.Filtering;
using DevExpress.XtraReports.UI;

namespace DevExpress.ExpressApp.ReportsV2;

/// <summary>A preview asked for: the report created from the handle, for the objects that fit the criteria.</summary>
public record ReportPreview(string Handle, CriteriaOperator Criteria, XtraReport Report);

public class ReportServiceController : ViewController
{
    public ReportPreview LastPreview { get; private set; }

    public void ShowPreview(string handle, CriteriaOperator criteria) =>
        LastPreview = new ReportPreview(handle, criteria, ReportDataProvider.ReportsStorage.CreateReport(handle));
}
