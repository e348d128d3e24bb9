// Stand-in for DevExpress XAF ReportsV2: what a stored report gives the report module.
namespace DevExpress.ExpressApp.ReportsV2;

public interface IReportDataV2
{
    /// <summary>Full name of the data type the report shows.</summary>
    string? DataTypeName { get; }
    /// <summary>Assembly-qualified name of the report class of a predefined report.</summary>
    string? PredefinedReportTypeName { get; }
}
