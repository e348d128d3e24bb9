/*
 * Generic shape of a customer document whose rows are of type T, such as Invoice with InvoiceRow.
 * The number is kept both as text and as a long, and the row list may be null.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ZZPFacturerenBL.Models
{
    [Obfuscation(Exclude = true)]
    public interface ICustomerDocument<T> : ILiteDatabaseEntity
    {
        // Document date
        DateTime DocumentDateTime { get; set; }
        string? DocumentNumber { get; set; }
        long DocumentNumberLong { get; set; }
        string? DocumentExplanation { get; set; }
        List<T>? DocumentRows { get; set; }
    }
}
