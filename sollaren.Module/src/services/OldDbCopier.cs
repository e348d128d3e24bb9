/*
 * Migrates the data of an old file-based database, read through LiteDatabaseService and the
 * ZZPFacturerenBL repositories, into business objects in a DevExpress object space. Convert runs a
 * fixed sequence: VAT rates, bank accounts, customers, products and services, invoices, then
 * quotations, and each step creates its objects and commits them before the next begins. The VAT
 * rates produce a lookup from old VAT type ids to new VatRate objects, which the offering, invoice
 * row and quotation row conversions share. The account and relation lists returned by earlier
 * steps let invoices and quotations link to them by name. A failure is logged and reported to
 * analytics rather than rethrown.
 */
using DevExpress.ExpressApp;

using Microsoft.Extensions.Logging;

using ZZPFacturerenBL.Models;
using ZZPFacturerenBL.Repositories;
using ZZPFacturerenBL.Services;

using Account = sollaren.Module.BusinessObjects.Account;
using Country = sollaren.Module.BusinessObjects.Country;
using Offering = sollaren.Module.BusinessObjects.Offering;
using OfferingTypeEnum = sollaren.Module.BusinessObjects.OfferingTypeEnum;
using ProductService = ZZPFacturerenBL.Models.ProductService;
using Quotation = sollaren.Module.BusinessObjects.Quotation;
using QuotationRow = sollaren.Module.BusinessObjects.QuotationRow;
using Relation = sollaren.Module.BusinessObjects.Relation;
using RelationNote = sollaren.Module.BusinessObjects.RelationNote;
using VatRate = sollaren.Module.BusinessObjects.VatRate;
using VatType = ZZPFacturerenBL.Models.VatType;
using Invoice = sollaren.Module.BusinessObjects.Invoice;
using InvoicePaymentRow = sollaren.Module.BusinessObjects.InvoicePaymentRow;
using InvoiceRow = sollaren.Module.BusinessObjects.InvoiceRow;
using InvoiceStatusRepository = ZZPFacturerenBL.Repositories.InvoiceStatusRepository;

namespace sollaren.Module.services;

/// <summary>
/// Holds no per-conversion state beyond the injected services, and each Convert call opens and
/// disconnects its own old database, so one instance can convert several files in turn.
/// </summary>
public class OldDbCopier
{
    private readonly INonSecuredObjectSpaceFactory _objectSpaceFactory;
    private readonly IAnalyticsService _analyticsService;
    /// <summary>
    /// Unlike the two injected services, the logger is fetched from Dependencies when the instance
    /// is constructed. It is only used in Convert's catch block.
    /// </summary>
    private ILogger<OldDbCopier> Logger = Dependencies.Get<ILogger<OldDbCopier>>();

    public OldDbCopier(INonSecuredObjectSpaceFactory objectSpaceFactory, IAnalyticsService analyticsService)
    {
        _objectSpaceFactory = objectSpaceFactory;
        _analyticsService = analyticsService;
    }

    /// <summary>
    /// Takes the file name of the old database and copies its contents into the current object
    /// space. It returns nothing and does not rethrow, so a caller cannot tell a completed
    /// conversion from a failed one.
    /// </summary>
    public void Convert(string oldDbFilename)
    {
        // Created before the try block, so if opening the old database throws, that exception
        // reaches the caller without being logged. Once it is open, the finally block disconnects
        // it whatever happens later.
        ILiteDatabaseService oldDbService = new LiteDatabaseService(oldDbFilename);
        try
        {
            // Every step shares this one object space, although it is requested for VatRate and
            // used for every type created below. The using declaration disposes it at the end of
            // the try block, before the catch or finally blocks run.
            using var newObjectSpace = _objectSpaceFactory.CreateNonSecuredObjectSpace<VatRate>();

            // VAT rates must be created and committed before the conversion table is built,
            // because the table matches rates by percentage among the objects in the space.
            CopyVatRates(newObjectSpace);
            var vatRatesConversionTable = GetVatRatesConversionTable(newObjectSpace);

            // The returned accounts and relations are kept in memory so that invoices and
            // quotations can link to them without querying the object space again.
            var accounts = CopyAccounts(newObjectSpace, oldDbService);

            var relations = CopyCustomers(newObjectSpace, oldDbService);

            CopyOfferings(newObjectSpace, oldDbService, vatRatesConversionTable);

            // Invoices and quotations both come from the old invoice collection. Each of the two
            // steps reads that collection again and keeps only the documents whose status it
            // handles.
            CopyInvoices(newObjectSpace, oldDbService, vatRatesConversionTable, accounts, relations);

            CopyQuotations(newObjectSpace, oldDbService, vatRatesConversionTable, accounts, relations);
        }
        catch (Exception e)
        {
            // Each step commits on its own, so a failure here leaves the steps that already
            // finished persisted and the remaining steps unrun.
            Logger.LogError(e, "Converting old zzpfact database failed");
            _analyticsService.LogException(ExceptionKeyEnum.ConvertOldZzpFactData, e);
        }
        finally
        {
            oldDbService.Disconnect();
        }
    }

    /// <summary>
    /// Maps each old VAT type id to the first new VatRate with the same percentage, whatever its
    /// name. For example, an old type with 21 maps to the rate whose Rate is 21. An old type with
    /// no matching rate maps to null, and a repeated old id makes Dictionary.Add throw.
    /// </summary>
    private Dictionary<Guid, VatRate> GetVatRatesConversionTable(IObjectSpace objectSpace)
    {
        Dictionary<Guid, VatRate> result = new();

        var existingVatRates = objectSpace.GetObjects<VatRate>().ToList();
        var vatTypes = new VatTypeRepository().GetAll().ToList();
        foreach (var vatType in vatTypes)
        {
            var vatRate = existingVatRates.FirstOrDefault(x => x.Rate == vatType.Percentage); 
            result.Add(vatType.Id, vatRate);
        }

        return result;
    }

    /// <summary>
    /// Resolves a row's old VAT type id. Both a null id and an id missing from the table yield
    /// null, so rows with an unknown VAT type end up without a rate instead of failing the
    /// conversion.
    /// </summary>
    private VatRate GetVatRate(Dictionary<Guid, VatRate> vatRatesConversionTable, Guid? vatTypeId)
    {
        if (vatTypeId == null)
        {
            return null;
        }
            
        if (!vatRatesConversionTable.ContainsKey(vatTypeId.Value))
        {
            return null;
        }

        return vatRatesConversionTable[vatTypeId.Value];
    }

    /// <summary>
    /// Commits the quotations created from the matching old documents. The list returned by
    /// ConvertToQuotations is not needed here, because the new objects already live in the object
    /// space.
    /// </summary>
    private void CopyQuotations(IObjectSpace objectSpace,
        ILiteDatabaseService liteDatabaseService, Dictionary<Guid, VatRate> vatRateConversionTable,
        List<Account> accounts, List<Relation> relations)
    {
        var oldInvoices = GetInvoices(liteDatabaseService);
        ConvertToQuotations(objectSpace, oldInvoices, vatRateConversionTable, accounts, relations);        
        
        objectSpace.CommitChanges();
    }

    private List<Quotation> ConvertToQuotations(IObjectSpace objectSpace, IEnumerable<ZZPFacturerenBL.Models.Invoice> sourceList,
        Dictionary<Guid, VatRate> vatRateConversionTable, List<Account> accounts, List<Relation> relations)
    {
        var result = new List<Quotation>();
            
        foreach (var oldInvoice in sourceList)
        {
            // Only documents with status OfferteVerstuurd become quotations. Every other status is
            // skipped here.
            if (oldInvoice.InvoiceStatusId == InvoiceStatusRepository.OfferteVerstuurd)
            {
                result.Add(CreateQuotation(objectSpace, oldInvoice, vatRateConversionTable, accounts, relations));
            }
        }

        return result;
    }

    /// <summary>
    /// Copies the customer and bank details stored on the old document itself rather than those of
    /// the linked customer. Account, Relation and Country are set only when a lookup finds a match,
    /// and otherwise stay null.
    /// </summary>
    private Quotation CreateQuotation(IObjectSpace objectSpace, ZZPFacturerenBL.Models.Invoice invoice,
        Dictionary<Guid, VatRate> vatRateConversionTable, List<Account> accounts,
        List<Relation> relations)
    {
        var newQuotation = objectSpace.CreateObject<Quotation>();
        newQuotation.IsDraft = invoice.InvoiceStatusId == ZZPFacturerenBL.Repositories.InvoiceStatusRepository.Default;
        newQuotation.AccountName = invoice.BankAccountName;
        newQuotation.AccountNumber = invoice.BankAccountNumber;
        // Matched by exact name against the accounts copied in this run, and the first match wins.
        // A name with no match leaves Account null, while AccountName and AccountNumber still hold
        // the old text.
        newQuotation.Account = accounts.FirstOrDefault(x => x.Name == newQuotation.AccountName);
        newQuotation.Subject = invoice.DocumentExplanation;
        newQuotation.QuotationNumber = invoice.DocumentNumber;
        newQuotation.QuotationDate = invoice.DocumentDateTime;

        // Always starts as not accepted, since no field of the old document is read for it.
        newQuotation.IsAccepted = false;

        newQuotation.Name1 = invoice.CompanyName1;
        newQuotation.Name2 = invoice.CompanyName2;
        newQuotation.CustomerNumber = invoice.CustomerNumber;
        newQuotation.ContactName = invoice.CompanyContact;
        newQuotation.Salutation = invoice.CompanyPreamble;
        newQuotation.Address1 = invoice.CompanyAddress1;
        newQuotation.Address2 = invoice.CompanyAddress2;
        newQuotation.PostalCode = invoice.CompanyZipCode;
        newQuotation.Country = FindCountryByName(objectSpace, invoice.CompanyCountry);
        newQuotation.City = invoice.CompanyCity;
        newQuotation.Email = invoice.CompanyEmail;
        newQuotation.VatNumber = invoice.CompanyVatId;
        newQuotation.ChamberOfCommerceNumber = "";
        newQuotation.ExtraInvoiceInfo = invoice.CompanyExtraInvoiceInfo;
            
        // // also try to match a relation
        newQuotation.Relation = relations.FirstOrDefault(x => x.Name1 == newQuotation.Name1);

        // the old system did not have any draft states, only created 'concepts', which are handled as quotations in the new system
        newQuotation.IsDraft = false;

        // Rows are created in the same object space and added in their old order.
        foreach (var oldRow in invoice.DocumentRows)
        {
            var newRow = CreateQuotationRow(objectSpace, oldRow, vatRateConversionTable);
            newQuotation.Rows.Add(newRow);
        }

        return newQuotation;
    }

    /// <summary>
    /// Missing quantity and prices become 0 through GetValueOrDefault. The rate's value and name
    /// are copied onto the row next to the VatRate reference.
    /// </summary>
    private QuotationRow CreateQuotationRow(IObjectSpace objectSpace, ZZPFacturerenBL.Models.InvoiceRow sourceRow,
        Dictionary<Guid, VatRate> vatRateConversionTable)
    {
        var newRow = objectSpace.CreateObject<QuotationRow>();
        newRow.Name = sourceRow.ProductServiceName;
        newRow.ExtraInfo = sourceRow.Addition;
        newRow.Number = sourceRow.ProductServiceNumber;
        newRow.Quantity = sourceRow.Number.GetValueOrDefault();
        newRow.VatRate = GetVatRate(vatRateConversionTable, sourceRow.VatTypeId);
        // With no resolved rate, the row stores a rate value of 0 and a null rate name.
        newRow.VatRateValue = newRow.VatRate?.Rate ?? 0;
        newRow.VatRateName = newRow.VatRate?.Name;
        newRow.PriceExcludingVat = sourceRow.PriceEx.GetValueOrDefault();
        newRow.PriceIncludingVat = sourceRow.PriceIn.GetValueOrDefault();
        return newRow;
    }

    /// <summary>
    /// Commits the invoices created from documents with invoice statuses.
    /// </summary>
    private void CopyInvoices(IObjectSpace objectSpace,
        ILiteDatabaseService liteDatabaseService, Dictionary<Guid, VatRate> vatRateConversionTable,
        List<Account> accounts, List<Relation> relations)
    {
        var oldInvoices = GetInvoices(liteDatabaseService);
        ConvertToInvoices(objectSpace, oldInvoices, vatRateConversionTable, accounts, relations);        
        
        objectSpace.CommitChanges();
    }

    /// <summary>
    /// Returns whatever the old repository's GetAll yields. CopyInvoices and CopyQuotations each
    /// call it, so the old invoice collection is read twice.
    /// </summary>
    private IEnumerable<ZZPFacturerenBL.Models.Invoice> GetInvoices(ILiteDatabaseService liteDatabaseService)
    {
        var oldRepository = new InvoiceRepository(liteDatabaseService);
        return oldRepository.GetAll();
    }
        
    private List<Invoice> ConvertToInvoices(IObjectSpace objectSpace, IEnumerable<ZZPFacturerenBL.Models.Invoice> sourceList,
        Dictionary<Guid, VatRate> vatRateConversionTable, List<Account> accounts, List<Relation> relations)
    {
        var result = new List<Invoice>();
            
        foreach (var oldInvoice in sourceList)
        {
            // Keeps FactuurVerstuurd, HerinneringVerstuurd and Default documents and skips all
            // others. Default ones become draft invoices in CreateInvoice.
            if (oldInvoice.InvoiceStatusId != ZZPFacturerenBL.Repositories.InvoiceStatusRepository.FactuurVerstuurd &&
                oldInvoice.InvoiceStatusId != ZZPFacturerenBL.Repositories.InvoiceStatusRepository.HerinneringVerstuurd &&
                oldInvoice.InvoiceStatusId != ZZPFacturerenBL.Repositories.InvoiceStatusRepository.Default)
            {
                continue;
            }

            result.Add(CreateInvoice(objectSpace, oldInvoice, vatRateConversionTable, accounts, relations));
        }

        return result;
    }

    /// <summary>
    /// Builds the invoice from the snapshot of customer and bank data held on the old document.
    /// Links to Account, Relation and Country are made by lookup and stay null when nothing
    /// matches.
    /// </summary>
    private Invoice CreateInvoice(IObjectSpace objectSpace, ZZPFacturerenBL.Models.Invoice invoice,
        Dictionary<Guid, VatRate> vatRateConversionTable, List<Account> accounts,
        List<Relation> relations)
    {
        var newInvoice = objectSpace.CreateObject<Invoice>();
        // For example, a Default document becomes a draft, while a FactuurVerstuurd one does not.
        newInvoice.IsDraft = invoice.InvoiceStatusId == ZZPFacturerenBL.Repositories.InvoiceStatusRepository.Default;
        newInvoice.AccountName = invoice.BankAccountName;
        newInvoice.AccountNumber = invoice.BankAccountNumber;
        newInvoice.Account = accounts.FirstOrDefault(x => x.Name == newInvoice.AccountName);
        newInvoice.DeliveryDate = invoice.DeliveryDateTime;
        newInvoice.Subject = invoice.DocumentExplanation;
        newInvoice.InvoiceNumber = invoice.DocumentNumber;
        newInvoice.InvoiceDate = invoice.DocumentDateTime;
        newInvoice.DeliveryDate = invoice.DeliveryDateTime;
        newInvoice.PaymentInDays = 30; // not supported in old version
        newInvoice.ReminderPaymentInDays = 7; // not supported in old version

        newInvoice.Name1 = invoice.CompanyName1;
        newInvoice.Name2 = invoice.CompanyName2;
        newInvoice.CustomerNumber = invoice.CustomerNumber;
        newInvoice.ContactName = invoice.CompanyContact;
        newInvoice.Salutation = invoice.CompanyPreamble;
        newInvoice.Address1 = invoice.CompanyAddress1;
        newInvoice.Address2 = invoice.CompanyAddress2;
        newInvoice.PostalCode = invoice.CompanyZipCode;
        newInvoice.Country = FindCountryByName(objectSpace, invoice.CompanyCountry);
        newInvoice.City = invoice.CompanyCity;
        newInvoice.Email = invoice.CompanyEmail;
        newInvoice.VatNumber = invoice.CompanyVatId;
        newInvoice.ChamberOfCommerceNumber = "";
        newInvoice.ExtraInvoiceInfo = invoice.CompanyExtraInvoiceInfo;
            
        // // also try to match a relation
        newInvoice.Relation = relations.FirstOrDefault(x => x.Name1 == newInvoice.Name1);

        foreach (var oldRow in invoice.DocumentRows)
        {
            var newRow = CreateInvoiceRow(objectSpace, oldRow, vatRateConversionTable);
            newInvoice.Rows.Add(newRow);
        }

        // A paid old invoice gets exactly one payment row for its full amount, dated on the old
        // paid date.
        if (invoice.InvoiceIsPaid)
        {
            var newInvoicePaymentRow = objectSpace.CreateObject<InvoicePaymentRow>();
            // The rows are added above before this sum runs, because with no rows the sum is 0.
            // For example, rows reporting 121.00 and 60.50 as their total including VAT give one
            // payment of 181.50.
            newInvoicePaymentRow.Amount = newInvoice.Rows.Sum(x => x.PriceTotalIncludingVat);
            newInvoicePaymentRow.Date = invoice.InvoicePaidDateTime;
            newInvoice.InvoicePaymentRows.Add(newInvoicePaymentRow);
        }

        return newInvoice;
    }

    private InvoiceRow CreateInvoiceRow(IObjectSpace objectSpace, ZZPFacturerenBL.Models.InvoiceRow sourceRow,
        Dictionary<Guid, VatRate> vatRateConversionTable)
    {
        var newRow = objectSpace.CreateObject<InvoiceRow>();
        newRow.Name = sourceRow.ProductServiceName;
        newRow.ExtraInfo = sourceRow.Addition;
        newRow.Number = sourceRow.ProductServiceNumber;
        newRow.Quantity = sourceRow.Number.GetValueOrDefault();
        newRow.VatRate = GetVatRate(vatRateConversionTable, sourceRow.VatTypeId);
        newRow.VatRateValue = newRow.VatRate?.Rate ?? 0;
        newRow.VatRateName = newRow.VatRate?.Name;
        newRow.PriceExcludingVat = sourceRow.PriceEx.GetValueOrDefault();
        newRow.PriceIncludingVat = sourceRow.PriceIn.GetValueOrDefault();
        return newRow;
    }

    /// <summary>
    /// Every old product or service becomes an Offering, with no filtering, and the offerings are
    /// committed together.
    /// </summary>
    private void CopyOfferings(IObjectSpace objectSpace,
        ILiteDatabaseService liteDatabaseService, Dictionary<Guid, VatRate> vatRateConversionTable)
    {
        var oldOfferings = GetProducts(liteDatabaseService);
        ConvertToOfferings(objectSpace, oldOfferings, vatRateConversionTable);        
        
        objectSpace.CommitChanges();
    }

    private IEnumerable<ProductService> GetProducts(ILiteDatabaseService liteDatabaseService)
    {
        var oldRepository = new ProductServiceRepository(liteDatabaseService);
        return oldRepository.GetAll();
    }

    private List<Offering> ConvertToOfferings(IObjectSpace objectSpace, IEnumerable<ZZPFacturerenBL.Models.ProductService> sourceList,
        Dictionary<Guid, VatRate> vatRateConversionTable)
    {
        var result = new List<Offering>();
            
        foreach (var oldOffering in sourceList)
        {
            result.Add(CreateOffering(objectSpace, oldOffering, vatRateConversionTable));
        }

        return result;
    }

    /// <summary>
    /// Unlike invoice and quotation rows, offerings keep only the VatRate reference, with no copied
    /// rate value or name. Missing prices become 0.
    /// </summary>
    private Offering CreateOffering(IObjectSpace objectSpace, ProductService productService,
        Dictionary<Guid, VatRate> vatRateConversionTable)
    {
        var newOffering = objectSpace.CreateObject<Offering>();
        newOffering.Name = productService.ProductServiceName;
        newOffering.Number = productService.ProductServiceNumber;
        newOffering.VatRate = GetVatRate(vatRateConversionTable, productService.VatTypeId);
        newOffering.PriceExcludingVat = productService.PriceEx.GetValueOrDefault();
        newOffering.PriceIncludingVat = productService.PriceIn.GetValueOrDefault();
        newOffering.OfferingType = ConvertOfferingType(productService.TypeId);
        newOffering.ExtraInfo = productService.Addition;
        return newOffering;
    }

    /// <summary>
    /// A null type id gives Product. Otherwise the old type is loaded, and only a name exactly
    /// equal to "Dienst", compared case-sensitively, gives Service. Any other name gives Product.
    /// </summary>
    private OfferingTypeEnum ConvertOfferingType(Guid? typeId)
    {
        if (typeId == null)
        {
            return OfferingTypeEnum.Product;
        }

        var oldTypeRepo = new ProductServiceTypeRepository();
        var oldType = oldTypeRepo.GetSingle(typeId.Value);
        if (oldType.Name == "Dienst")
        {
            return OfferingTypeEnum.Service;
        }
        else
        {
            return OfferingTypeEnum.Product;
        }
    }
        
    /// <summary>
    /// Commits and returns the new accounts so that invoices and quotations can match them by name.
    /// </summary>
    private List<Account> CopyAccounts(IObjectSpace objectSpace, ILiteDatabaseService liteDatabaseService)
    {
        var oldBankAccounts = GetBankAccounts(liteDatabaseService);
        var accounts = ConvertToAccounts(objectSpace, oldBankAccounts);        
        
        objectSpace.CommitChanges();
        return accounts;
    }
        
    private IEnumerable<BankAccount> GetBankAccounts(ILiteDatabaseService liteDatabaseService)
    {
        var oldRepository = new BankAccountRepository(liteDatabaseService);
        return oldRepository.GetAll();
    }
        
    private List<Account> ConvertToAccounts(IObjectSpace objectSpace, IEnumerable<BankAccount> sourceList)
    {
        var result = new List<Account>();
            
        foreach (var oldBankAccount in sourceList)
        {
            result.Add(CreateAccount(objectSpace, oldBankAccount));
        }

        return result;
    }

    /// <summary>
    /// Only the name and number are copied from the old bank account.
    /// </summary>
    private Account CreateAccount(IObjectSpace objectSpace, BankAccount bankAccount)
    {
        var newBankAccount = objectSpace.CreateObject<Account>();
        newBankAccount.Name = bankAccount.BankAccountName;
        newBankAccount.AccountNumber = bankAccount.BankAccountNumber;
        return newBankAccount;
    }

    /// <summary>
    /// VAT rates are the only data checked against what already exists. Every other step creates
    /// new objects each time Convert runs.
    /// </summary>
    private void CopyVatRates(IObjectSpace objectSpace)
    {
        var oldVatTypes = GetVatTypes().ToList();
        var existingVatRates = GetExistingVatRates(objectSpace);
        var newVatTypes = GetNonExistingVatTypes(oldVatTypes, existingVatRates);
        ConvertToVatRates(objectSpace, newVatTypes);        
        
        objectSpace.CommitChanges();
    }

    /// <summary>
    /// Matching uses the percentage alone, so an existing rate of 21 keeps an old 21 type from
    /// being copied even when their names differ.
    /// </summary>
    private List<VatType> GetNonExistingVatTypes(List<VatType> vatTypes, List<VatRate> existingRates)
    {
        var result = new List<VatType>();
        foreach (var vatType in vatTypes)
        {
            if (!existingRates.Any(x => x.Rate == vatType.Percentage))
            {
                result.Add(vatType);
            }
        }

        return result;
    }

    private IEnumerable<VatType> GetVatTypes()
    {
        var oldVatTypeRepository = new VatTypeRepository();
        return oldVatTypeRepository.GetAll();
    }

    private List<VatRate> GetExistingVatRates(IObjectSpace objectSpace)
    {
        return objectSpace.GetObjects<VatRate>().ToList();
    }

    private List<VatRate> ConvertToVatRates(IObjectSpace objectSpace, IEnumerable<VatType> sourceList)
    {
        var result = new List<VatRate>();
        foreach (var vatType in sourceList)
        {
            result.Add(CreateVatRate(objectSpace, vatType));
        }

        return result;
    }

    private VatRate CreateVatRate(IObjectSpace objectSpace, VatType vatType)
    {
        var newVatRate = objectSpace.CreateObject<VatRate>();
        newVatRate.Name = vatType.Name;
        newVatRate.Rate = vatType.Percentage;
        return newVatRate;
    }

    /// <summary>
    /// Each old customer becomes a new Relation. The relations are committed and returned so that
    /// invoices and quotations can match them on Name1.
    /// </summary>
    private List<Relation> CopyCustomers(IObjectSpace objectSpace, ILiteDatabaseService liteDatabaseService)
    {
        var oldCustomers = GetCustomers(liteDatabaseService);
        var relations = ConvertToRelations(objectSpace, oldCustomers);        
        
        objectSpace.CommitChanges();
        return relations;
    }
        
    private IEnumerable<Customer> GetCustomers(ILiteDatabaseService liteDatabaseService)
    {
        var oldRepository = new CustomerRepository(liteDatabaseService);
        return oldRepository.GetAll();
    }
        
    private List<Relation> ConvertToRelations(IObjectSpace objectSpace, IEnumerable<Customer> sourceList)
    {
        var result = new List<Relation>();
            
        foreach (var oldCustomer in sourceList)
        {
            result.Add(CreateRelation(objectSpace, oldCustomer));
        }

        return result;
    }

    /// <summary>
    /// Copies the customer's contact, address and bank fields, and resolves the country by name
    /// through FindCountryByName.
    /// </summary>
    private Relation CreateRelation(IObjectSpace objectSpace, Customer customer)
    {
        var newRelation = objectSpace.CreateObject<Relation>();
        newRelation.VatNumber = customer.CompanyVatId;
        newRelation.CustomerNumber = customer.CustomerNumber;
        newRelation.ChamberOfCommerceNumber = customer.ChamberOfCommerceNumber;
        newRelation.Address1 = customer.CompanyAddress1;
        newRelation.Address2 = customer.CompanyAddress2;
        // Any notes text that is not null, even an empty string, becomes a single RelationNote
        // attached to the relation.
        if (customer.Notes != null)
        {
            var newRelationNote = objectSpace.CreateObject<RelationNote>();
            newRelationNote.Note = customer.Notes;
            newRelation.Notes.Add(newRelationNote);
        }
        newRelation.Phone = customer.PhoneNumber;
        newRelation.ContactName = customer.CompanyContact;
        newRelation.Salutation = customer.CompanyPreamble;
        newRelation.Name1 = customer.CompanyName1;
        newRelation.Name2 = customer.CompanyName2;
        newRelation.PostalCode = customer.CompanyZipCode;
        newRelation.City = customer.CompanyCity;
        newRelation.Email = customer.CompanyEmail;
        newRelation.Website = customer.CompanyWebsite;
        newRelation.Country = FindCountryByName(objectSpace, customer.CompanyCountry);
        newRelation.AccountNumber = customer.CompanyIBAN;
        newRelation.AccountName = customer.CompanyBankName;
        newRelation.ExtraInvoiceInfo = customer.CompanyExtraInvoiceInfo;
        return newRelation;
    }

    /// <summary>
    /// A non-empty name matches a country case-insensitively after trimming, so " netherlands "
    /// finds "Netherlands". Returns null when no country matches.
    /// </summary>
    private Country FindCountryByName(IObjectSpace objectSpace, string name)
    {
        // A null or empty name falls back to the country whose Code equals
        // AppStaticConfiguration.CountryOfOrigin.
        if (string.IsNullOrEmpty(name))
        {
            return objectSpace.GetObjects<Country>().FirstOrDefault(x => x.Code == AppStaticConfiguration.CountryOfOrigin);
        }

        // get country based on oldCustomer.CompanyCountry;
        return objectSpace.GetObjects<Country>().FirstOrDefault(x => x.Name.ToLower().Trim() == name.ToLower().Trim());
    }
}
