/*
 * Non-persistent lite object carrying a single in-memory file in its File property.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;

namespace sollaren.Module.BusinessObjects;

[DomainComponent]
public class ExpenseFileForAi : NonPersistentLiteObject {
    public virtual NonPersistentFileData File { get; set; }
}
