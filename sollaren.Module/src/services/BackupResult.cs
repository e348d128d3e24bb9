/*
 * Holds the size of a backup as a public long field.
 */
namespace sollaren.Module.services;

public class BackupResult
{
    public long FileSize;
}
