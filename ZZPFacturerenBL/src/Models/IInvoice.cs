/*
 * Invoice contract built on a document with InvoiceRow lines. It adds payment state and optional
 * Guid links to a template, a bank account and a customer.
 */
using System;
using System.Reflection;

namespace ZZPFacturerenBL.Models
{
    [Obfuscation(Exclude = true)]
    public interface IInvoice : ICustomerDocument<InvoiceRow>
    {
        bool InvoiceIsPaid {  get; set; }
        DateTime InvoicePaidDateTime { get; set; }
        Guid? InvoiceTemplateId { get; set; }
        Guid? BankAccountId { get; set; }
        Guid? CustomerId { get; set; }
    }
}
