/*
 * A loosely typed key and value pair stored as a LiteDB entity; Value can hold any object and
 * starts as null.
 */
using LiteDB;
using System.Reflection;

namespace ZZPFacturerenBL.Models
{
    [Obfuscation(Exclude = true)]
    public class KeyValue : RepositoryEntity, ILiteDatabaseEntity
    {
        public string? Key { get; set; }
        public object? Value { get; set; } = null;
    }
}
