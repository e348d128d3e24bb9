/*
 * Address and identity fields common to Company and Invoice, so code can read or fill either
 * through one type. It leaves out the contact, preamble, phone, banking and logo fields.
 */
using System.Reflection;

namespace ZZPFacturerenBL.Models
{
    [Obfuscation(Exclude = true)]
    public interface ICompany 
    {
        string? CompanyName1 { get; set; }
        string? CompanyName2{ get; set; }
        string? CompanyAddress1 { get; set; }
        string? CompanyAddress2 { get; set; }
        string? CompanyZipCode { get; set; }
        string? CompanyCity { get; set; }
        string? CompanyEmail { get; set; }
        string? CompanyVatId { get; set; } 
        string? CompanyCountry { get; set; }
    }
}
