/*
 * Copies the relation and company details of an invoice or quotation onto a TextReplacementData
 * object. Relation fields come from the document itself, and company fields come from its
 * Settings. The method is protected, so only derived classes can call it.
 */
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.services.converters.text;

public class QITextReplaceConverterBase
{
    /// <summary>
    /// Both arguments are checked before anything is written, so a null argument leaves dest
    /// untouched.
    /// </summary>
    protected void BaseConvert(InvoiceQuotationBase source, TextReplacementData dest)
    {
        if (source is null)
        { 
            throw new ArgumentNullException(nameof(source));
        }

        if (dest is null)
        {
            throw new ArgumentNullException(nameof(dest));
        }
            
        dest.AccountName = source.AccountName;
        dest.AccountNumber = source.AccountNumber;
            
        // Each of the source's own address and contact fields goes to the Relation-prefixed
        // property of the same meaning.
        dest.RelationAddress1 = source.Address1;
        dest.RelationAddress2 = source.Address2;
        dest.RelationCity = source.City;
        dest.RelationContactName = source.ContactName;
        // Only the country name is copied; the null-conditional yields null instead of throwing
        // when no country is set.
        dest.RelationCountry = source.Country?.Name;
        dest.RelationChamberOfCommerceNumber = source.ChamberOfCommerceNumber;
        dest.RelationEmail = source.Email;
        dest.RelationName1 = source.Name1;
        dest.RelationName2 = source.Name2;
        dest.RelationPhone = source.Phone;
        dest.RelationPostalCode = source.PostalCode;
        dest.RelationVatNumber = source.VatNumber;
        dest.RelationRegion = source.Region;
        dest.RelationSalutation = source.Salutation;
            
        // Settings itself is not null-checked, so a null Settings throws here after the account
        // and relation fields are already copied, leaving dest partly filled.
        dest.CompanyAddress1 = source.Settings.CompanyAddress1; 
        dest.CompanyAddress2 = source.Settings.CompanyAddress2; 
        dest.CompanyChamberOfCommerceNumber = source.Settings.CompanyChamberOfCommerceNumber; 
        dest.CompanyCity = source.Settings.CompanyCity;
        dest.CompanyContactName = source.Settings.CompanyContactName; 
        dest.CompanyCountry = source.Settings.CompanyCountry?.Name; 
        dest.CompanyEmail = source.Settings.CompanyEmail;
        dest.CompanyName1 = source.Settings.CompanyName1;
        dest.CompanyName2 = source.Settings.CompanyName2;
        dest.CompanyPhone = source.Settings.CompanyPhone;
        // The names differ: CompanyZipCode in Settings feeds CompanyPostalCode in the replacement
        // data.
        dest.CompanyPostalCode = source.Settings.CompanyZipCode;
        dest.CompanyRegion = source.Settings.CompanyRegion;
        dest.CompanyWebsite = source.Settings.CompanyWebsite;
        dest.CompanyVatNumber = source.Settings.CompanyVatNumber;
    }
}
