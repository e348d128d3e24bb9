/*
 * Abstract template entity that carries only a name beyond the inherited key, order and creation
 * time.
 */
using System.Reflection;

namespace ZZPFacturerenBL.Models
{
    [Obfuscation(Exclude = true)]
    public abstract class DocumentTemplate : RepositoryEntity, IDocumentTemplate
    {
        public string Name { get; set; }
    }
}
