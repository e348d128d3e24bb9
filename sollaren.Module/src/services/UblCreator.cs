/*
 * Turns an Invoice and the company Settings into a UBL 2.1 invoice document and returns it as an
 * XML string. Create fills a UblSharp InvoiceType in one object initializer. It hands the supplier
 * and customer parties, the per-rate tax totals and the monetary totals to private helpers, and
 * maps each invoice row to an invoice line. Every amount goes through GetAmountType, so the whole
 * document is in euros. The finished object is serialized with XmlSerializer using the cbc and cac
 * namespace prefixes.
 */
using UblSharp.CoreComponentTypes;
using UblSharp.UnqualifiedDataTypes;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using UblSharp;
using UblSharp.CommonAggregateComponents;
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.services
{
    /// <summary>
    /// Holds the tax category codes written into each tax subtotal. The protected constructor keeps
    /// it from being created directly, so only the static fields are used.
    /// </summary>
    public abstract class UblVatRateCode
    {
        protected UblVatRateCode() { }
        public static readonly string Standard = "S"; // standard rate
        public static readonly string ReverseCharge = "AE"; // VAT Reverse Charge
        public static readonly string Zero = "Z"; // Zero rated goods
        public static readonly string Exempt = "E"; // exempt from tax
        public static readonly string Reduced = "R";
    }
    public class UblCreator : IUblCreator
    {
        public string Create(Invoice invoice, Settings settings)
        {
            var invoiceType = new InvoiceType
            {
                UBLVersionID = "2.1",
                ID = string.IsNullOrEmpty(invoice.InvoiceNumber) ? "CONCEPT" : invoice.InvoiceNumber,
                IssueDate = invoice.InvoiceDate,
                InvoiceTypeCode = new CodeType { Value = "380" },
                DocumentCurrencyCode = new CodeType { Value = "EUR" },
                PaymentTerms = { new() { PaymentDueDate = invoice.InvoiceDate.AddDays(invoice.PaymentInDays).ToString("yyyy-MM-dd") } },
                AccountingSupplierParty = new SupplierPartyType { Party = CreateSupplierParty(invoice, settings) },
                AccountingCustomerParty = new CustomerPartyType { Party = CreateAccountingCustomerParty(invoice) },
                PaymentMeans = { new()
                            {
                                PaymentMeansCode = new CodeType { Value = "30" },
                                PayeeFinancialAccount = new()
                                {
                                    ID = new IdentifierType { Value = invoice.AccountNumber },
                                    Name = new NameType { Value = invoice.AccountName }
                                }
                                }
                },
                TaxTotal = GetTaxTotals(invoice),
                LegalMonetaryTotal = GetLegalMonetaryTotal(invoice),
                InvoiceLine = invoice.Rows.Select(row => new InvoiceLineType
                {
                    ID = new IdentifierType { Value = row.ID.ToString() },
                    InvoicedQuantity = new QuantityType { Value = row.Quantity },
                    LineExtensionAmount = GetAmountType(row.PriceTotalExcludingVat),
                    Item = new ItemType {Name = row.Name},
                    Price = new PriceType
                    {
                        PriceAmount = GetAmountType(row.PriceExcludingVat)
                    }
                }).ToList()
            };

            // The serializer type matches the InvoiceType built above.
            var serializer = new XmlSerializer(typeof(UblSharp.InvoiceType));
            var writerSettings = new XmlWriterSettings
            {
                Indent = true,
                Encoding = Encoding.UTF8,
                OmitXmlDeclaration = true
            };

            var namespaces = new XmlSerializerNamespaces();
            // Registering these prefixes writes basic and aggregate components as cbc: and cac:
            // elements instead of generated prefixes.
            namespaces.Add("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
            namespaces.Add("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");

            using StringWriter sw = new();
            using var writer = XmlWriter.Create(sw, writerSettings);
            serializer.Serialize(writer, invoiceType, namespaces);
            return sw.ToString();
        }

        private UblSharp.UnqualifiedDataTypes.AmountType GetAmountType(decimal amount)
        {
            // Currency is fixed to EUR for every amount, whatever the invoice holds.
            return new UblSharp.UnqualifiedDataTypes.AmountType { currencyID = "EUR", Value = amount };
        }

        private UblSharp.CommonAggregateComponents.MonetaryTotalType GetLegalMonetaryTotal(Invoice invoice)
        {
            return new UblSharp.CommonAggregateComponents.MonetaryTotalType
            {
                // Subtotal minus any invoice level allowances
                LineExtensionAmount = GetAmountType(invoice.PriceTotalExcludingVat),
                // Subtotal excluding VAT minus any invoice level allowances
                TaxExclusiveAmount = GetAmountType(invoice.PriceTotalExcludingVat),
                // Subtotal including VAT minus any invoice level allowances
                TaxInclusiveAmount = GetAmountType(invoice.PriceTotalIncludingVat),
                // The amount to be paid by the customer.
                PayableAmount = GetAmountType(invoice.TotalAmountDue)
            };
        }

        private UblSharp.CommonAggregateComponents.PartyType CreateSupplierParty(Invoice invoice, Settings settings)
        {
            // Supplier data comes only from Settings. Null address and contact fields become empty
            // strings, a missing country gives an empty country code, and the company name is
            // passed on as it is.
            return new UblSharp.CommonAggregateComponents.PartyType
            {
                PartyName = new(1) { new() { Name = settings.CompanyName1 } },
                PostalAddress = new AddressType
                {
                    StreetName = settings.CompanyAddress1 ?? "",
                    CityName = settings.CompanyCity ?? "",
                    PostalZone = settings.CompanyZipCode ?? "",
                    Country = new CountryType
                    {
                        IdentificationCode = settings.CompanyCountry?.Code ?? ""
                    }
                },
                Contact = new()
                {
                    Name = settings.CompanyContactName ?? "",
                    ElectronicMail = settings.CompanyEmail ?? ""
                }
            };
        }

        private UblSharp.CommonAggregateComponents.PartyType CreateAccountingCustomerParty(Invoice invoice)
        {
            // Built like the supplier party, but reads name, address and contact from the
            // invoice's own customer fields, with the same empty-string defaults.
            return new UblSharp.CommonAggregateComponents.PartyType
            {
                PartyName = new(1) { new () { Name = invoice.Name1 } },
                PostalAddress = new AddressType
                {
                    StreetName = invoice.Address1 ?? "",
                    CityName = invoice.City ?? "",
                    PostalZone = invoice.PostalCode ?? "",
                    Country = new CountryType
                    {
                        IdentificationCode = invoice.Country?.Code ?? ""
                    }
                },
                Contact = new()
                {
                    Name = invoice.ContactName ?? "",
                    ElectronicMail = invoice.Email ?? ""
                }
            };
        }

        private List<UblSharp.CommonAggregateComponents.TaxTotalType> GetTaxTotals(Invoice invoice)
        {
            var list = new List<UblSharp.CommonAggregateComponents.TaxTotalType> ();
            // Rows are grouped by their VAT rate's ID, so every row needs a VatRate. Each group
            // becomes its own TaxTotal holding a single subtotal, and the total's tax amount
            // equals that subtotal's.
            foreach ( var item in invoice.Rows.GroupBy(x => x.VatRate.ID) )
            {
                var rows = item.ToList();
                // Any row of the group can supply the rate, since all of them share the same ID.
                var vatRate = rows.First().VatRate;
                list.Add(new TaxTotalType
                {
                    TaxAmount = GetAmountType(rows.Sum(x => x.VatTotal)),
                    TaxSubtotal = new()
                        {
                            new()
                            {
                                TaxableAmount = GetAmountType(rows.Sum(x => x.PriceTotalExcludingVat)),
                                TaxAmount = GetAmountType(rows.Sum(x => x.VatTotal)),
                                TaxCategory = new()
                                {
                                    ID = new IdentifierType
                                    {
                                        Value = GetTaxCategoryIdentifier(vatRate)
                                    },
                                    Percent  = new PercentType
                                    {
                                        Value = vatRate.Rate * 100
                                    },
                                    TaxScheme = new()
                                    {
                                        ID = new IdentifierType {Value = "VAT"},
                                        Name = new NameType{Value = "Value Added Tax"}
                                    }
                                }
                            }
                        }
                });
            }

            return list;
        }

        private string GetTaxCategoryIdentifier(VatRate vatRate)
        {
            // An explicit UblCode on the rate wins. Only an empty one falls back to the suggestion
            // below.
            if (!string.IsNullOrEmpty(vatRate.UblCode))
                return vatRate.UblCode;
            else
                return SuggestVatRateUblCode(vatRate);
        }

        private string SuggestVatRateUblCode(VatRate vatRate)
        {
            // Rates of 0.18 or more and positive rates up to 0.1 both map to Standard, so 0.21 and
            // 0.09 each give "S". Rates between 0.1 and 0.18, zero and negative rates fall through
            // to the name check. A name containing "vrij", compared in lower case, gives Exempt,
            // and anything else gives Zero, so a 0.15 rate with a plain name gives "Z".
            if (vatRate.Rate >= 0.18m)
            {
                return UblVatRateCode.Standard;
            }
            else if (vatRate.Rate <= 0.1m && vatRate.Rate > 0)
            {
                return UblVatRateCode.Standard;
            }
            else if (vatRate.Name.ToLower().Contains("vrij"))
            {
                return UblVatRateCode.Exempt;
            }
            else
                return UblVatRateCode.Zero;
        }
    }
}
