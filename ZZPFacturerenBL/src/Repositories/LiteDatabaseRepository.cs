using System.Collections.Generic;
using ZZPFacturerenBL.Models;
using ZZPFacturerenBL.Services;

namespace ZZPFacturerenBL.Repositories
{
    /// <summary>
    /// Reads the records of one type from the collection named after that type.
    /// </summary>
    public abstract class LiteDatabaseRepository<T> where T : RepositoryEntity
    {
        private readonly ILiteDatabaseService _liteDatabaseService;

        protected LiteDatabaseRepository(ILiteDatabaseService liteDatabaseService)
        {
            _liteDatabaseService = liteDatabaseService;
        }

        public IEnumerable<T> GetAll()
        {
            return _liteDatabaseService.Database.GetCollection<T>().FindAll();
        }
    }
}
