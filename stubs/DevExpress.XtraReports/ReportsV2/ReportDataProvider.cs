// Stand-in for DevExpress XAF ReportsV2: the report storage handles and the object spaces reports read from.
using DevExpress.XtraReports.UI;

namespace DevExpress.ExpressApp.ReportsV2;

public static class ReportDataProvider
{
    /// <summary>Set by <see cref="ReportsModuleV2.Setup(XafApplication)"/>.</summary>
    public static XafApplication Application { get; internal set; }

    /// <summary>A handle is "{data type full name}|{report class assembly-qualified name}".</summary>
    public static class ReportsStorage
    {
        public static string GetReportContainerHandle(IReportDataV2 reportData) =>
            $"{reportData.DataTypeName}|{reportData.PredefinedReportTypeName}";

        /// <summary>A new instance of the handle's report class.</summary>
        public static XtraReport CreateReport(string handle) =>
            (XtraReport)Activator.CreateInstance(Type.GetType(handle.Split('|')[1], true));

        /// <summary>The handle's data type, looked up in the loaded assemblies.</summary>
        public static Type GetDataType(string handle)
        {
            var name = handle.Split('|')[0];
            return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
        }
    }

    public static class ReportObjectSpaceProvider
    {
        public static IObjectSpace CreateObjectSpace(Type objectType) => Application.CreateObjectSpace(objectType);
    }
}
