/*
 * Contract to show a report for one object id in a frame, chosen by report data or by name, and to
 * find report data by display name.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.Persistent.BaseImpl.EF;

namespace sollaren.Module.services;

public interface IShowReportService {
    void ShowReport(Frame frame, IReportDataV2 reportDataV2, Guid oid);
    void ShowReport(Frame frame, string reportName, Guid oid);
    ReportDataV2 GetReportData(string reportDisplayName);
}
