// Stand-in for DevExpress.Persistent.Base.ReportsV2: the data source component that names a report's object type.
using System.ComponentModel;

namespace DevExpress.Persistent.Base.ReportsV2;

/// <summary>Names the business object type (full name) whose objects feed a report.</summary>
public class CollectionDataSource : Component, ISupportInitialize
{
    public string Name { get; set; }
    public string ObjectTypeName { get; set; }
    /// <summary>0 means all records.</summary>
    public int TopReturnedRecords { get; set; }

    public void BeginInit() { }
    public void EndInit() { }
}
