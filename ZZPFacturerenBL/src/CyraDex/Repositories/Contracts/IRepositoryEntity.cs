/*
 * Contract every stored entity meets: a Guid key, an optional sort order and a creation time.
 */
using System;

namespace CyraDex.Repositories.Contracts
{
    public interface IRepositoryEntity
    {
        Guid Id { get; set; }
        long? Order { get; set; }
        DateTime CreateDateTime { get; set; }
    }
}
