namespace ZZPFacturerenBL.Models
{
    /// <summary>
    /// Marks a record that is stored in the LiteDB database.
    /// </summary>
    public interface ILiteDatabaseEntity
    {
    }
}
