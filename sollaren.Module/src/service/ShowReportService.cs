/*
 * Opens a print preview of a stored report for a single record. The report is found by its display
 * name, turned into a container handle from the report storage, and previewed through the frame's
 * ReportServiceController with a filter on that record's ID.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.Persistent.BaseImpl.EF;
using System;

namespace sollaren.Module.service
{
    public class ShowReportService : services.IShowReportService
    {
        public void ShowReport(Frame frame, string reportName, Guid id)
        {
            var reportData = GetReportData(reportName);
            ShowReport(frame, reportData, id);
        }

        public void ShowReport(Frame frame, DevExpress.ExpressApp.ReportsV2.IReportDataV2 reportData, Guid id)
        {
            var reportContainerHandle = DevExpress.ExpressApp.ReportsV2.ReportDataProvider.ReportsStorage.GetReportContainerHandle(reportData);

            var reportServiceController = frame.GetController<ReportServiceController>();
            // If the frame has no ReportServiceController, nothing is shown and no error is
            // raised.
            reportServiceController?.ShowPreview(reportContainerHandle, DevExpress.Data.Filtering.CriteriaOperator.Parse("ID = ?", id));
        }

        public ReportDataV2 GetReportData(string reportDisplayName)
        {
            var objectSpace = DevExpress.ExpressApp.ReportsV2.ReportDataProvider.ReportObjectSpaceProvider.CreateObjectSpace(typeof(ReportDataV2));
            // Compares display names exactly, so names taken from AppStaticConfiguration match
            // only under the culture the reports were registered with. Returns null when nothing
            // matches and the first match when several do.
            return objectSpace.FirstOrDefault<ReportDataV2>(data => data.DisplayName == reportDisplayName);
        }
    }
}
