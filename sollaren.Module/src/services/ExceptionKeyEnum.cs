/*
 * Keys passed to IAnalyticsService.LogException, such as DbContext for failed saves.
 */
namespace sollaren.Module.services {

    public enum ExceptionKeyEnum {
        BackupSave,

        BackupRestore,

        ConvertOldZzpFactData,

        GetCredentials,

        Common,

        ElectronBootstrapAsync,

        DbContext,

        RegisterOrLoginFailed
    }
}
