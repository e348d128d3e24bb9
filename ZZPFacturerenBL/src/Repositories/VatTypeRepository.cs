/*
 * Serves a fixed in-memory list of six VAT rates through the generic repository contract instead
 * of the database. The list is built once under a lock on first access and then reused. GetAll,
 * GetSingle and Count read from it, while every write, every delete and the current-thread lookup
 * throw NotSupportedException. The static Guids are the fixed Ids of those rates, and
 * ProductService uses Default as its VAT fallback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZZPFacturerenBL.Models;

namespace ZZPFacturerenBL.Repositories
{
    public class VatTypeRepository : IVatTypeRepository, IRepository<VatType>
    {
        /// <summary>
        /// Fixed Ids for each rate. Because they are static, code can use them without an instance,
        /// as ProductService does for its default.
        /// </summary>
        public static Guid Default = new Guid("A395D732-924C-43CF-A583-AE4DE248ABBE");
        public static Guid Vat6 = new Guid("98B653C8-58A3-430D-893F-2BEEB067C5FA");
        public static Guid Vat9 = new Guid("7E2EC0BC-6D00-420E-A4AA-5AB1A7A272CE");
        /// <summary>
        /// Vat21 is the same Guid as Default, so the 21% rate is the default and a lookup by either
        /// gives the same entry.
        /// </summary>
        public static Guid Vat21 = VatTypeRepository.Default;

        public static Guid Vat0 = new Guid("CC025976-0241-4DFD-83A6-4C1D8D2C8CAE");
        public static Guid VatFree = new Guid("B3770BE2-65D0-40BE-B7D0-18B867B4C002");
        public static Guid VatReverseCharged = new Guid("1DA961FE-F987-4013-9B64-A57953515A4B");

        /// <summary>
        /// Null until the first read of VatTypes builds the list.
        /// </summary>
        private IEnumerable<VatType>? _vatTypes = null;
        private object vatTypesPadLock = new object();

        public IEnumerable<VatType> VatTypes
        {
            get
            {
                // The lock makes the null check and the build one step, so concurrent first reads
                // create only one list. Later reads still take the lock but find the list already
                // built.
                lock (vatTypesPadLock)
                {
                    if (this._vatTypes == null)
                    {
                        // Order gives display positions 0 to 5. Percentage is a fraction, for
                        // example 0.09M for 9%. The last three entries are all 0 but stay distinct
                        // by Id and name.
                        this._vatTypes = new List<VatType>()
                        {
                            new VatType { Id = VatTypeRepository.Default, Order = 0, Name = "BTW 21%", Percentage = 0.21M },
                            new VatType { Id = VatTypeRepository.Vat9, Order = 1, Name = "BTW 9%", Percentage = 0.09M },
                            new VatType { Id = VatTypeRepository.Vat6, Order = 2, Name = "BTW 6%", Percentage = 0.06M },
                            new VatType { Id = VatTypeRepository.Vat0, Order = 3, Name = "BTW 0%", Percentage = 0.0M },
                            new VatType { Id = VatTypeRepository.VatFree, Order = 4, Name = "BTW-vrij", Percentage = 0.0M },
                            new VatType { Id = VatTypeRepository.VatReverseCharged, Order = 5, Name = "BTW-verlegd", Percentage = 0.0M },
                        };
                    }
                }

                return this._vatTypes;
            }
        }

        /// <summary>
        /// This method and the other write methods throw NotSupportedException because the rates
        /// form a fixed list.
        /// </summary>
        public int Delete(Guid Id)
        {
            throw new NotSupportedException();
        }

        public int DeleteAll()
        {
            throw new NotSupportedException();
        }

        public IEnumerable<VatType> GetAll()
        {
            return this.VatTypes;
        }

        public VatType? GetSingle(Guid Id)
        {
            // Linear scan of the built list. An unknown Id, including Guid.Empty, gives null.
            return this.GetAll().FirstOrDefault(x => x.Id == Id);
        }

        public VatType? GetSingleOnCurrentThread(Guid Id)
        {
            // Unlike GetSingle, this lookup is not supported and throws.
            throw new NotSupportedException();
        }

        public void Insert(VatType item)
        {
            throw new NotSupportedException();
        }

        public bool Save(VatType? item)
        {
            throw new NotSupportedException();
        }

        public bool Update(VatType item)
        {
            throw new NotSupportedException();
        }

        public int Count()
        {
            // Counts the built list, which holds the six entries defined above.
            return this.VatTypes.Count();
        }
    }
}
