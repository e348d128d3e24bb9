/*
 * Repository contract for VatType records; it adds no members to IRepository.
 */
using ZZPFacturerenBL.Models;

namespace ZZPFacturerenBL.Repositories
{
    public interface IVatTypeRepository : IRepository<VatType>
    {
    }
}
