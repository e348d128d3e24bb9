/*
 * Holds a company's contact, address, registration, banking, logo and extra text fields as a
 * LiteDB entity. CompanySettings and Customer inherit all of these fields. The ICompany subset
 * also appears on Invoice under the same property names, so both types can be handled through that
 * interface.
 */
using LiteDB;
using System.Reflection;

namespace ZZPFacturerenBL.Models
{
    [Obfuscation(Exclude = true)]
    public class Company : RepositoryEntity, ICompany, ILiteDatabaseEntity
    {
        public string? CompanyContact { get; set; }
        public string? CompanyPreamble { get; set; }
        /// <summary>
        /// There are two name lines, and ICompany exposes both of them.
        /// </summary>
        public string? CompanyName1 { get; set; }
        public string? CompanyName2 { get; set; }
        public string? CompanyAddress1 { get; set; }
        public string? CompanyAddress2 { get; set; }
        public string? CompanyZipCode { get; set; }
        public string? CompanyCity { get; set; }
        public string? CompanyEmail { get; set; }
        public string? CompanyPhone { get; set; }
        public string? CompanyWebsite { get; set; }
        public string? CompanyCountry { get; set; }
        public string? ChamberOfCommerceNumber { get; set; }
        public string? CompanyVatId { get; set; }
        public string? CompanyBankName { get; set; }
        public string? CompanyIBAN { get; set; }
        public string? CompanyBIC { get; set; }
        public string? CompanyLogoFileName { get; set; }
        public string? CompanyExtraInfo { get; set; }
        public string? CompanyExtraInvoiceInfo { get; set; }
    }
}
