/*
 * Fills the database with random Dutch-style demo records: offerings, relations (customers or
 * suppliers), invoices with their rows, and expenses. Each public Add method opens a non-secured
 * object space, loads the lookup data it draws from into lists, creates the requested number of
 * new objects in that space and commits them all with a single CommitChanges at the end. Private
 * helpers build the text values by picking from fixed word lists and combining the picks. Invoices
 * and expenses copy their address data from existing relations and their prices from existing
 * offerings, so relations, VAT rates and offerings must already exist before AddInvoices or
 * AddExpenses can run.
 */
using DevExpress.ExpressApp;
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.services;

/// <summary>
/// The TestDataGeneratorService class provides methods to generate random test data for various entities like offerings, invoices, and relations.
/// </summary>
public class TestDataGeneratorService
{
    // _objectSpaceFactory is a non-secured object space factory used to create object spaces for data manipulation.
    private readonly INonSecuredObjectSpaceFactory _objectSpaceFactory;

    // _random is an instance of System.Random used to generate random values for various properties in the test data.
    private Random _random = new Random();

    /// <summary>
    /// Initializes a new instance of the TestDataGeneratorService class with the specified object space factory.
    /// </summary>
    /// <param name="objectSpaceFactory">The non-secured object space factory used to create object spaces for data manipulation.</param>
    public TestDataGeneratorService(INonSecuredObjectSpaceFactory objectSpaceFactory)
    {
        _objectSpaceFactory = objectSpaceFactory;
    }


    /// <summary>
    /// Adds a specified number of offerings to the database.
    /// </summary>
    /// <param name="count">The number of offerings to add.</param>
    public void AddOfferings(int count)
    {
        // The using block disposes the object space once the offerings have been committed.
        using (var objectSpace = _objectSpaceFactory.CreateNonSecuredObjectSpace<Offering>())
        {
            // GetOffering picks from this list through GetRandomItem, which throws when the list
            // is empty, so at least one VatRate must exist before this method runs.
            var vatRates = GetAll<VatRate>(objectSpace);
            var countries = GetAll<Country>(objectSpace);
            var countryNl = countries.FirstOrDefault(x => x.Code == "NL");
            // GetProductName is passed the loop index, so offerings created in the same second
            // still get distinct names.
            for (int i = 0; i < count; i++)
            {
                // CreateObject registers the new offering with the object space, so the result
                // does not need to be stored; the commit below persists it.
                var offering = GetOffering(objectSpace, vatRates, GetProductName(i));
            }

            // Every offering from the loop is saved in this one commit; if an exception is thrown
            // earlier in the loop, nothing from this call is committed.
            objectSpace.CommitChanges();
        }
    }

    /// <summary>
    /// Adds a specified number of invoices to the database.
    /// </summary>
    /// <param name="count">The number of invoices to add.</param>
    public void AddInvoices(int count)
    {
        var objectSpace = _objectSpaceFactory.CreateNonSecuredObjectSpace<Invoice>();
        var vatRates = GetAll<VatRate>(objectSpace);
        var countryNl = GetAll<Country>(objectSpace).FirstOrDefault(x => x.Code == "NL");
        // This list is the source of the previous invoice number, and the loop appends each new
        // invoice to it, so the next CreateInvoice call continues from the number just given.
        var invoices = GetAll<Invoice>(objectSpace);
        // CreateInvoice picks a relation from this list and CreateInvoiceRow picks from the
        // offering and VAT rate lists, so all three must be non-empty or GetRandomItem throws.
        var relations = GetAll<Relation>(objectSpace);
        var offerings = GetAll<Offering>(objectSpace);
        for (int i = 0; i < count; i++)
        {
            var invoice = CreateInvoice(objectSpace, invoices, relations, vatRates, offerings);
            // Without this append, every invoice in the batch would read the same last invoice and
            // receive the same number.
            invoices.Add(invoice);
        }

        // All invoices and their rows from the loop are saved together here.
        objectSpace.CommitChanges();
    }

    /// <summary>
    /// Adds a specified number of relations to the database.
    /// </summary>
    /// <param name="count">The number of relations to add.</param>
    public void AddRelations(int count)
    {
        var objectSpace = _objectSpaceFactory.CreateNonSecuredObjectSpace<Invoice>();
        var vatRates = GetAll<VatRate>(objectSpace);
        // GetRandomCountry indexes this list directly when it does not return the NL country, so
        // an empty list can throw there.
        var countries = GetAll<Country>(objectSpace);
        // Comes out null when no country has the code "NL"; GetRandomCountry then returns that
        // null for most relations.
        var countryNl = countries.FirstOrDefault(x => x.Code == "NL");
        // This local generator, not the shared _random field, feeds all the text helpers for the
        // relations built in this loop.
        var random = new Random();
        for (int i = 0; i < count; i++)
        {
            var relation = objectSpace.CreateObject<Relation>();
            relation.Address1 = CreateRandomStreet(random);
            relation.Address2 = CreateRandomAddress2(random);
            relation.Phone = CreateRandomPhoneNumber(random);
            // Random.Next excludes its upper bound, so the result is always a nine-digit number
            // between 110000000 and 999999998.
            relation.ChamberOfCommerceNumber = random.Next(110000000, 999999999).ToString();
            relation.AccountName = CreateRandomBankName(random);
            relation.City = CreateRandomCity(random);
            // ContactName must be set before Email, because CreateRandomEmail builds the address
            // from this name.
            relation.ContactName = CreateRandomName(random);
            relation.Country = GetRandomCountry(countries, countryNl);
            relation.Email = CreateRandomEmail(random, relation.ContactName);
            // Builds a Dutch-style VAT number of "NL", nine digits, "B0" and one digit from 1 to
            // 4, for example NL123456789B03.
            relation.VatNumber = "NL" + random.Next(111111111, 999999999).ToString() + "B0" + random.Next(1, 5).ToString();
            relation.PostalCode = CreateRandomZip(random);
            relation.Name1 = CreateRandomCompanyName(random);
        }

        // All relations from the loop are saved in this single commit.
        objectSpace.CommitChanges();
    }

    /// <summary>
    /// Adds a specified number of expenses to the database.
    /// </summary>
    /// <param name="count">The number of expenses to add.</param>
    public void AddExpenses(int count)
    {
        var objectSpace = _objectSpaceFactory.CreateNonSecuredObjectSpace<Invoice>();
        var vatRates = GetAll<VatRate>(objectSpace);
        var countries = GetAll<Country>(objectSpace);
        // GetRandomItem throws on an empty list, so at least one relation and one VatRate must
        // exist before expenses can be added.
        var relations = GetAll<Relation>(objectSpace);

        var countryNl = countries.FirstOrDefault(x => x.Code == "NL");
        var random = new Random();
        for (int i = 0; i < count; i++)
        {
            // Each expense is linked to a randomly chosen existing relation, and the relation's
            // address and contact fields are copied onto the expense below.
            var relation = GetRandomItem<Relation>(relations);
            var vatRate = GetRandomItem<VatRate>(vatRates);
            // Next(5, 1000) returns 5 to 999, so the offset runs from -495 to +499 days; a draw of
            // 5 gives about 16 months before the DateTimeService value and a draw of 999 about 16
            // months after it.
            var invoiceDate = DateTimeService.NowDt().AddDays(-500 + (_random.Next(5, 1000)));
            var expense = objectSpace.CreateObject<Expense>();
            // Every expense gets the same fixed bank account name and number rather than the
            // relation's account data.
            expense.AccountName = "ING Bank";
            expense.AccountNumber = "NL12INGB123456789";

            expense.Address1 = relation.Address1;
            expense.Address2 = relation.Address2;
            expense.City = relation.City;
            expense.ContactName = relation.ContactName;
            expense.Country = relation.Country;
            expense.Email = relation.Email;
            expense.Name1 = relation.Name1;
            expense.Name2 = relation.Name2;
            expense.Salutation = relation.Salutation;
            // These fields are copied by value from the relation, so later edits to the relation
            // do not change the expense.
            expense.VatNumber = relation.VatNumber;
            expense.Relation = relation;

            expense.VatRate = vatRate;
            // NextDouble returns a value from 0 up to but not including 1, so the amount excluding
            // VAT falls between 0 and just under 2000.
            expense.AmountExclVat = Convert.ToDecimal(_random.NextDouble() * 2000);
            expense.InvoiceDate = invoiceDate;
            // Next(0, 2) returns 0 or 1, which makes about half of the expenses paid.
            expense.IsPaid = _random.Next(0, 2) == 1;
            expense.Description = GetRandomProductName(random);
            // Zero means no share of the expense is marked private.
            expense.PercentagePrivate = 0;
        }

        // All expenses from the loop are saved together in this single commit.
        objectSpace.CommitChanges();
    }

    /// <summary>
    /// Returns the NL country for most calls and a random entry from the full list otherwise; since
    /// the full list can also contain NL, the real share of NL is somewhat higher.
    /// </summary>
    private Country GetRandomCountry(List<Country> countries, Country countryNl)
    {
        var random = new Random();
        // Next(1, 10) returns 1 to 9, so values 1 to 8 return the NL country in about 8 out of 9
        // calls; a draw of 9 falls through to the random pick.
        if (random.Next(1, 10) <= 8) return countryNl;

        return countries[random.Next(0, countries.Count)];
    }

    /// <summary>
    /// Builds a company name from an optional prefix, a last name and an optional legal form or
    /// trade word, for example "Gebr. de Vries Advies" or just "Bakker".
    /// </summary>
    private string CreateRandomCompanyName(Random r)
    {
        // The many empty entries make it likely that no prefix is chosen, and the same holds for
        // the suffix list.
        var first = new string[]
        {
            "Jan", "Van", "Gebr.", "K. van",
            "Koninklijke", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""
        };
        string[] second = new[]
        {
            "B.V.", "V.O.F.", "ICT", "Detachering", "& zonen", "Advies",
            "Grondwerken", "Handelsmaatschappij", "Onderzoeksbureau", "", "", "", "", "", "", "", ""
        };

        string name = SelectRandom(r, first);
        name += " " + GetRandomLastName(r);
        name += " " + SelectRandom(r, second);
        // An empty prefix or suffix leaves a leading, trailing or doubled space: for example "" +
        // " Bakker" + " " gives " Bakker ", which the Replace and Trim reduce to "Bakker".
        return name.Replace("  ", " ").Trim();
    }

    /// <summary>
    /// Produces a Dutch-style postal code of four digits and two capital letters with no space, for
    /// example "3511AB".
    /// </summary>
    private string CreateRandomZip(Random r)
    {
        var result = r.Next(1000, 9999).ToString();
        // The first character plus the string of the second forces string concatenation, where two
        // chars added together would give an int.
        var letters =
            (char)r.Next('A', 'Z') +
            ((char)r.Next('A', 'Z')).ToString();
        return result + letters;
    }

    /// <summary>
    /// Produces a ten-digit number that starts with 0 and has a dash after the fourth character.
    /// </summary>
    private string CreateRandomPhoneNumber(Random r)
    {
        var result = r.Next(110000000, 999999999);
        // For example, a draw of 123456789 gives "0123456789", and inserting at index 4 turns it
        // into "0123-456789".
        return ("0" + result.ToString()).Insert(4, "-");
    }

    /// <summary>
    /// Returns an empty string for most relations and otherwise a business-park line such as
    /// "Kantorenpark Molenpark".
    /// </summary>
    private string CreateRandomAddress2(Random r)
    {
        var appendices = new[]
        {
            "Bedrijventerrein", "Industrieterrein", "Kantorenpark", "Tradecenter", "Kantoortoren"
        };
        var first = new[]
        {
            "Olie", "Molen", "Oven", "Doren", "Veluw", "Dok", "Gevel", "Dressel", "Koper",
            "Massel", "Vooren", "Lux"
        };
        string[] second = new[]
        {
            "zijden", "park", "heim", "bracht", "hoven", "veld"
        };

        // Next(0, 7) returns 0 to 6, so only a draw of exactly 2 gives an address, about one call
        // in seven.
        if (r.Next(0, 7) == 2)
            return appendices[r.Next(0, appendices.Length)] + " " + first[r.Next(0, first.Length)] +
                   second[r.Next(0, second.Length)];

        return "";
    }

    private string CreateRandomBankName(Random r)
    {
        var banks = new[]
        {
            "ING", "KNAB", "ABN AMRO", "TRIODOS", "ASN", "RABOBANK"
        };
        return SelectRandom(r, banks);
    }

    /// <summary>
    /// Picks one city uniformly from the fixed list; it is chosen separately from the postal code,
    /// so the two need not match.
    /// </summary>
    private string CreateRandomCity(Random r)
    {
        var cities = new[]
        {
            "Utrecht", "Rotterdam", "Ede", "Amsterdam", "Gouda", "Dordrecht", "Groningen",
            "Reeuwijk", "Delft", "Leiden", "Vinkeveen", "Rijswijk", "Den Haag", "Arnhem",
            "Veenendaal", "Den Bosch", "Tilburg", "Waalwijk", "Egmond",
            "Hoorn", "Den Helder", "Amersfoort", "Zwolle"
        };
        return SelectRandom(r, cities);
    }

    /// <summary>
    /// Builds a street line such as "Lopikweg 12" or "Hazelaarlaan 7b": two parts joined into one
    /// word, a space, a house number and an optional letter.
    /// </summary>
    private string CreateRandomStreet(Random r)
    {
        var firstPart = new[]
        {
            "Van der Duin", "Lopik", "Ree", "Ossen", "Cirkel", "Burg. van Reenen", "Assen",
            "Ketel", "Stevin", "Duin", "Land", "Hazelaar", "Heester", "Orthensia", "Vuurdoorn",
            "Kamperfoelie", "Ezel", "Paarden"
        };
        var secondPart = new[]
        {
            "dreef", "singel", "weg", "straat", "laan", "kade", "park"
        };

        // Next(0, max) excludes max, so house numbers run from 0 to 199.
        var max = 200;
        // Only the first four entries add a letter; the many empty entries keep most house numbers
        // without one.
        var addendum = new[] { "a", "b", "c", "d", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        return firstPart[r.Next(0, firstPart.Length)] + secondPart[r.Next(0, secondPart.Length)] + " " +
               r.Next(0, max) + SelectRandom(r, addendum);
    }

    /// <summary>
    /// Combines a title or initials with a last name, for example "Dhr de Vries" or "K. Bakker".
    /// </summary>
    private string CreateRandomName(Random r)
    {
        var namePrefixes = new[] { "Dhr", "Mevr", "Jan", "K.", "C.", "D.", "O.", "L.", "H.", "R.", "Z.", "U.W." };

        return SelectRandom(r, namePrefixes) + " " + GetRandomLastName(r);
    }

    /// <summary>
    /// Derives an email address from the contact name in one of two styles, each chosen with about
    /// equal chance, and adds a random domain.
    /// </summary>
    private string CreateRandomEmail(Random r, string name)
    {
        // Dotted style: "K. Bakker" becomes "K..Bakker" and then "k..bakker", which the double-dot
        // replacement below shortens to "k.bakker".
        var result = name.Replace(" ", ".").ToLower();
        // Compact style removes both spaces and dots, so "K. Bakker" becomes "kbakker" and "Dhr de
        // Vries" becomes "dhrdevries".
        if (r.Next(0, 2) == 1) result = name.Replace(" ", "").Replace(".", "").ToLower();

        result = result.Replace("..", ".");
        string[] domains = new[]
        {
            "gmail.com", "outlook.com", "hotmail.com", "planet.nl", "ziggo.nl", "kpnmail.com",
            "one.nl", "tele2.nl", "telfort.nl", "tiscali.nl", "caiway.nl"
        };

        return result + "@" + SelectRandom(r, domains);
    }

    /// <summary>
    /// Picks an entry uniformly from the array; every caller in this class passes a fixed array
    /// that is never empty.
    /// </summary>
    private string SelectRandom(Random r, string[] list)
    {
        var index = r.Next(0, list.Length);
        return list[index];
    }

    /// <summary>
    /// Creates one invoice for a random existing relation, numbers it one higher than the last
    /// invoice in the list, fills it with random rows and sets random paid, draft and subject
    /// values.
    /// </summary>
    private Invoice CreateInvoice(IObjectSpace objectSpace, List<Invoice> invoices, List<Relation> relations,
        List<VatRate> vatRates, List<Offering> offerings)
    {
        // The previous number comes from whatever invoice is last in the list, which after the
        // first iteration of AddInvoices is the invoice created just before.
        var lastInvoice = invoices.LastOrDefault();
        var number = lastInvoice?.InvoiceNumberLong;
        if (number == null || number < 1000) number = 201800001;

        var relation = GetRandomItem<Relation>(relations);
        // Uses the same date rule as AddExpenses, an offset from -495 to +499 days, and the
        // delivery date below is set to the same day.
        var invoiceDate = DateTimeService.NowDt().AddDays(-500 + (_random.Next(5, 1000)));
        var invoice = objectSpace.CreateObject<Invoice>();
        invoice.AccountName = "ING Bank";
        invoice.AccountNumber = "NL12INGB123456789";

        invoice.Address1 = relation.Address1;
        invoice.Address2 = relation.Address2;
        invoice.City = relation.City;
        invoice.ContactName = relation.ContactName;
        invoice.Country = relation.Country;
        invoice.Email = relation.Email;
        invoice.Name1 = relation.Name1;
        invoice.Name2 = relation.Name2;
        invoice.Salutation = relation.Salutation;
        invoice.VatNumber = relation.VatNumber;
        invoice.Relation = relation;

        // The number after the last invoice's; when there is no earlier invoice or its number is
        // below 1000, the count starts at 201800001, so the first number given is 201800002.
        invoice.InvoiceNumber = (++number).ToString();
        invoice.InvoiceDate = invoiceDate;
        invoice.DeliveryDate = invoiceDate;
        // Next(2, 10) returns 2 to 9, and CreateInvoiceRows loops from 0 up to and including that
        // value, so each invoice gets between 3 and 10 rows.
        CreateInvoiceRows(objectSpace, invoice, vatRates, offerings, (_random.Next(2, 10)));
        invoice.IsPaid = _random.Next(0, 2) == 1;
        // Only unpaid invoices can become drafts, and half of those do, so on average half of all
        // invoices are paid, a quarter are drafts and a quarter are unpaid but final.
        invoice.IsDraft = !invoice.IsPaid && _random.Next(0, 2) == 1;
        // The subject is a single random product name, independent of the products on the rows.
        invoice.Subject = GetRandomProductName(_random);

        return invoice;
    }

    private void CreateInvoiceRows(IObjectSpace objectSpace, Invoice invoice, List<VatRate> vatRates,
        List<Offering> offerings, int count)
    {
        // The loop bound uses <=, so it runs count + 1 times; a count of 2 creates three rows.
        for (int i = 0; i <= count; i++)
        {
            CreateInvoiceRow(objectSpace, invoice, vatRates, offerings);
        }
    }

    /// <summary>
    /// Creates one invoice row from a random offering and links it to the invoice from both sides,
    /// through the invoice's Rows collection and the row's Invoice property.
    /// </summary>
    private InvoiceRow CreateInvoiceRow(IObjectSpace objectSpace, Invoice invoice, List<VatRate> vatRates,
        List<Offering> offerings)
    {
        var offering = GetRandomItem<Offering>(offerings);
        var row = objectSpace.CreateObject<InvoiceRow>();
        invoice.Rows.Add(row);
        // The row's VAT rate is drawn separately from the list and is not taken from the
        // offering's own VatRate.
        row.VatRate = GetRandomItem<VatRate>(vatRates);
        // Price, name and type are copied from the offering when the row is created, so later
        // price changes on the offering do not affect existing rows.
        row.PriceExcludingVat = offering.PriceExcludingVat;
        row.Name = offering.Name;
        row.OfferingType = offering.OfferingType;
        // Next(1, 10) gives a quantity from 1 to 9.
        row.Quantity = _random.Next(1, 10);
        row.ProductOrService = offering;
        row.Invoice = invoice;
        return row;
    }

    private string GetProductName(int counter)
    {
        // Joins a random product name, the DateTimeService.Now() value formatted down to the
        // second as yyyyMMddHHmmss, and the counter, for example "Router <timestamp> 3", so that
        // names differ between runs and within a run.
        return $"{GetRandomProductName(_random)} {DateTimeService.Now().ToString("yyyyMMddHHmmss")} {counter}";
    }

    /// <summary>
    /// Creates a new offering in the given object space with a random VAT rate, a price from 0 up
    /// to just under 2000 and a random OfferingTypeEnum value; the caller commits it.
    /// </summary>
    private Offering GetOffering(IObjectSpace objectSpace, List<VatRate> vatRates, string name)
    {
        var offering = objectSpace.CreateObject<Offering>();
        offering.Name = name;
        offering.VatRate = GetRandomItem<VatRate>(vatRates);
        offering.PriceExcludingVat = Convert.ToDecimal(_random.NextDouble() * 2000);
        offering.OfferingType = GetRandomEnumValue<OfferingTypeEnum>();
        return offering;
    }

    /// <summary>
    /// Loads every object of the type into a List so the callers can pick by index with
    /// GetRandomItem and, for invoices, append new items.
    /// </summary>
    private List<T> GetAll<T>(IObjectSpace objectSpace)
    {
        return objectSpace.GetObjects<T>().ToList();
    }

    /// <summary>
    /// Takes every value of the enum type from Enum.GetValues and returns one chosen uniformly,
    /// using a fresh Random for each call.
    /// </summary>
    private T GetRandomEnumValue<T>() where T : Enum
    {
        Array values = Enum.GetValues(typeof(T));
        Random random = new Random();
        return (T)values.GetValue(random.Next(values.Length));
    }

    /// <summary>
    /// Returns an entry chosen uniformly by index from the shared _random; for an empty list
    /// Next(0) returns 0 and the indexer throws ArgumentOutOfRangeException.
    /// </summary>
    private T GetRandomItem<T>(List<T> items)
    {
        return items[_random.Next(items.Count)];
    }

    /// <summary>
    /// Picks a Dutch product name uniformly from a fixed list; it is used for offering names,
    /// invoice subjects and expense descriptions.
    /// </summary>
    private string GetRandomProductName(Random r)
    {
        var productNames = new[]
        {
            "Laptop", "Smartphone", "Tablet", "Monitor", "Toetsenbord", "Muis", "Printer", "Scanner",
            "Koptelefoon", "Luidsprekers", "Webcam", "Router", "Modem", "USB-stick",
            "Externe harde schijf", "SSD", "RAM-geheugen", "Moederbord", "Processor",
            "Videokaart", "Netwerkkaart", "Voeding", "Behuizing", "Koeler", "Ventilator",
            "CD/DVD-brander", "Blu-ray speler", "Projector", "Beamer", "Microfoon",
            "Smartwatch", "Fitness tracker", "E-reader", "Gameconsole", "Joystick",
            "Gamepad", "VR-headset", "3D-printer", "Digitale camera", "Videocamera",
            "Fotolijst", "Smart home hub", "Slimme lamp", "Slimme thermostaat",
            "Slimme deurbel", "Slimme slot", "Slimme rookmelder", "Slimme stekker",
            "Slimme schakelaar", "Slimme sensor"
        };


        return SelectRandom(r, productNames);
    }

    /// <summary>
    /// Picks a last name uniformly from a fixed list of Dutch surnames; company names and contact
    /// names both use it, so one relation can get two different surnames.
    /// </summary>
    private string GetRandomLastName(Random r)
    {
        var lastNames = new[]
        {
            "de Jong", "Jansen", "de Vries", "van den Berg", "van Dijk", "Bakker", "Janssen", "Visser",
            "Smit", "Meijer", "de Boer", "Mulder", "de Groot", "Bos", "Vos",
            "Peters", "Hendriks", "van Leeuwen", "Dekker", "Brouwer", "de Wit", "Dijkstra",
            "Smits", "de Graaf", "van der Meer", "Kok", "Jacobs", "van der Linden", "de Haan",
            "Vermeulen", "van den Heuvel", "van der Veen", "van den Broek", "de Bruin", "Schouten",
            "de Bruijn", "van Beek", "van der Heijden", "Willems", "van Vliet", "Hoekstra",
            "Maas", "Verhoeven", "Koster", "van Dam", "Prins", "Blom", "Huisman", "Peeters",
            "de Jonge", "Kuipers", "van der Wal", "van Veen", "Post", "Kuiper", "Veenstra",
            "Kramer", "van den Brink", "Scholten", "van Wijk", "Postma", "Martens", "Vink",
            "de Ruiter", "Timmermans", "Groen", "van de Ven", "Gerritsen", "Jonker",
            "van Loon", "Boer", "Willemsen", "Smeets", "de Lange", "Bosch", "de Vos", "van Dongen",
            "Schipper", "de Koning", "Koning", "van der Laan", "Driessen", "van Doorn",
            "Hermans", "Evers", "van der Velden", "van den Bosch", "van der Meulen", "Hofman",
            "Bosman", "Wolters", "Sanders", "Mol", "van der Horst", "Kuijpers", "Molenaar",
            "de Leeuw", "Verbeek", "Stam", "Kroon", "Groot", "Timmer", "de Rooij", "Wouters",
            "Groeneveld", "Roos", "de Haas", "Schaap", "van Rijn", "Bosma", "Pronk", "Koopman",
            "Vonk", "Verhagen", "Snijders", "Dekkers", "van Es", "Zijlstra", "van der Velde",
            "Versteeg", "Boon", "Klein", "Stevens", "Simons", "Gerrits", "Aarts", "Otten",
            "Muller", "Verweij", "Bouwman", "van Schaik", "Blok", "de Jager", "Klaassen", "Jager",
            "Rutten", "Damen", "van Eijk", "van der Heide", "Cornelissen", "van Rooij", "Vermeer",
            "Geurts", "Bouman", "Franken", "Teunissen", "Faber", "Lammers", "Boersma", "Arts",
            "Roelofs", "Buijs", "van Os", "Joosten", "Venema", "Verhoef", "Thijssen", "Derksen",
            "Schuurman", "Visscher", "Derks", "Goossens", "van den Akker", "Wiersma", "Kersten",
            "Timmerman", "van der Werf", "Baas", "Baars", "Brouwers", "van Essen", "van Lieshout",
            "Kamphuis", "van der Plas", "van Driel", "Wessels", "van Rooijen", "Hoek", "van Rossum",
            "Zwart", "van Eck", "van Gils", "Bouma", "Arends", "van der Ploeg", "van der Steen",
            "van den Bos", "Vissers", "Bijl", "Hartman", "Knol", "Tromp", "van Dalen", "Terpstra",
            "de Ruijter", "Hoogendoorn", "Rietveld", "den Hartog", "van Berkel", "Kooistra",
            "Feenstra", "Boonstra", "van de Pol", "Schut", "den Boer", "Pieters", "Koopmans",
            "Keizer", "Konings", "Stolk", "van Zanten", "de Ridder", "Smulders", "Veldman",
            "Schepers", "van Vugt", "Brink", "Boers", "van der Molen", "Vis", "de Waal", "de Jongh",
            "van der Zee", "Nieuwenhuis", "Albers", "Brand", "Brinkman", "Klomp", "van Duijn",
            "Keijzer", "van Velzen", "van der Sluis", "van der Veer", "van Egmond", "Schreurs",
            "Kooijman", "van Hoof", "Verheijen", "Lamers", "Kool", "Nijenhuis", "Heemskerk",
            "Heijnen", "Willemse", "Nijland", "Brands", "Reinders", "Leenders", "de Visser",
            "Berends", "Meijers", "de Kok", "Bergsma", "van Gelder", "Veldhuis", "Ruiter",
            "Schippers", "Drost", "Theunissen", "Swinkels", "Wijnen", "Schutte", "Verschoor",
            "van der Linde", "Hoogeveen", "Wagenaar", "van der Hoeven", "de Wilde", "Kooij",
            "Fransen", "Manders", "Klaver", "Mulders", "Jonkers", "van Kessel", "van Putten",
            "Steenbergen", "de Graaff", "Nijhuis", "Bongers", "van Kempen", "Bouwmeester",
            "Pol", "Franssen", "van der Burg", "Lemmens", "Geerts", "den Ouden", "Koops",
            "van Mourik", "Yilmaz", "de Winter", "van Ginkel", "Beckers", "van Wijngaarden",
            "Veerman", "Versluis", "Schreuder", "Bruinsma", "van Bergen", "Hendriksen", "Drenth",
            "de Laat", "van der Woude", "Groenendijk", "Schoenmakers", "Verheij", "Houben",
            "Valk", "van Kampen", "Swart", "Boom", "Boot", "van Houten", "van de Wetering",
            "Borst", "Coenen", "van de Laar", "Lubbers", "Timmers", "Kamp", "Nguyen", "Westra",
            "Weijers", "Oomen", "Kroes", "van der Meij", "de Beer", "Burger", "van der Ven",
            "van Hees", "van der Poel", "Berendsen", "Hiemstra", "Bruins", "van Laar",
            "van Alphen", "van Erp", "van der Kolk", "Scheffer", "Blaauw", "van der Lee",
            "van Keulen", "van den Bergh", "van Schijndel", "van den Hoek", "Moonen",
            "Raaijmakers", "Jaspers", "van Esch", "Engels", "Harmsen", "Dam", "van der Pol",
            "Vogel", "Schellekens", "de Waard", "Burgers", "Dijk", "Hoogland", "Beekman",
            "Dijkman", "Verkerk", "van Boxtel", "van der Hoek", "van Pelt", "Zonneveld",
            "Veldhuizen", "van Tol", "van Rijswijk", "van Oosten", "Elzinga", "Snijder",
            "Janssens", "Snel", "Huizinga", "Staal", "Hagen", "van den Hurk", "Heijmans",
            "Janse", "Pot", "Roest", "Koot", "van Tilburg", "van der Vliet", "van der Voort",
            "Koelewijn", "Douma", "van Soest", "van der Meijden", "Nijhof", "Smith", "Wolf",
            "Tol", "Kerkhof", "Kloosterman", "Kusters", "Bartels", "van Mierlo", "Schenk",
            "de Klerk", "van Engelen", "van Hal", "Stoop", "Donkers", "de Man", "Brugman",
            "de Kort", "Berkhout", "Vogels", "Klok", "Snoek", "Hermsen", "Smid", "Alberts",
            "Westerhof", "Troost", "Engelen", "den Hollander", "Witteveen", "Jonkman", "Veen",
            "van de Wiel", "Zuidema", "Koolen", "Scholte", "Pennings", "van der Weide", "van den Boogaard",
            "Bijlsma", "ter Horst", "Schmidt", "Zwaan", "Slot", "van Gestel", "de Bie", "Kremer",
            "van de Kamp", "Cox", "van der Aa", "Akkerman", "Ros", "van Delft", "Donker", "Hamers",
            "Schilder", "Reitsma", "de Weerd", "Meijerink", "van Kooten", "Hartog", "Wijnands",
            "Reijnders", "van de Sande", "Mertens", "de Zeeuw", "Hollander", "Buis", "van Santen",
            "Hendrikx", "Linders", "Bruin", "Kuijper", "Moes", "Claassen", "Miedema", "van Schie",
            "van Uden", "de Heer", "van der Valk", "Goedhart", "van den Boom", "Hol", "Schuurmans",
            "ter Haar", "Nijboer", "van der Graaf", "Mensink", "Polman", "Witte", "Bax",
            "van Deursen", "Stegeman", "Coolen", "Spaans", "Buitenhuis", "van Ingen", "van Buuren",
            "Wever", "van Hout", "Weber", "van Gent", "Schmitz", "van de Velde", "Verburg",
            "Hulshof", "Ooms", "van der Zwan", "van der Spek", "Verheul", "de Geus", "van Oorschot",
            "Bol", "van der Beek", "van Lierop", "Veltman", "Krijgsman", "ten Have", "Schrijver",
            "van Beers", "Beumer", "van Ham", "van der Zanden", "Cremers", "Nijman", "van der Vegt",
            "Haan", "Nijssen", "Kaya", "Verstappen", "Braam", "Vrolijk", "van Bruggen", "van Maanen",
            "Ali", "Hendrix", "Wassink", "Martina", "Oudshoorn", "Pater", "van Gool", "Laan", "van Dooren",
            "Krol", "van der Werff", "van Ooijen", "van Riel", "van Oosterhout", "Bal", "Romijn", "Verschuren",
            "Bloem", "Rademaker", "Veldkamp", "van Zon", "van den Oever", "van Haren", "Mohamed", "van Gemert",
            "Jans", "van Helden", "Gielen", "Klijn", "Kroeze", "van Kleef", "Ahmed", "van der Heiden", "Habets",
            "Hof", "Nijkamp", "Zwiers", "van 't Hof", "Lam", "Gorter", "Kanters", "van Noort", "Bekkers", "Bergman", "Scheepers",
            "van Bommel",
            "Dijkhuizen", "van der Putten", "Bleeker", "Pijnenburg", "Griffioen", "Krijnen", "Broeders", "de Goede",
            "van der Ham", "Hofstede", "de Roos", "de Roo", "van der Kooij", "de Zwart", "de Nijs", "Mooij",
            "van Aalst", "van Laarhoven", "Nauta", "Winter", "Broekhuizen", "Tijssen", "van Oort", "Bekker", "Rovers",
            "Hoogenboom", "Schot", "van Wanrooij", "Koenen", "Winters", "Hopman", "van Tongeren", "Prinsen",
            "Bouwhuis", "van de Graaf", "Luijten", "Maassen", "van Haaren", "Bogers", "de Wolf", "Yildiz",
            "van Iersel", "Ras", "Broers", "Nelissen", "van Hoorn", "Bron", "Verbruggen", "Spijker", "Landman",
            "Maat", "van Galen", "Kessels", "van Aken", "Wolfs", "Akkermans", "Heeren", "Oosting", "Verstegen",
            "van Ommen", "van Diepen", "Pieterse", "Sterk", "de Rijk", "Rozema", "Groenewegen", "Verboom", "Baan",
            "Jongsma", "Nieuwenhuizen", "Oerlemans", "Zandbergen", "Zegers", "Schonewille", "van der Sluijs", "Poot",
            "van Hemert", "Kleijn", "Pool", "van Oers", "van de Beek", "Linssen", "Vervoort", "Altena", "Cuijpers",
            "Vaessen", "Slagter", "van den Brand", "van der Hulst", "Hoving", "Aerts", "Beijer", "van Son", "van Dorp",
            "Wong", "van der Helm", "Spierings", "van Geffen", "Adema", "van Bree", "van Dijken", "Thomassen",
            "Yildirim", "Roelofsen", "Slingerland", "Oskam", "Singh", "de Witte", "Hageman", "Brandsma",
            "van Herk", "Koenders", "Blokland", "Bisschop", "Wind", "Kraan", "Geerlings", "Ligthart", "van Lith",
            "Verberne", "Wieringa", "van Klaveren", "Spaan", "Booij", "Scholtens", "Kingma", "Meester",
            "Wassenaar", "Kemper", "Rodenburg", "Aalders", "van Kesteren", "Schoemaker", "van Drunen",
            "van der Waal", "Dokter", "Rutgers", "Ouwehand", "van Lier", "Harms", "Nijmeijer", "Engel",
            "Hofstra", "Koch", "Walraven", "Bruggeman", "Storm", "Lucas", "van Zijl", "Pols", "Posthumus",
            "Hofland", "van Gelderen", "den Haan", "Claessens", "Lodder", "Öztürk", "Haak", "de Gier",
            "van Boven", "van Wingerden", "Demir", "Thomas", "van der Knaap", "van Hoek", "van den Ende",
            "Hassan", "Reijnen", "van Straten", "de Keijzer", "Zweers", "Hummel", "Jongen", "Klop",
            "Huizing", "van Kuijk", "van den Burg", "Segers", "Kruithof", "van Lent", "Cornelisse",
            "Hanssen", "Roovers", "van Breugel", "Vossen", "van Loenen", "Schimmel", "Westerveld",
            "Kolkman", "Oosterhof", "Şahin", "Dirks", "van Osch", "Tan", "Oost", "Olthof", "van der Wielen",
            "Winkel", "Doornbos", "van Bakel", "Hop", "Adams", "van den Hout", "Groeneweg", "Niemeijer",
            "Teeuwen", "de Greef", "Geelen", "Vogelaar", "Woudstra", "Otto", "Strik", "de Bont", "Voogt",
            "Homan", "van Loo", "Nagtegaal", "Maessen", "Bezemer", "Boogaard", "van de Kerkhof",
            "Hoogendijk", "Bronkhorst", "Loos", "Aalbers", "van de Water", "van Gerwen", "Bouw",
            "van Asselt", "Wissink", "Hut", "van den Berge", "Ploeg", "Aydin", "Kouwenhoven",
            "Broekman", "van Gorp", "Huijbregts", "van Amerongen", "Warmerdam", "Bremer", "Wisse",
            "Toonen", "van Gerven", "Leijten", "van Dommelen", "van Ewijk", "ten Hove",
            "van Manen", "de Reus", "Pouw", "Lucassen", "Bergmans", "Schoenmaker", "Langeveld",
            "van den Hoven", "van der Bijl", "Smolders", "Robben", "van der Burgt", "van den Dungen",
            "Jansma", "Kamps", "Berger", "Voortman", "van Strien", "van der Geest", "Ottens", "Meurs", "de Kruijf",
            "Kortekaas", "Wesselink", "Brons", "Kuijt", "Kranenburg", "van Andel", "Spruijt", "Drent", "den Hertog",
            "van Meurs", "den Otter", "Haverkamp", "Donders", "Koole", "Megens", "Groenewoud",
            "van der Weijden", "Bouwens", "van Geel", "Struik", "Vermeij", "van der Schaaf", "van der Wel",
            "Cheung", "Hage", "Biemans", "Kort", "Gijsbers", "Middelkoop", "Moerman", "Veenendaal", "Hansen", "Overbeek",
            "Admiraal", "van der Mark", "Spoelstra", "Werkman", "Kooiman", "van Grinsven", "Gubbels", "van der Kamp",
            "Koers", "Snippe", "Peek", "Hoekman", "Ouwerkerk", "Valkenburg", "Verdonk", "Coppens", "de Mooij",
            "van der Jagt", "Nagel", "Plomp", "Deckers", "Reuvers", "Broere", "van Ommeren", "Wesseling",
            "van der Stelt", "Özdemir", "Mostert", "Pijpers", "Vinke", "Wiggers", "Terlouw", "van der Wiel",
            "van Duin", "Groenen", "Ramakers", "van Veldhuizen", "Smink", "Wolff", "Postema", "Verhulst", "Bot",
            "Houtman", "Everts", "Rook", "Rijsdijk", "van Roon", "Petersen", "Kock", "Scheffers", "Barten", "van Dorst",
            "van der Sanden", "Claessen", "Tang", "Spruit", "van Bussel", "de Brouwer", "Rombouts", "van Zutphen",
            "Oosterhuis", "Top", "van Dijke", "Heinen", "van Mil", "den Besten", "Chen", "Ibrahim", "van Meel", "Somers",
            "Müller", "in 't Veld", "Verhoeff", "'t Hart", "den Heijer", "Strijker", "Hamstra", "Benjamins",
            "Langenberg", "de Hoog", "Schröder", "de Korte", "Nap", "van der Pluijm", "Wevers", "Voets",
            "Schneider", "Govers", "Velthuis", "Verhaar", "Vogelzang", "van den Elzen", "Simon", "van As", "Rijkers",
            "Koomen", "Zomer", "van Beurden", "van Barneveld", "Rensen", "van Vuuren", "Hensen", "Nuijten", "Boelens",
            "Knoop", "Kelder", "Struijk", "van den Hoogen", "Bus", "van der Vaart", "Los", "de Regt", "Oud", "Berg",
            "Verduijn", "Kunst", "van Buren", "Spee", "Boots", "Wouda", "Beelen", "Giesen", "van der Kooi", "Koetsier", "Marsman",
        };

        // The list is rebuilt on every call, so each draw has the same chance for every entry.
        return SelectRandom(r, lastNames);
    }
}
