/*
 * Seeds and migrates the application database during the framework's module update step.
 * UpdateDatabaseAfterUpdateSchema first reads a data version from a separate SQLite table named
 * __DB_Version. If no Settings object exists it seeds the initial data; otherwise it runs
 * version-gated migrations. Either way it then records the executing assembly's version. The
 * version bookkeeping opens its own SQLite connections on
 * AppStaticConfiguration.SqliteDatabasePath, apart from the ObjectSpace that holds the business
 * objects. Seeding order matters: Settings is created and committed first because later steps load
 * it back, and continents are created before countries so each country can find its continent by
 * code.
 */
#nullable enable

using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Updating;
using DevExpress.ExpressApp.Utils;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Logging;
using System.Globalization;
using System.Reflection;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Module.DatabaseUpdate;

// For more typical usage scenarios, be sure to check out https://docs.devexpress.com/eXpressAppFramework/DevExpress.ExpressApp.Updating.ModuleUpdater
public class Updater : ModuleUpdater
{
    /// <summary>
    /// Resolved from Dependencies on every access rather than held in a field. It is used only to
    /// load the report data for the seeded document templates.
    /// </summary>
    private IShowReportService ShowReportService => Dependencies.Get<IShowReportService>();

    public Updater(IObjectSpace objectSpace, Version currentDBVersion) :
        base(objectSpace, currentDBVersion)
    {
    }

    /// <summary>
    /// The path taken depends on whether a Settings object exists, not on the stored version. Both
    /// versions are read before any seeding so the comparison reflects the state at startup. The
    /// new version is written last and on both paths. Because StoreInitialData catches and logs its
    /// own exceptions, the version is still written when seeding stops partway.
    /// </summary>
    public override void UpdateDatabaseAfterUpdateSchema()
    {
        base.UpdateDatabaseAfterUpdateSchema();

        // Determine db version and assembly version
        var dbVersion = GetCurrentDbVersion();
        var newDbVersion = GetAssemblyVersion();

        // If database not yet initialized - create the data for it
        if(!IsDataInitialized())
        {
            // Store our initial data
            StoreInitialData();
        }
        else
        {
            // Db was already created before.
            // Perform update as needed
            CreateUpdatedData(dbVersion, newDbVersion);
        }

        // Store new db version
        StoreNewDbVersion(dbVersion, newDbVersion);

    }

    private void CreateUpdatedData(Version dbVersion, Version newDbVersion)
    {
        // Map VatRate business objects to UBL tax category codes

        if(dbVersion < new Version("1.0.6.0"))
        {
            AddUblCodesToVatRates();
        }
    }

    /// <summary>
    /// Add initial data to database
    /// </summary>
    private void StoreInitialData()
    {
        // The try covers every seeding step. An exception anywhere skips the remaining steps and
        // the final commit and is logged rather than rethrown. An example is the
        // NotSupportedException from InsertVatRates for a culture other than nl-NL. AddSettings
        // has already committed Settings by then, so the next run sees Settings and takes the
        // update path instead of seeding again.
        try
        {
            // Must run first. AddDocumentTemplates and InsertVatRates fetch this Settings object
            // back from the object space, and AddDocumentTemplates indexes the first result
            // directly.
            var settings = AddSettings();
            InsertContinents();
            // Runs after InsertContinents because each country looks up its continent by code
            // while it is created.
            InsertCountries();
            // Receives the same tracked Settings instance, so the default payment type it sets is
            // saved with the object-space commits.
            AddSettingsPaymentTypes(settings);
            AddDocumentTemplates();
            InsertVatRates();
            settings.CompanyCountry = AppStaticConfiguration.GetDefaultCountry(ObjectSpace);

            // Commits the VAT rates and the company country; no step commits these on its own.
            // The continents and countries were already committed by AddSettingsPaymentTypes and
            // AddDocumentTemplates, unless both returned early.
            ObjectSpace.CommitChanges();
        }
        catch(Exception ex)
        {
            // The logger is resolved only when a failure happens. Logging is the only handling:
            // the caller continues and stores the new version.
            Dependencies.Get<ILogger<Updater>>().LogError(ex, "StoreInitialData failed");
        }
    }

    private void StoreNewDbVersion(Version dbVersion, Version newDbVersion)
    {
        if (dbVersion != newDbVersion)
        {
            SetCurrentDbVersion(newDbVersion);
        }
    }

    private Version GetAssemblyVersion()
    {
        // The null-forgiving operator asserts that the assembly name carries a version. Nullable
        // analysis is enabled in this file, so without it the return would raise a warning.
        return Assembly.GetExecutingAssembly().GetName().Version!;
    }

    private Version GetCurrentDbVersion()
    {
        // Each helper call runs on this one connection, which is disposed when the block ends,
        // including on the early return.
        using (var connection = GetOpenConnection())
        {
            CreateDbVersionTableIfNotExists(connection);

            // If no entry is in the database, return 1.0.0.0, or else return the stored db version
            if(DbVersionRecords(connection) <= 0)
            {
                return new Version("1.0.0.0");
            }
            else
            {
                var command = connection.CreateCommand();
                // LIMIT 1 without ORDER BY returns an arbitrary row. SetCurrentDbVersion keeps the
                // table at one row, so in practice that row is the version.
                command.CommandText = "SELECT Version FROM __DB_Version LIMIT 1;";
                var queryResult = command.ExecuteScalar();
                // Parses text of the form major.minor[.build[.revision]], which is the format
                // InsertDbVersionRecord writes via Version.ToString. Text in any other form makes
                // the Version constructor throw.
                return new Version(queryResult!.ToString()!);
            }
        }
    }

    /// <summary>
    /// Delete-then-insert keeps at most one row. The table has no key, so a plain INSERT would add
    /// rows alongside the old ones.
    /// </summary>
    private void SetCurrentDbVersion(Version version)
    {
        using (var connection = GetOpenConnection())
        {
            CreateDbVersionTableIfNotExists(connection);

            // Make sure there is only a singe entry "Version" in the database
            DeleteDbVersionRecords(connection);

            // Add db version record
            InsertDbVersionRecord(connection, version);
        }
    }

    private void InsertDbVersionRecord(SqliteConnection connection, Version version)
    {
        var command = connection.CreateCommand();
        command.CommandText = "INSERT INTO __DB_Version (Version) VALUES ($version);";
        command.Parameters.AddWithValue("$version", version.ToString());
        command.ExecuteNonQuery();
    }

    private void DeleteDbVersionRecords(SqliteConnection connection)
    {
        var command = connection.CreateCommand();
        command.CommandText = "DELETE FROM __DB_Version;";
        command.ExecuteNonQuery();
    }

    /// <summary>
    /// SQLite returns count(*) as a 64-bit integer, and Convert.ToInt32 narrows it to int for the
    /// comparison in GetCurrentDbVersion.
    /// </summary>
    private int DbVersionRecords(SqliteConnection connection)
    {
        var command = connection.CreateCommand();
        command.CommandText = "SELECT count(*) FROM __DB_Version;";
        return Convert.ToInt32(command.ExecuteScalar());
    }

    /// <summary>
    /// The table has a single text column and no primary key. The one-row rule is kept only by
    /// SetCurrentDbVersion.
    /// </summary>
    private void CreateDbVersionTable(SqliteConnection connection)
    {
        var command = connection.CreateCommand();
        command.CommandText = @"
                    CREATE TABLE ""__DB_Version""(
                        ""Version"" TEXT NOT NULL 
                    );";
        command.ExecuteNonQuery();
    }

    /// <summary>
    /// Called before every read and write of the version, so the table exists from the first use on
    /// any database.
    /// </summary>
    private void CreateDbVersionTableIfNotExists(SqliteConnection connection)
    {
        if (!DbVersionTableExists(connection))
        {
            CreateDbVersionTable(connection);
        }
    }

    private bool DbVersionTableExists(SqliteConnection connection)
    {
        return TableExists(connection, "__DB_Version");
    }

    /// <summary>
    /// Looks up the name in sqlite_master, the SQLite catalog. With no matching row ExecuteScalar
    /// yields null. The "as string ?? """ expression turns that into an empty string, so the method
    /// returns false; a found name returns true.
    /// </summary>
    private bool TableExists(SqliteConnection connection, string tableName)
    {
        var command = connection.CreateCommand();
        command.CommandText = "SELECT name FROM sqlite_master WHERE type='table' AND name=$tableName;";
        command.Parameters.AddWithValue("$tableName", tableName);
        return !string.IsNullOrEmpty(command.ExecuteScalar() as string ?? "");
    }

    private SqliteConnection GetOpenConnection()
    {
        // Returns a new open connection on every call, and the caller owns and disposes it. The
        // connection string is built by concatenating the configured database path.
        var connection = new SqliteConnection("Data Source=" + AppStaticConfiguration.SqliteDatabasePath);
        connection.Open();
        return connection;
    }

    private void AddUblCodesToVatRates()
    {
        // Update existing VatRate records with UBL tax category codes

        var vatRates = ObjectSpace.GetObjectsQuery<VatRate>();
        // The branches are checked in order and the first match wins. Traces: "BTW 21%" at 0.21
        // becomes Standard. "BTW-vrij" at 0 becomes Exempt. "BTW-verlegd" at 0 with ReverseCharge
        // set becomes ReverseCharge. "BTW 0%" becomes Zero. A positive rate with ReverseCharge set
        // still becomes Standard. A negative rate that matches nothing keeps its current UblCode.
        foreach(var vatRate in vatRates)
        {
            // Default mapping: if rate > 0 => standard VAT code
            if(vatRate.Rate > 0)
            {
                vatRate.UblCode = UblVatRateCode.Standard;
            }
            // Check if vat rate name contains "vrij" => exempt
            else if(!string.IsNullOrEmpty(vatRate.Name) && vatRate.Name.Contains("vrij"))
            {
                vatRate.UblCode = UblVatRateCode.Exempt;
            }
            // Check if reverse charge
            else if(vatRate.ReverseCharge)
            {
                vatRate.UblCode = UblVatRateCode.ReverseCharge;
            }
            // Default zero rate
            else if(vatRate.Rate == 0)
            {
                vatRate.UblCode = UblVatRateCode.Zero;
            }
        }
    }

    /// <summary>
    /// Any Settings object, even one with no other seeded data, counts as initialized.
    /// </summary>
    private bool IsDataInitialized()
    {
        return ObjectSpace.GetObjectsCount(typeof(Settings)) > 0;
    }

    public override void UpdateDatabaseBeforeUpdateSchema()
    {
        base.UpdateDatabaseBeforeUpdateSchema();
    }

    /// <summary>
    /// Each template type is checked on its own, so only the missing kinds are created. When all
    /// three exist the method returns before committing anything.
    /// </summary>
    private void AddDocumentTemplates()
    {
        var hasInvoiceTemplates = ObjectSpace.GetObjectsCount(typeof(InvoiceTemplate)) > 0;
        var hasQuotationTemplates = ObjectSpace.GetObjectsCount(typeof(QuotationTemplate)) > 0;
        var hasInvoiceReminderTemplates = ObjectSpace.GetObjectsCount(typeof(ReminderTemplate)) > 0;
        var allTemplatesExist = hasInvoiceTemplates && hasQuotationTemplates && hasInvoiceReminderTemplates;

        if(allTemplatesExist)
        {
            // Templates already exist, skip
            return;
        }

        // Load settings (this is created in AddSettings())
        var settings = ObjectSpace.GetObjects<Settings>()[0];

        // Add templates
        if(!hasInvoiceTemplates)
        {
            // AddInvoiceTemplates catches and logs its own errors, but the quotation and reminder
            // methods do not. A failure in either of those propagates to StoreInitialData's catch
            // and skips the commit below.
            AddInvoiceTemplates(settings);
        }

        if(!hasQuotationTemplates)
        {
            AddQuotationTemplates(settings);
        }
        if(!hasInvoiceReminderTemplates)
        {
            AddInvoiceReminderTemplates(settings);
        }

        // Commits every pending change in the shared object space, including the templates and the
        // Settings defaults assigned to them.
        ObjectSpace.CommitChanges();
    }

    /// <summary>
    /// Create invoice templates and add the default template to the settings
    /// </summary>
    /// <param name="settings"></param>
    private void AddInvoiceTemplates(Settings settings)
    {
        // On a failure after the first template is created, that template stays pending in the
        // object space and is saved by AddDocumentTemplates' commit.
        try
        {
            // Create Dutch invoice template (default)
            var dutchInvoiceTemplate = ObjectSpace.CreateObject<InvoiceTemplate>();
            // Looks up a localized string by group "dorvovik" and item name. The same group is
            // used for every template text in this class.
            dutchInvoiceTemplate.TemplateName = CaptionHelper.GetLocalizedText(
                "dorvovik", 
                "document_template_invoice_default_name");
            // The report layout is loaded through the service by its configured display name.
            dutchInvoiceTemplate.Report = ShowReportService.GetReportData(AppStaticConfiguration.ReportInvoiceDefaultDisplayName);
            // The payment term for the seeded invoice templates is 30 days.
            dutchInvoiceTemplate.DefaultPaymentInDays = 30;
            dutchInvoiceTemplate.DocumentTitle = CaptionHelper.GetLocalizedText("dorvovik", "settings_invoice_title");
            dutchInvoiceTemplate.Header = CaptionHelper.GetLocalizedText("dorvovik", "settings_invoice_header");
            dutchInvoiceTemplate.Footer = CaptionHelper.GetLocalizedText("dorvovik", "settings_invoice_footer");
            dutchInvoiceTemplate.MailSubject = CaptionHelper.GetLocalizedText("dorvovik", "settings_invoice_mail_subject");
            dutchInvoiceTemplate.MailBody = CaptionHelper.GetLocalizedText("dorvovik", "settings_invoice_mail_body");
            // Only this template becomes the Settings default. The English template below is
            // created in the same object space without being referenced from Settings.
            settings.DefaultInvoiceDocumentTemplate = dutchInvoiceTemplate;

            // Create English invoice template
            var englishInvoiceTemplate = ObjectSpace.CreateObject<InvoiceTemplate>();
            englishInvoiceTemplate.TemplateName = CaptionHelper.GetLocalizedText(
                "dorvovik", 
                "document_template_invoice_default_name_en");
            englishInvoiceTemplate.Report = ShowReportService.GetReportData(AppStaticConfiguration.ReportInvoiceDefaultDisplayNameEn);
            englishInvoiceTemplate.DefaultPaymentInDays = 30;
            englishInvoiceTemplate.DocumentTitle = CaptionHelper.GetLocalizedText("dorvovik", "settings_invoice_title_en");
            englishInvoiceTemplate.Header = CaptionHelper.GetLocalizedText("dorvovik", "settings_invoice_header_en");
            englishInvoiceTemplate.Footer = CaptionHelper.GetLocalizedText("dorvovik", "settings_invoice_footer_en");
            englishInvoiceTemplate.MailSubject = CaptionHelper.GetLocalizedText("dorvovik", "settings_invoice_mail_subject_en");
            englishInvoiceTemplate.MailBody = CaptionHelper.GetLocalizedText("dorvovik", "settings_invoice_mail_body_en");
        }
        catch(Exception ex)
        {
            Dependencies.Get<ILogger<Updater>>().LogError(ex, "AddInvoiceTemplates failed");
        }
    }

    /// <summary>
    /// Create quotation templates and add the default template to the settings
    /// </summary>
    /// <param name="settings"></param>
    private void AddQuotationTemplates(Settings settings)
    {
        // Create Dutch quotation template (default)
        var dutchQuotationTemplate = ObjectSpace.CreateObject<QuotationTemplate>();
        dutchQuotationTemplate.TemplateName = CaptionHelper.GetLocalizedText(
            "dorvovik", 
            "document_template_quotation_default_name");
        // Same construction as the invoice templates, but without a try block, so any exception
        // here propagates to the caller.
        dutchQuotationTemplate.Report = ShowReportService.GetReportData(AppStaticConfiguration.ReportQuotationDefaultDisplayName);
        // Quotations are valid for 30 days by default.
        dutchQuotationTemplate.DefaultValidityInDays = 30;
        dutchQuotationTemplate.DocumentTitle = CaptionHelper.GetLocalizedText("dorvovik", "settings_quotation_title");
        dutchQuotationTemplate.Header = CaptionHelper.GetLocalizedText("dorvovik", "settings_quotation_header");
        dutchQuotationTemplate.Footer = CaptionHelper.GetLocalizedText("dorvovik", "settings_quotation_footer");
        dutchQuotationTemplate.MailSubject = CaptionHelper.GetLocalizedText("dorvovik", "settings_quotation_mail_subject");
        dutchQuotationTemplate.MailBody = CaptionHelper.GetLocalizedText("dorvovik", "settings_quotation_mail_body");
        // Only the first quotation template is assigned as the Settings default.
        settings.DefaultQuotationDocumentTemplate = dutchQuotationTemplate;

        // Create English quotation template
        var englishQuotationTemplate = ObjectSpace.CreateObject<QuotationTemplate>();
        englishQuotationTemplate.TemplateName = CaptionHelper.GetLocalizedText(
            "dorvovik", 
            "document_template_quotation_default_name_en");
        englishQuotationTemplate.Report = ShowReportService.GetReportData(AppStaticConfiguration.ReportQuotationDefaultDisplayNameEn);
        englishQuotationTemplate.DefaultValidityInDays = 30;
        englishQuotationTemplate.DocumentTitle = CaptionHelper.GetLocalizedText("dorvovik", "settings_quotation_title_en");
        englishQuotationTemplate.Header = CaptionHelper.GetLocalizedText("dorvovik", "settings_quotation_header_en");
        englishQuotationTemplate.Footer = CaptionHelper.GetLocalizedText("dorvovik", "settings_quotation_footer_en");
        englishQuotationTemplate.MailSubject = CaptionHelper.GetLocalizedText("dorvovik", "settings_quotation_mail_subject_en");
        englishQuotationTemplate.MailBody = CaptionHelper.GetLocalizedText("dorvovik", "settings_quotation_mail_body_en");
    }

    /// <summary>
    /// Create invoice reminder templates and add the default template to the settings
    /// </summary>
    /// <param name="settings"></param>
    private void AddInvoiceReminderTemplates(Settings settings)
    {
        // Create Dutch reminder template (default)
        var dutchReminderTemplate = ObjectSpace.CreateObject<ReminderTemplate>();
        dutchReminderTemplate.TemplateName = CaptionHelper.GetLocalizedText(
            "dorvovik", 
            "document_template_reminder_default_name");
        // Reminder templates load their report by the reminder display names from
        // AppStaticConfiguration.
        dutchReminderTemplate.Report = ShowReportService.GetReportData(AppStaticConfiguration.ReportReminderDefaultDisplayName);
        // Reminders get a shorter payment term, 7 days, than the 30 days on invoices.
        dutchReminderTemplate.DefaultPaymentInDays = 7;
        dutchReminderTemplate.DocumentTitle = CaptionHelper.GetLocalizedText("dorvovik", "settings_invoice_reminder_title");
        dutchReminderTemplate.Header = CaptionHelper.GetLocalizedText("dorvovik", "settings_invoice_reminder_header");
        dutchReminderTemplate.Footer = CaptionHelper.GetLocalizedText("dorvovik", "settings_invoice_reminder_footer");
        dutchReminderTemplate.MailSubject = CaptionHelper.GetLocalizedText("dorvovik", "settings_invoice_reminder_mail_subject");
        dutchReminderTemplate.MailBody = CaptionHelper.GetLocalizedText("dorvovik", "settings_invoice_reminder_mail_body");
        // Only the first reminder template is assigned as the Settings default.
        settings.DefaultReminderDocumentTemplate = dutchReminderTemplate;

        // Create English reminder template
        var englishReminderTemplate = ObjectSpace.CreateObject<ReminderTemplate>();
        englishReminderTemplate.TemplateName = CaptionHelper.GetLocalizedText(
            "dorvovik", 
            "document_template_reminder_default_name_en");
        englishReminderTemplate.Report = ShowReportService.GetReportData(AppStaticConfiguration.ReportReminderDefaultDisplayNameEn);
        englishReminderTemplate.DefaultPaymentInDays = 7;
        englishReminderTemplate.DocumentTitle = CaptionHelper.GetLocalizedText("dorvovik", "settings_invoice_reminder_title_en");
        englishReminderTemplate.Header = CaptionHelper.GetLocalizedText("dorvovik", "settings_invoice_reminder_header_en");
        englishReminderTemplate.Footer = CaptionHelper.GetLocalizedText("dorvovik", "settings_invoice_reminder_footer_en");
        englishReminderTemplate.MailSubject = CaptionHelper.GetLocalizedText("dorvovik", "settings_invoice_reminder_mail_subject_en");
        englishReminderTemplate.MailBody = CaptionHelper.GetLocalizedText("dorvovik", "settings_invoice_reminder_mail_body_en");
    }

    private Settings AddSettings()
    {
        // Settings is committed at once so it is stored before AddDocumentTemplates and
        // InsertVatRates load it back with GetObjects. This also makes IsDataInitialized report
        // true on later runs even if a later step fails.
        var settings = ObjectSpace.CreateObject<Settings>();

        ObjectSpace.CommitChanges();

        return settings;
    }

    private void InsertVatRates()
    {
        // The match on the exact culture name "nl-NL" is the only supported case. Any other name,
        // including "nl" or "nl-BE", reaches the throw below.
        if (CultureInfo.CurrentCulture.Name == "nl-NL")
        {
            // Rates are fractions, not percentages: 0.21m stands for 21%. The result is kept
            // because this rate becomes the Settings default.
            var vatRateHigh = this.CreateVatRate("BTW 21%", 0.21m, UblVatRateCode.Standard);
            this.CreateVatRate("BTW 9%", 0.09m, UblVatRateCode.Standard);
            this.CreateVatRate("BTW 0%", 0, UblVatRateCode.Zero);
            this.CreateVatRate("BTW-vrij", 0, UblVatRateCode.Exempt);
            // This is the only rate created with ReverseCharge set; the others use the parameter's
            // default of false.
            this.CreateVatRate("BTW-verlegd", 0, UblVatRateCode.ReverseCharge, reverseCharge: true);

            // The null-forgiving operator relies on AddSettings having committed a Settings object
            // earlier in the seeding order.
            var settings = ObjectSpace.GetObjects<Settings>().FirstOrDefault();
            settings!.DefaultVatRate = vatRateHigh;
            return;
        }

        // This throw lands in StoreInitialData's catch. No VAT rates are saved, and the company
        // country and final commit are skipped.
        throw new NotSupportedException($"Add {CultureInfo.CurrentCulture.Name} culture support for vat rates");
    }

    /// <summary>
    /// The percentage parameter is stored as given, so callers pass fractions such as 0.09m for 9%.
    /// ublCode takes one of the UblVatRateCode string values. The object is created but not
    /// committed.
    /// </summary>
    private VatRate CreateVatRate(string name, decimal percentage, string ublCode, bool reverseCharge = false)
    {
        var vatRate = ObjectSpace.CreateObject<VatRate>();
        vatRate.Name = name;
        vatRate.Rate = percentage;
        vatRate.ReverseCharge = reverseCharge;
        vatRate.UblCode = ublCode;
        return vatRate;
    }

    private void AddSettingsPaymentTypes(Settings settings)
    {
        // Any existing payment type skips the whole step, so the three defaults are created only
        // into an empty table.
        if (ObjectSpace.GetObjectsCount(typeof(PaymentType)) > 0)
        {
            return;
        }

        // This overload takes a third argument, which is the text to use when no localized value
        // exists. The first payment type created, bank transfer, becomes the Settings default
        // below.
        var paymentType = AddPaymentType(CaptionHelper.GetLocalizedText(
            "dorvovik", 
            "payment_type_bank_transfer", 
            "Bank Transfer"));
        AddPaymentType(CaptionHelper.GetLocalizedText("dorvovik", "payment_type_card", "Card"));
        AddPaymentType(CaptionHelper.GetLocalizedText("dorvovik", "payment_type_cash", "Cash"));
        settings.DefaultPaymentType = paymentType;

        ObjectSpace.CommitChanges();
    }

    private PaymentType AddPaymentType(string name)
    {
        var paymentType = ObjectSpace.CreateObject<PaymentType>();
        paymentType.Name = name;
        return paymentType;
    }

    private void InsertContinents()
    {
        // The step is skipped when the object space cannot create Continent objects.
        // InsertCountries applies the same check for Country.
        if (ObjectSpace.CanInstantiate(typeof(Continent)) == false)
        {
            return;
        }

        InsertContinent("AF", "Afrika");
        InsertContinent("AN", "Antarctica");
        InsertContinent("AS", "Azie");
        InsertContinent("EU", "Europa");
        InsertContinent("NA", "Noord-Amerika");
        InsertContinent("OC", "Australie");
        InsertContinent("SA", "Zuid-Amerika");
    }

    private void InsertContinent(string code, string name)
    {
        // Passing true searches in-transaction, so continents created earlier in this run but not
        // yet committed also count. A repeated code is therefore skipped rather than duplicated.
        var continent = ObjectSpace.FirstOrDefault<Continent>(x => x.Code == code, true);
        if (continent != null)
        {
            return;
        }

        // Creation is left uncommitted here; later commits in the seeding sequence save it.
        var newContinent = ObjectSpace.CreateObject<Continent>();
        newContinent.Name = name;
        newContinent.Code = code;
    }

    private void InsertCountries()
    {
        if (ObjectSpace.CanInstantiate(typeof(Country)) == false)
        {
            return;
        }

        // The presence of "NL" is taken to mean the list was already seeded, and the whole list is
        // skipped. Individual codes are still checked in InsertCountry.
        var country = ObjectSpace.FirstOrDefault<Country>(x => x.Code == "NL");
        if (country != null)
        {
            return;
        }

        // List from https://www.nationsonline.org/oneworld/country_code_list.htm
        // Install all manualy, because of Value Converters
        // Africa
        InsertCountry("DZ", "Algeria", "AF");
        InsertCountry("AO", "Angola", "AF");
        InsertCountry("SH", "Ascension", "AF");
        InsertCountry("BJ", "Benin", "AF");
        InsertCountry("BW", "Botswana", "AF");
        InsertCountry("BF", "Burkina Faso", "AF");
        InsertCountry("BI", "Burundi", "AF");
        InsertCountry("CM", "Cameroon", "AF");
        InsertCountry("CV", "Cape Verde Islands", "AF");
        InsertCountry("CF", "Central African Republic", "AF");
        InsertCountry("TD", "Chad Republic", "AF");
        InsertCountry("KM", "Comoros", "AF");
        InsertCountry("CG", "Congo", "AF");
        InsertCountry("CD", "Dem. Republic of the Congo", "AF");
        InsertCountry("DJ", "Djibouti", "AF");
        InsertCountry("EG", "Egypt", "AF");
        InsertCountry("GQ", "Equatorial Guinea", "AF");
        InsertCountry("ER", "Eritrea", "AF");
        InsertCountry("SZ", "eSwatini", "AF");
        InsertCountry("ET", "Ethiopia", "AF");
        InsertCountry("GA", "Gabon Republic", "AF");
        InsertCountry("GM", "Gambia", "AF");
        InsertCountry("GH", "Ghana", "AF");
        InsertCountry("GN", "Guinea", "AF");
        InsertCountry("GW", "Guinea-Bissau", "AF");
        InsertCountry("CI", "Ivory Coast", "AF");
        InsertCountry("KE", "Kenya", "AF");
        InsertCountry("LS", "Lesotho", "AF");
        InsertCountry("LR", "Liberia", "AF");
        InsertCountry("LY", "Libya", "AF");
        InsertCountry("MG", "Madagascar", "AF");
        InsertCountry("MW", "Malawi", "AF");
        InsertCountry("ML", "Mali Republic", "AF");
        InsertCountry("MR", "Mauritania", "AF");
        InsertCountry("MU", "Mauritius", "AF");
        InsertCountry("YT", "Mayotte Island", "AF");
        InsertCountry("MA", "Morocco", "AF");
        InsertCountry("MZ", "Mozambique", "AF");
        // Country and continent codes belong to separate types, so the country code "NA" for
        // Namibia does not clash with the continent code "NA".
        InsertCountry("NA", "Namibia", "AF");
        InsertCountry("NE", "Niger Republic", "AF");
        InsertCountry("NG", "Nigeria", "AF");
        InsertCountry("ST", "Principe", "AF");
        InsertCountry("RE", "Reunion Island", "AF");
        InsertCountry("RW", "Rwanda", "AF");
        InsertCountry("ST", "Sao Tome", "AF");
        InsertCountry("SN", "Senegal Republic", "AF");
        InsertCountry("SC", "Seychelles", "AF");
        InsertCountry("SL", "Sierra Leone", "AF");
        InsertCountry("SO", "Somalia Republic", "AF");
        InsertCountry("ZA", "South Africa", "AF");
        InsertCountry("SS", "South Sudan", "AF");
        InsertCountry("SH", "St. Helena", "AF");
        InsertCountry("SD", "Sudan", "AF");
        InsertCountry("SZ", "Swaziland", "AF");
        InsertCountry("TZ", "Tanzania", "AF");
        InsertCountry("TG", "Togo", "AF");
        InsertCountry("TN", "Tunisia", "AF");
        InsertCountry("UG", "Uganda", "AF");
        InsertCountry("CD", "Zaire", "AF");
        InsertCountry("ZM", "Zambia", "AF");
        InsertCountry("TZ", "Zanzibar", "AF");
        InsertCountry("ZW", "Zimbabwe", "AF");
        InsertCountry("AQ", "Antarctica", "OC");

        // Asia
        InsertCountry("AF", "Afghanistan", "AS");
        InsertCountry("AM", "Armenia", "AS");
        InsertCountry("AZ", "Azerbaijan", "AS");
        InsertCountry("BH", "Bahrain", "AS");
        InsertCountry("BD", "Bangladesh", "AS");
        InsertCountry("BT", "Bhutan", "AS");
        InsertCountry("BN", "Brunei", "AS");
        InsertCountry("KH", "Cambodia", "AS");
        InsertCountry("CN", "China", "AS");
        InsertCountry("CX", "Christmas Island", "AS");
        InsertCountry("CC", "Cocos Islands", "AS");
        InsertCountry("IO", "Diego Garcia", "AS");
        InsertCountry("GE", "Georgia", "AS");
        InsertCountry("HK", "Hong Kong", "AS");
        InsertCountry("IN", "India", "AS");
        InsertCountry("ID", "Indonesia", "AS");
        InsertCountry("IR", "Iran", "AS");
        InsertCountry("IQ", "Iraq", "AS");
        InsertCountry("IL", "Israel", "AS");
        InsertCountry("JP", "Japan", "AS");
        InsertCountry("JO", "Jordan", "AS");
        InsertCountry("KZ", "Kazakhstan", "AS");
        InsertCountry("KW", "Kuwait", "AS");
        InsertCountry("KG", "Kyrgyzstan", "AS");
        InsertCountry("LA", "Laos", "AS");
        InsertCountry("LB", "Lebanon", "AS");
        InsertCountry("MO", "Macau", "AS");
        InsertCountry("MY", "Malaysia", "AS");
        InsertCountry("MV", "Maldives", "AS");
        InsertCountry("MN", "Mongolia", "AS");
        InsertCountry("MM", "Myanmar", "AS");
        InsertCountry("NP", "Nepal", "AS");
        InsertCountry("KP", "North Korea", "AS");
        InsertCountry("OM", "Oman", "AS");
        InsertCountry("PK", "Pakistan", "AS");
        InsertCountry("PS", "Palestine", "AS");
        InsertCountry("PH", "Philippines", "AS");
        InsertCountry("QA", "Qatar", "AS");
        InsertCountry("SA", "Saudi Arabia", "AS");
        InsertCountry("SG", "Singapore", "AS");
        InsertCountry("KR", "South Korea", "AS");
        InsertCountry("LK", "Sri Lanka", "AS");
        InsertCountry("SY", "Syria", "AS");
        InsertCountry("TW", "Taiwan", "AS");
        InsertCountry("TJ", "Tajikistan", "AS");
        InsertCountry("TH", "Thailand", "AS");
        InsertCountry("TR", "Turkey", "AS");
        InsertCountry("TM", "Turkmenistan", "AS");
        InsertCountry("AE", "United Arab Emirates", "AS");
        InsertCountry("UZ", "Uzbekistan", "AS");
        InsertCountry("VN", "Vietnam", "AS");
        InsertCountry("YE", "Yemen", "AS");

        // Australie (OC)
        InsertCountry("AS", "American Samoa", "OC");
        InsertCountry("AU", "Australia", "OC");
        InsertCountry("NZ", "Chatham Island, NZ", "OC");
        InsertCountry("CK", "Cook Islands", "OC");
        InsertCountry("TL", "East Timor", "OC");
        InsertCountry("FM", "Federated States of Micronesia", "OC");
        InsertCountry("FJ", "Fiji Islands", "OC");
        InsertCountry("PF", "French Polynesia", "OC");
        InsertCountry("GU", "Guam", "OC");
        InsertCountry("KI", "Kiribati", "OC");
        InsertCountry("MP", "Mariana Islands", "OC");
        InsertCountry("MH", "Marshall Islands", "OC");
        InsertCountry("UM", "Midway Islands", "OC");
        InsertCountry("NR", "Nauru", "OC");
        InsertCountry("NC", "New Caledonia", "OC");
        InsertCountry("NZ", "New Zealand", "OC");
        InsertCountry("NU", "Niue", "OC");
        InsertCountry("NF", "Norfolk Island", "OC");
        InsertCountry("PW", "Palau", "OC");
        InsertCountry("PG", "Papua New Guinea", "OC");
        InsertCountry("MP", "Saipan", "OC");
        InsertCountry("WS", "Samoa", "OC");
        InsertCountry("SB", "Solomon Islands", "OC");
        InsertCountry("TK", "Tokelau", "OC");
        InsertCountry("TO", "Tonga", "OC");
        InsertCountry("TV", "Tuvalu", "OC");
        InsertCountry("VU", "Vanuatu", "OC");
        InsertCountry("UM", "Wake Island", "OC");
        InsertCountry("WF", "Wallis and Futuna Islands", "OC");

        // Europa
        InsertCountry("AL", "Albania", "EU");
        InsertCountry("AD", "Andorra", "EU");
        InsertCountry("AT", "Austria", "EU");
        InsertCountry("BY", "Belarus", "EU");
        InsertCountry("BE", "Belgium", "EU");
        InsertCountry("BA", "Bosnia and Herzegovina", "EU");
        InsertCountry("BG", "Bulgaria", "EU");
        InsertCountry("HR", "Croatia", "EU");
        InsertCountry("CY", "Cyprus", "EU");
        InsertCountry("CZ", "Czech Republic", "EU");
        InsertCountry("DK", "Denmark", "EU");
        InsertCountry("EE", "Estonia", "EU");
        InsertCountry("FO", "Faroe Islands", "EU");
        InsertCountry("FI", "Finland", "EU");
        InsertCountry("FR", "France", "EU");
        InsertCountry("DE", "Germany", "EU");
        InsertCountry("GI", "Gibraltar", "EU");
        InsertCountry("GR", "Greece", "EU");
        InsertCountry("HU", "Hungary", "EU");
        InsertCountry("IS", "Iceland", "EU");
        InsertCountry("IE", "Ireland", "EU");
        InsertCountry("IM", "Isle of Man", "EU");
        InsertCountry("IT", "Italy", "EU");
        InsertCountry("RS", "Kosovo", "EU");
        InsertCountry("LV", "Latvia", "EU");
        InsertCountry("LI", "Liechtenstein", "EU");
        InsertCountry("LT", "Lithuania", "EU");
        InsertCountry("LU", "Luxembourg", "EU");
        InsertCountry("MK", "Macedonia", "EU");
        InsertCountry("MT", "Malta", "EU");
        InsertCountry("MD", "Moldova", "EU");
        InsertCountry("MC", "Monaco", "EU");
        InsertCountry("ME", "Montenegro", "EU");
        // This is the entry whose code the guard at the top of InsertCountries checks for.
        InsertCountry("NL", "Nederland", "EU");
        InsertCountry("NO", "Norway", "EU");
        InsertCountry("PL", "Poland", "EU");
        InsertCountry("PT", "Portugal", "EU");
        InsertCountry("RO", "Romania", "EU");
        InsertCountry("RU", "Russia", "EU");
        InsertCountry("SM", "San Marino", "EU");
        InsertCountry("RS", "Serbia", "EU");
        InsertCountry("SK", "Slovakia", "EU");
        InsertCountry("SI", "Slovenia", "EU");
        InsertCountry("ES", "Spain", "EU");
        InsertCountry("SE", "Sweden", "EU");
        InsertCountry("CH", "Switzerland", "EU");
        InsertCountry("UA", "Ukraine", "EU");
        InsertCountry("GB", "United Kingdom", "EU");
        InsertCountry("VA", "Vatican city", "EU");
        InsertCountry("RS", "Yugoslavia", "EU");

        // North America
        InsertCountry("AI", "Anguilla", "NA");
        InsertCountry("AG", "Antigua and Barbuda", "NA");
        InsertCountry("AW", "Aruba", "NA");
        InsertCountry("BS", "Bahamas", "NA");
        InsertCountry("BB", "Barbados", "NA");
        InsertCountry("BZ", "Belize", "NA");
        InsertCountry("BM", "Bermuda", "NA");
        InsertCountry("BQ", "Bonaire", "NA");
        InsertCountry("VG", "British Virgin Islands", "NA");
        InsertCountry("CA", "Canada", "NA");
        InsertCountry("KY", "Cayman Islands", "NA");
        InsertCountry("CR", "Costa Rica", "NA");
        InsertCountry("CU", "Cuba", "NA");
        InsertCountry("CW", "Curacao", "NA");
        InsertCountry("DM", "Dominica", "NA");
        InsertCountry("DO", "Dominican Republic", "NA");
        InsertCountry("SV", "El Salvador", "NA");
        InsertCountry("GL", "Greenland", "NA");
        InsertCountry("GD", "Grenada and Carriacuou", "NA");
        InsertCountry("GP", "Guadeloupe", "NA");
        InsertCountry("GT", "Guatemala", "NA");
        InsertCountry("HT", "Haiti", "NA");
        InsertCountry("HN", "Honduras", "NA");
        InsertCountry("JM", "Jamaica", "NA");
        InsertCountry("MQ", "Martinique", "NA");
        InsertCountry("MX", "Mexico", "NA");
        InsertCountry("PM", "Miquelon", "NA");
        InsertCountry("MS", "Montserrat", "NA");
        InsertCountry("CW", "Netherlands Antilles", "NA");
        InsertCountry("KN", "Nevis", "NA");
        InsertCountry("NI", "Nicaragua", "NA");
        InsertCountry("PA", "Panama", "NA");
        InsertCountry("PR", "Puerto Rico", "NA");
        InsertCountry("BQ", "Saba", "NA");
        InsertCountry("BQ", "Sint Eustatius", "NA");
        InsertCountry("SX", "Sint Maarten", "NA");
        InsertCountry("KN", "St. Kitts", "NA");
        InsertCountry("LC", "St. Lucia", "NA");
        InsertCountry("PM", "St. Pierre and Miquelon", "NA");
        InsertCountry("VC", "St. Vincent", "NA");
        InsertCountry("TT", "Trinidad and Tobago", "NA");
        InsertCountry("TC", "Turks and Caicos Islands", "NA");
        InsertCountry("US", "United States", "NA");
        InsertCountry("VI", "US Virgin Islands", "NA");

        // South America
        InsertCountry("AR", "Argentina", "SA");
        InsertCountry("BO", "Bolivia", "SA");
        InsertCountry("BR", "Brazil", "SA");
        InsertCountry("CL", "Chile", "SA");
        InsertCountry("CO", "Colombia", "SA");
        InsertCountry("EC", "Ecuador", "SA");
        InsertCountry("FK", "Falkland Islands", "SA");
        InsertCountry("GF", "French Guiana", "SA");
        InsertCountry("GY", "Guiana", "SA");
        InsertCountry("GY", "Guyana", "SA");
        InsertCountry("PY", "Paraguay", "SA");
        InsertCountry("PE", "Peru", "SA");
        InsertCountry("SR", "Suriname", "SA");
        InsertCountry("UY", "Uruguay", "SA");
        InsertCountry("VE", "Venezuela", "SA");
    }

    private void InsertCountry(string code, string name, string continentCode)
    {
        // Passing true searches in-transaction, so countries created earlier in this same run also
        // count. When the list repeats a code, only the first name is stored. For "ST", Principe
        // is created and Sao Tome is skipped.
        var country = ObjectSpace.FirstOrDefault<Country>(x => x.Code == code, true);
        if (country != null)
        {
            return;
        }

        // Continents created by InsertContinents in the same run are found even before commit. If
        // no continent has this code, for example when Continent cannot be instantiated, the
        // country's Continent is set to null.
        var continent = ObjectSpace.FirstOrDefault<Continent>(x => x.Code == continentCode, true);

        // Created without a commit; the commits in AddSettingsPaymentTypes, AddDocumentTemplates
        // or StoreInitialData save it.
        var newContry = ObjectSpace.CreateObject<Country>();
        newContry.Name = name;
        newContry.Code = code;
        newContry.Continent = continent;
    }
}
