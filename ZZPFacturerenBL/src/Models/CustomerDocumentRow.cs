/*
 * Abstract base for one line of a customer document: product text, type and VAT references, two
 * prices, extra text and a quantity. InvoiceRow and QuotationRow derive from it without adding
 * anything.
 */
using System;
using System.Reflection;

namespace ZZPFacturerenBL.Models
{
    [Obfuscation(Exclude = true)]
    public abstract class CustomerDocumentRow : RepositoryEntity, IProductService, ICustomerDocumentRow
    {
        public string? ProductServiceNumber { get; set; }
        public string? ProductServiceName { get; set; }
        public Guid? TypeId { get; set; }
        /// <summary>
        /// Unlike ProductService, there is no fallback to a default VAT type here, so a null value
        /// stays null.
        /// </summary>
        public Guid? VatTypeId { get; set; }
        public decimal? PriceIn { get; set; }
        public decimal? PriceEx { get; set; }
        public string? Addition { get; set; }
        public decimal? Number { get; set; }
    }
}
