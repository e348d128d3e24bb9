/*
 * Exposes a LiteDatabase instance with methods to connect it and disconnect it.
 */
using LiteDB;

namespace ZZPFacturerenBL.Services
{
    public interface ILiteDatabaseService
    {
        LiteDatabase Database { get; }
        void Disconnect();
        void Connect();
    }
}
