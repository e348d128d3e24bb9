// Stand-in for DevExpress XAF: the audit trail tables (an audit record and the objects it refers to).
using System.Collections.ObjectModel;
using DevExpress.Persistent.BaseImpl.EF;

namespace DevExpress.Persistent.BaseImpl.EFCore.AuditTrail;

/// <summary>
/// Holds only the four links; the DevExpress class also records the operation type and change time.
/// </summary>
public class AuditDataItemPersistent : BaseObject
{
    public virtual AuditEFCoreWeakReference? AuditedObject { get; set; }
    public virtual AuditEFCoreWeakReference? OldObject { get; set; }
    public virtual AuditEFCoreWeakReference? NewObject { get; set; }
    public virtual AuditEFCoreWeakReference? UserObject { get; set; }
}

public class AuditEFCoreWeakReference : BaseObject
{
    public virtual ObservableCollection<AuditDataItemPersistent> AuditItems { get; set; } = new();
    public virtual ObservableCollection<AuditDataItemPersistent> OldItems { get; set; } = new();
    public virtual ObservableCollection<AuditDataItemPersistent> NewItems { get; set; } = new();
    public virtual ObservableCollection<AuditDataItemPersistent> UserItems { get; set; } = new();
}
