/*
 * Non-persistent lite object that wraps one in-memory file and exposes it through IBackupFile.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;

namespace sollaren.Module.BusinessObjects;

[DomainComponent]
public class BackupFile : NonPersistentLiteObject, IBackupFile {
    public virtual NonPersistentFileData File { get; set; }
}
