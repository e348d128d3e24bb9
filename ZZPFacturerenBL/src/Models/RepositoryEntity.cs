/*
 * Base class every stored model shares: a Guid key marked as the LiteDB document id, an optional
 * order, and a creation time that fills itself in on first read.
 */
using LiteDB;
using CyraDex.Repositories.Contracts;
using System;
using System.Reflection;

namespace ZZPFacturerenBL.Models
{
    [Obfuscation(Exclude = true)]
    public abstract class RepositoryEntity : IRepositoryEntity
    {
        [BsonId]
        public Guid Id { get; set; }
        public long? Order { get; set; }
        private DateTime _creationDateTime;
        public DateTime CreateDateTime 
        {
            get
            {
                // An unset field holds DateTime.MinValue. The first read stamps the current local
                // time and keeps it, so an entity loaded or assigned with MinValue reports its
                // read time instead.
                if (this._creationDateTime == DateTime.MinValue)
                    this._creationDateTime = DateTime.Now;

                return this._creationDateTime;
            }
            set
            {
                this._creationDateTime = value;
            }
        }
    }
}
