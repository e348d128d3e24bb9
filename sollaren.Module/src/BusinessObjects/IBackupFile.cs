/*
 * Contract for objects that carry a settable, non-persistent file.
 */
using DevExpress.Persistent.Base;

namespace sollaren.Module.BusinessObjects;

public interface IBackupFile
{
    NonPersistentFileData File { get; set; }
}
