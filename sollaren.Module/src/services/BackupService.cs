/*
 * Backs up and restores the app's SQLite database by copying it whole with SQLite's online backup,
 * between the configured connection string and a file path. Backup copies the live database into
 * the named file and reports that file's size. Restore chooses a path by file extension: a .db
 * file is copied back over the live database, and an .sfb file goes to the older-format converter.
 * Both directions share CopyTo, so source and destination swap roles only through the connection
 * strings passed in.
 */
using System.Data.Common;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Configuration;

namespace sollaren.Module.services;

/// <summary>
/// Copies the SQLite database to and from backup files, and converts the older .sfb format.
/// </summary>
public class BackupService : IBackupService
{
    private readonly IConfiguration _configuration;
    private readonly OldDbCopier _oldDbCopier;

    public BackupService(IConfiguration configuration, OldDbCopier oldDbConverter)
    {
        _configuration = configuration;
        _oldDbCopier = oldDbConverter;
    }

    public BackupResult Backup(string toFilename)
    {
        var sourceConnectionString = _configuration.GetConnectionString("ConnectionString");
        // Opening a path that does not exist creates an empty database there, which the copy then
        // fills.
        var destinationConnectionString = new SqliteConnectionStringBuilder { DataSource = toFilename }.ToString();

        CopyTo(sourceConnectionString, destinationConnectionString);
        // The length is read after CopyTo has disposed both connections, so it measures the
        // finished copy.
        var fileinfo = new FileInfo(toFilename);

        return new BackupResult()
        {
            FileSize = fileinfo.Length
        };
    }

    /// <summary>
    /// The check is case-sensitive, so ".DB" is reported as Unknown.
    /// </summary>
    public BackupType GetType(string filename)
    {
        if (Path.GetExtension(filename) == ".db")
        {
            return BackupType.ZzpFact2;
        }

        if (Path.GetExtension(filename) == ".sfb")
        {
            return BackupType.ZzpFact1;
        }

        return BackupType.Unknown;
    }

    public void Restore(string fromFilename)
    {
        // Any extension other than .db or .sfb throws before the live database is touched.
        var backupType = GetType(fromFilename);

        if (backupType == BackupType.ZzpFact2)
        {
            RestoreCurrent(fromFilename);
        }
        else if (backupType == BackupType.ZzpFact1)
        {
            RestoreDorvoVik1(fromFilename);
        }
        else
        {
            throw new Exception("Unknown file type");
        }
    }

    public void RestoreDorvoVik1(string fromFilename)
    {
        _oldDbCopier.Convert(fromFilename);
    }

    public void RestoreCurrent(string fromFilename)
    {
        try
        {
            var destinationConnectionString = _configuration.GetConnectionString("ConnectionString");
            var sourceConnectionString = new SqliteConnectionStringBuilder { DataSource = fromFilename }.ToString();

            // The backup file's contents overwrite the live database, so open connections see the
            // replaced data.
            CopyTo(sourceConnectionString, destinationConnectionString);
        }
        catch (Exception e)
        {
            // The caller gets one wrapper exception for any failure, with the cause kept as
            // InnerException.
            throw new Exception("Error restoring backup", e);
        }
    }


    private void CopyTo(string sourceConnectionString, string destinationConnectionString)
    {
        using (var sourceDb = new SqliteConnection(sourceConnectionString))
        using (var destinationDb = new SqliteConnection(destinationConnectionString))
        {
            // BackupDatabase needs both connections open, so the source and destination must each
            // be opened first.
            sourceDb.Open();
            destinationDb.Open();
            // SQLite's online backup API replaces the whole destination database.
            sourceDb.BackupDatabase(destinationDb);
        }
    }
}
