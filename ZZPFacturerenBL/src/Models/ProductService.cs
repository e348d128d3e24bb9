/*
 * A catalog product or service stored as a LiteDB entity. Its type and VAT type fall back to the
 * repository defaults when read, so a null or Guid.Empty value comes back as the default Guid.
 */
using LiteDB;
using System;
using System.Reflection;
using ZZPFacturerenBL.Repositories;

namespace ZZPFacturerenBL.Models
{
    [Obfuscation(Exclude = true)]
    public class ProductService : RepositoryEntity, ILiteDatabaseEntity, IProductService
    {
        public string ProductServiceName { get; set; }

        Guid? _typeId = null;
        public Guid? TypeId
        {
            get
            {
                // Both null and Guid.Empty count as unset. The default is written back into the
                // field, so later reads return the same Guid without checking again.
                if (this._typeId == null || this._typeId == Guid.Empty)
                {
                    this._typeId = ProductServiceTypeRepository.Default;
                }

                return this._typeId;
            }
            set
            {
                // Assigning null or Guid.Empty is accepted, and the next read replaces it with the
                // default.
                this._typeId = value;
            }
        }

        public decimal? PriceEx { get; set; }

        Guid? _vatTypeId = null;
        public Guid? VatTypeId
        {
            get
            {
                // Same fallback as TypeId, using VatTypeRepository.Default. For example, a product
                // stored with Guid.Empty reads back as the 21% entry in that repository's list.
                if (this._vatTypeId == null || this._vatTypeId == Guid.Empty)
                {
                    this._vatTypeId = VatTypeRepository.Default;
                }

                return this._vatTypeId;
            }
            set
            {
                this._vatTypeId = value;
            }
        }

        public decimal? PriceIn { get; set; }

        public string? ProductServiceNumber { get; set; }
        public string? Addition { get; set; }
    }
}
