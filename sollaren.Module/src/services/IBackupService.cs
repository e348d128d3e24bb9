/*
 * Backs up to and restores from a named file, and classifies files by BackupType.
 */
namespace sollaren.Module.services;

public interface IBackupService
{
    BackupResult Backup(string toFilename);
    void Restore(string fromFilename);
    BackupType GetType(string filename);
}
