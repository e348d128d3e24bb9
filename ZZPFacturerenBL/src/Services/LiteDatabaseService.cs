using LiteDB;

namespace ZZPFacturerenBL.Services
{
    /// <summary>
    /// Opens the password protected LiteDB file on first use of Database.
    /// </summary>
    public class LiteDatabaseService : ILiteDatabaseService
    {
        /// <summary>
        /// The previous version's password is not known; this one is chosen here and used for
        /// reading and writing alike.
        /// </summary>
        public const string DatabasePassword = "zzpfact";

        private readonly string _filename;
        private LiteDatabase? _database;

        public LiteDatabaseService(string filename)
        {
            _filename = filename;
        }

        public LiteDatabase Database
        {
            get
            {
                if (_database == null)
                    Connect();

                return _database!;
            }
        }

        public void Connect()
        {
            _database = new LiteDatabase(new ConnectionString { Filename = _filename, Password = DatabasePassword });
        }

        public void Disconnect()
        {
            _database?.Dispose();
            _database = null;
        }
    }
}
