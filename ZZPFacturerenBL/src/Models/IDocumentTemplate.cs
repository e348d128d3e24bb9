/*
 * Contract for a named template that is also a LiteDB entity.
 */
using System.Reflection;

namespace ZZPFacturerenBL.Models
{
    [Obfuscation(Exclude = true)]
    public interface IDocumentTemplate : ILiteDatabaseEntity
    {
        string Name { get; set; }
    }
}
