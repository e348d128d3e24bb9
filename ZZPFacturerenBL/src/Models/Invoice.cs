/*
 * An invoice that holds its own copy of the customer's address fields and of the chosen bank
 * account's name and number. These sit next to Guid links to the customer, bank account, template
 * and status. Rows are stored inline in DocumentRows. A new instance starts with the default
 * status from InvoiceStatusRepository and an empty recurring frequency type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ZZPFacturerenBL.Repositories;

namespace ZZPFacturerenBL.Models
{
    [Obfuscation(Exclude = true)]
    public class Invoice : RepositoryEntity, IInvoice, ICompany, IBankAccount
    {
        public DateTime DocumentDateTime { get; set; }
        public DateTime DeliveryDateTime { get; set; }
        public string? DocumentNumber { get; set; }
        public long DocumentNumberLong { get; set; }
        public string? DocumentExplanation { get; set; }
        public bool InvoiceIsPaid { get; set; }
        /// <summary>
        /// This value is nullable and separate from InvoiceIsPaid, and nothing here keeps the two
        /// consistent.
        /// </summary>
        public decimal? InvoiceAmountPaid { get; set; }
        public DateTime InvoicePaidDateTime { get; set; }
        public Guid? InvoiceTemplateId { get; set; }
        public Guid? CustomerId { get; set; }
        /// <summary>
        /// The customer number and the address fields below are stored on the invoice itself, next
        /// to CustomerId.
        /// </summary>
        public string? CustomerNumber { get; set; }
        public string? CompanyContact { get; set; }
        public string? CompanyPreamble { get; set; }
        public string? CompanyName1 { get; set; }
        public string? CompanyName2 { get; set; }
        public string? CompanyAddress1 { get; set; }
        public string? CompanyAddress2 { get; set; }
        public string? CompanyZipCode { get; set; }
        public string? CompanyCity { get; set; }
        public string? CompanyCountry { get; set; }
        public string? CompanyEmail { get; set; }
        public string? CompanyVatId { get; set; }
        public string? CompanyExtraInvoiceInfo { get; set; }
        public Guid? BankAccountId { get; set; }
        public string? BankAccountName { get; set; }
        public string? BankAccountNumber { get; set; }
        /// <summary>
        /// The initialiser runs on construction, so every new invoice gets the default status
        /// unless it is assigned later.
        /// </summary>
        public Guid? InvoiceStatusId { get; set; } = InvoiceStatusRepository.Default;
        public List<InvoiceRow>? DocumentRows { get; set; }
        public bool IsRecurring { get; set; }
        /// <summary>
        /// Guid.Empty until a frequency type is assigned.
        /// </summary>
        public Guid RecurringFrequencyTypeId { get; set; } = Guid.Empty;
        public DateTime RecurrenceStartDate { get; set; }
        /// <summary>
        /// Null by default, unlike the non-nullable RecurrenceStartDate.
        /// </summary>
        public DateTime? LastRecurrence { get; set; }
    }
}
