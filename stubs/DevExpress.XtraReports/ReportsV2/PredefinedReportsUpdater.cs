// Stand-in for DevExpress XAF ReportsV2: stores a ReportDataV2 row for each report class the module registers.
using DevExpress.ExpressApp.Updating;
using DevExpress.Persistent.BaseImpl.EF;
using DevExpress.XtraReports.UI;

namespace DevExpress.ExpressApp.ReportsV2;

public class PredefinedReportsUpdater : ModuleUpdater
{
    private readonly List<(string DisplayName, Type ReportType, Type DataType)> _reports = new();

    public PredefinedReportsUpdater(XafApplication application, IObjectSpace objectSpace, Version currentDBVersion)
        : base(objectSpace, currentDBVersion)
    {
    }

    public void AddPredefinedReport<TReport>(string displayName, Type dataType) where TReport : XtraReport =>
        _reports.Add((displayName, typeof(TReport), dataType));

    /// <summary>Adds a row for each registered report whose display name is not stored yet.</summary>
    public override void UpdateDatabaseAfterUpdateSchema()
    {
        base.UpdateDatabaseAfterUpdateSchema();
        foreach (var (displayName, reportType, dataType) in _reports)
        {
            if (ObjectSpace.FirstOrDefault<ReportDataV2>(r => r.DisplayName == displayName) != null)
                continue;
            var data = ObjectSpace.CreateObject<ReportDataV2>();
            data.DisplayName = displayName;
            data.DataTypeName = dataType.FullName;
            data.PredefinedReportTypeName = reportType.AssemblyQualifiedName;
            data.IsPredefined = true;
        }
    }
}
