/*
 * Fields one line of a customer document exposes: product text, type and VAT references, two
 * prices, extra text and a quantity.
 */
using System;
using System.Reflection;

namespace ZZPFacturerenBL.Models
{
    [Obfuscation(Exclude = true)]
    public interface ICustomerDocumentRow : ILiteDatabaseEntity
    {
        string? ProductServiceName { get; set; }
        Guid? TypeId { get; set; }
        Guid? VatTypeId { get; set; } // vat
        decimal? PriceIn { get; set; }
        decimal? PriceEx { get; set; }
        string? Addition { get; set; }
        decimal? Number { get; set; }
    }
}
