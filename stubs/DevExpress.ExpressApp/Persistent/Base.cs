// Stand-in for DevExpress XAF: DevExpress.Persistent.Base (file data contract, class attributes, categories).
namespace DevExpress.Persistent.Base;

public interface IFileData
{
    string FileName { get; set; }
    int Size { get; }
    void LoadFromStream(string fileName, Stream stream);
    void SaveToStream(Stream stream);
}

/// <summary>Puts the class in the navigation under the given group.</summary>
[AttributeUsage(AttributeTargets.Class)]
public class NavigationItemAttribute : Attribute
{
    public NavigationItemAttribute(string groupName) => GroupName = groupName;

    public string GroupName { get; }
}

/// <summary>Names the objects offered for a reference property, e.g. "DataTypeName = 'Ns.Invoice'"; nothing reads it here.</summary>
[AttributeUsage(AttributeTargets.Property)]
public class DataSourceCriteriaAttribute : Attribute
{
    public DataSourceCriteriaAttribute(string dataSourceCriteria)
    {
    }
}

/// <summary>Marks the class as a file attachment whose file is in the named property; nothing reads it here.</summary>
[AttributeUsage(AttributeTargets.Class)]
public class FileAttachmentAttribute : Attribute
{
    public FileAttachmentAttribute(string fileDataPropertyName)
    {
    }
}

public enum PredefinedCategory
{
    Edit,
    Export,
    ObjectsCreation,
    PrintAndExport,
    RecordEdit,
    Tools,
    View,
}

public enum UsedExportedTypes
{
    EF,
}
