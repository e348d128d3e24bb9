/*
 * GeneralSettings repository that adds parameterless Get, Save and Reset to the generic
 * operations.
 */
using ZZPFacturerenBL.Models;

namespace ZZPFacturerenBL.Repositories
{
    public interface IGeneralSettingsRepository : IRepository<GeneralSettings>
    {
        GeneralSettings Get();
        void Save();
        void Reset();
    }
}
