/*
 * Backup file kinds returned by IBackupService.GetType, including Unknown.
 */
namespace sollaren.Module.services;

public enum BackupType {
    ZzpFact1,
    ZzpFact2,
    Unknown
}
