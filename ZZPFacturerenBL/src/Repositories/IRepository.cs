/*
 * Generic data access contract for entities keyed by Guid: read all items or one, insert, update,
 * save, delete and count.
 */
using CyraDex.Repositories.Contracts;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace ZZPFacturerenBL.Repositories
{
    public interface IRepository<T> where T : IRepositoryEntity
    {
        IEnumerable<T> GetAll();
        T? GetSingle(Guid Id);
        /// <summary>
        /// A separate lookup variant; VatTypeRepository does not support it and throws.
        /// </summary>
        T? GetSingleOnCurrentThread(Guid Id);
        void Insert(T item);
        bool Update(T item);
        int Delete(Guid Id);
        int DeleteAll();
        /// <summary>
        /// Unlike Insert and Update, this method accepts a null item.
        /// </summary>
        bool Save(T? item);
        int Count();
    }
}
