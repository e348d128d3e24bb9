// Stand-in for DevExpress XAF ReportsV2: the controller that shows a report preview.
using DevExpress.Data.Filtering;

namespace DevExpress.ExpressApp.ReportsV2;

public class ReportServiceController : ViewController
{
    /// <summary>
    /// Renders the handle's report for the objects of its data type that fit the criteria into a PDF in the
    /// data folder ("{report folder}.{report class}-{criteria value}.pdf") and shows its path as a message.
    /// </summary>
    public void ShowPreview(string handle, CriteriaOperator criteria)
    {
        var report = ReportDataProvider.ReportsStorage.CreateReport(handle);
        var dataType = ReportDataProvider.ReportsStorage.GetDataType(handle);
        using var objectSpace = ReportDataProvider.ReportObjectSpaceProvider.CreateObjectSpace(dataType);
        var objects = ObjectView.GetObjects(objectSpace, dataType);
        report.DataSource = objects.Cast<object>().Where(criteria.Fit).ToList();
        var name = string.Join('.', report.GetType().FullName.Split('.')[^2..]);
        var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "sollaren", $"{name}-{criteria.Value}.pdf");
        using (var stream = File.Create(path))
            report.ExportToPdf(stream);
        Application.ShowViewStrategy.ShowMessage(new MessageOptions { Type = InformationType.Info, Message = $"PDF: {path}" });
    }
}
