using System;
using System.Collections.Generic;
using System.Linq;
using ZZPFacturerenBL.Models;

namespace ZZPFacturerenBL.Repositories
{
    /// <summary>
    /// Serves the fixed product and service types from memory. The previous version's ids are not
    /// known; these are chosen here.
    /// </summary>
    public class ProductServiceTypeRepository
    {
        public static Guid Default = new Guid("5D7F9B1D-3F5A-4C76-8E0A-4C6E8A0B2D54");
        public static Guid Service = new Guid("9F1B3D5F-7A9C-4E87-A1C3-5D7F9B1D3E65");

        private readonly List<ProductServiceType> _types = new()
        {
            new ProductServiceType { Id = Default, Order = 0, Name = "Product" },
            new ProductServiceType { Id = Service, Order = 1, Name = "Dienst" },
        };

        public ProductServiceType? GetSingle(Guid Id)
        {
            return _types.FirstOrDefault(x => x.Id == Id);
        }
    }
}
