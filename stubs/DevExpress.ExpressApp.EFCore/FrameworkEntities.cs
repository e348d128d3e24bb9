// Stand-in for DevExpress XAF: the persistent framework classes of DevExpress.Persistent.BaseImpl.EF.
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.Persistent.Base;

namespace DevExpress.Persistent.BaseImpl.EF;

public class FileData : BaseObject, IFileData
{
    public virtual string FileName { get; set; } = string.Empty;
    public virtual byte[]? Content { get; set; }
    public virtual int Size { get; set; }

    public void LoadFromStream(string fileName, Stream stream)
    {
        using var buffer = new MemoryStream();
        stream.CopyTo(buffer);
        FileName = fileName;
        Content = buffer.ToArray();
        Size = Content.Length;
    }

    public void SaveToStream(Stream stream)
    {
        if (Content != null)
            stream.Write(Content, 0, Content.Length);
        stream.Flush();
    }

    public override string ToString() => FileName;
}

/// <summary>A stored report: its layout and the data type it shows.</summary>
public class ReportDataV2 : BaseObject, IReportDataV2
{
    public virtual string? DisplayName { get; set; }
    /// <summary>Full name of the report's data type.</summary>
    public virtual string? DataTypeName { get; set; }
    /// <summary>Saved layout; empty for a predefined report, which is built from its class.</summary>
    public virtual byte[]? Content { get; set; }
    public virtual bool IsPredefined { get; set; }
    /// <summary>Assembly-qualified name of the report class of a predefined report.</summary>
    public virtual string? PredefinedReportTypeName { get; set; }

    public override string ToString() => DisplayName;
}

/// <summary>An image stored in the database (the company logo).</summary>
public class MediaDataObject : BaseObject
{
    public virtual byte[]? MediaData { get; set; }
}

public class FileAttachment : BaseObject { }
public class Event : BaseObject { }
public class Analysis : BaseObject { }
public class Resource : BaseObject { }
public class HCategory : BaseObject { }
public class DashboardData : BaseObject { }
public class ModelDifference : BaseObject { }
public class ModelDifferenceAspect : BaseObject { }
