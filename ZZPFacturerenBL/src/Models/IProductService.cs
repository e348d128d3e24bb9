/*
 * Fields shared by catalog entries and document rows: number, name, type and VAT references and
 * two prices. ProductService and CustomerDocumentRow both implement it.
 */
using System;
using System.Reflection;

namespace ZZPFacturerenBL.Models
{
    [Obfuscation(Exclude = true)]
    public interface IProductService
    {
        string ProductServiceNumber { get; set; }
        string ProductServiceName { get; set; }
        Guid? TypeId { get; set; }
        Guid? VatTypeId { get; set; } // vat
        decimal? PriceIn { get; set; }
        decimal? PriceEx { get; set; }
    }
}
