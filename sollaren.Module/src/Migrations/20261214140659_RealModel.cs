/*
 * Builds the whole SQLite schema in one step: Up creates each table with its key, its foreign keys
 * and an index on every foreign key column, and Down drops all of those tables again. Tables are
 * created principals first, so each referenced table exists before a dependent declares its
 * foreign key, and Down drops dependents before their principals. Most relations clear the
 * dependent's column on delete; StateMachineStates rows are deleted with their StateMachine, and
 * the AuditData links keep the default rule. Guid, DateTime, decimal and TimeSpan values are
 * stored as TEXT, bool and int as INTEGER, byte arrays as BLOB.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace sollaren.Module.Migrations
{
    /// <inheritdoc />
    public partial class RealModel : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Accounts are referenced through AccountID by Expenses, Invoices and Quotations;
            // AccountNumber, Name and Note are optional text, while Created must always be given.
            migrationBuilder.CreateTable(
                name: "Accounts",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    Created = table.Column<DateTime>(type: "TEXT", nullable: false),
                    AccountNumber = table.Column<string>(type: "TEXT", nullable: true),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    Note = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Every table keys on its ID Guid, stored as TEXT with no database default, so
                    // the application supplies the value when it adds a row.
                    table.PrimaryKey("PK_Accounts", x => x.ID);
                });

            // Analysis holds only its key column; no foreign key in this migration points to it or
            // from it, which is why Down can drop it first.
            migrationBuilder.CreateTable(
                name: "Analysis",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Analysis", x => x.ID);
                });

            // Created before AuditData because all four of AuditData's references point at this
            // table.
            migrationBuilder.CreateTable(
                name: "AuditEFCoreWeakReference",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AuditEFCoreWeakReference", x => x.ID);
                });

            // Continents heads the location chain: Countries point here, and Relations, Settings,
            // Expenses, Invoices and Quotations point to Countries.
            migrationBuilder.CreateTable(
                name: "Continents",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    Code = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Continents", x => x.ID);
                });

            // DashboardData holds only its key; no foreign key in this migration refers to it.
            migrationBuilder.CreateTable(
                name: "DashboardData",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DashboardData", x => x.ID);
                });

            // Event has only its ID column and takes part in no relation here.
            migrationBuilder.CreateTable(
                name: "Event",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Event", x => x.ID);
                });

            // FileData holds a file's bytes in Content as a BLOB. FileName is the only text column
            // in this migration that may not be null, so every insert needs a name; Size is a
            // required INTEGER beside it.
            migrationBuilder.CreateTable(
                name: "FileData",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    FileName = table.Column<string>(type: "TEXT", nullable: false),
                    Content = table.Column<byte[]>(type: "BLOB", nullable: true),
                    Size = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Six link tables point at this key through FileID: OfferingFiles,
                    // SettingsFiles, ExpenseFiles, ProjectFile, InvoiceFiles and QuotationFiles.
                    table.PrimaryKey("PK_FileData", x => x.ID);
                });

            // The four Kpi tables that start here carry only an ID each and are linked to nothing
            // in this migration.
            migrationBuilder.CreateTable(
                name: "KpiDefinition",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_KpiDefinition", x => x.ID);
                });

            migrationBuilder.CreateTable(
                name: "KpiHistoryItem",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_KpiHistoryItem", x => x.ID);
                });

            migrationBuilder.CreateTable(
                name: "KpiInstance",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_KpiInstance", x => x.ID);
                });

            // The last of the four Kpi tables; like the other three it can be dropped in any
            // order.
            migrationBuilder.CreateTable(
                name: "KpiScorecard",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_KpiScorecard", x => x.ID);
                });

            // MediaData holds image bytes as a BLOB; Settings.CompanyLogoID points here, so
            // deleting a row clears the logo reference and keeps the settings.
            migrationBuilder.CreateTable(
                name: "MediaDataObject",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    MediaData = table.Column<byte[]>(type: "BLOB", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MediaDataObject", x => x.ID);
                });

            // ModelDifferenceAspects and the ModelDifferences table after it hold only their keys,
            // with no foreign key between them here.
            migrationBuilder.CreateTable(
                name: "ModelDifferenceAspects",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ModelDifferenceAspects", x => x.ID);
                });

            migrationBuilder.CreateTable(
                name: "ModelDifferences",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ModelDifferences", x => x.ID);
                });

            // PaymentTypes is referenced by Settings.DefaultPaymentTypeID and
            // InvoicePaymentRow.PaymentTypeID; deleting a payment type clears both references and
            // removes neither row.
            migrationBuilder.CreateTable(
                name: "PaymentTypes",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PaymentTypes", x => x.ID);
                });

            // ReportDataV2 keeps report content as a BLOB; IsPredefined is a required INTEGER
            // holding 0 or 1. The invoice, quotation and reminder template tables point here
            // through ReportID.
            migrationBuilder.CreateTable(
                name: "ReportDataV2",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    DisplayName = table.Column<string>(type: "TEXT", nullable: true),
                    DataTypeName = table.Column<string>(type: "TEXT", nullable: true),
                    Content = table.Column<byte[]>(type: "BLOB", nullable: true),
                    IsPredefined = table.Column<bool>(type: "INTEGER", nullable: false),
                    PredefinedReportTypeName = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ReportDataV2", x => x.ID);
                });

            // StateMachineAppearances holds only its key; no foreign key touches it.
            migrationBuilder.CreateTable(
                name: "StateMachineAppearances",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_StateMachineAppearances", x => x.ID);
                });

            // StateMachines is the parent of StateMachineStates, whose rows go with it on delete.
            migrationBuilder.CreateTable(
                name: "StateMachines",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_StateMachines", x => x.ID);
                });

            // StateMachineTransitions holds only its key and has no foreign key in this migration.
            migrationBuilder.CreateTable(
                name: "StateMachineTransitions",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_StateMachineTransitions", x => x.ID);
                });

            // VatRates is referenced by eight tables: Offerings, Expenses, Projects, InvoiceRows,
            // QuotationRows, InvoiceVatTotals, QuotationVatTotals and Settings. Rate is a required
            // decimal stored as TEXT and ReverseCharge a required 0/1 INTEGER. UblCode has a
            // maximum length of 10 in the model, but the column type is plain TEXT, so SQLite
            // itself neither cuts nor refuses longer text.
            migrationBuilder.CreateTable(
                name: "VatRates",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    Created = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    Rate = table.Column<decimal>(type: "TEXT", nullable: false),
                    ReverseCharge = table.Column<bool>(type: "INTEGER", nullable: false),
                    UblCode = table.Column<string>(type: "TEXT", maxLength: 10, nullable: true)
                },
                constraints: table =>
                {
                    // Deleting a rate sets VatRateID to NULL in all eight referencing tables at
                    // once.
                    table.PrimaryKey("PK_VatRates", x => x.ID);
                });

            // All four nullable Guid columns point at AuditEFCoreWeakReference. No onDelete is
            // given, so the default rule applies: with foreign keys enforced, a weak reference row
            // still in use by AuditData can't be deleted.
            migrationBuilder.CreateTable(
                name: "AuditData",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    AuditedObjectID = table.Column<Guid>(type: "TEXT", nullable: true),
                    OldObjectID = table.Column<Guid>(type: "TEXT", nullable: true),
                    NewObjectID = table.Column<Guid>(type: "TEXT", nullable: true),
                    UserObjectID = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AuditData", x => x.ID);
                    // The four foreign keys are declared with the same principal table and column,
                    // each for a different column of AuditData.
                    table.ForeignKey(
                        name: "FK_AuditData_AuditEFCoreWeakReference_AuditedObjectID",
                        column: x => x.AuditedObjectID,
                        principalTable: "AuditEFCoreWeakReference",
                        principalColumn: "ID");
                    table.ForeignKey(
                        name: "FK_AuditData_AuditEFCoreWeakReference_NewObjectID",
                        column: x => x.NewObjectID,
                        principalTable: "AuditEFCoreWeakReference",
                        principalColumn: "ID");
                    table.ForeignKey(
                        name: "FK_AuditData_AuditEFCoreWeakReference_OldObjectID",
                        column: x => x.OldObjectID,
                        principalTable: "AuditEFCoreWeakReference",
                        principalColumn: "ID");
                    // Like the three before it, this key uses the default delete rule rather than
                    // SET NULL.
                    table.ForeignKey(
                        name: "FK_AuditData_AuditEFCoreWeakReference_UserObjectID",
                        column: x => x.UserObjectID,
                        principalTable: "AuditEFCoreWeakReference",
                        principalColumn: "ID");
                });

            // Countries sits between Continents and the address tables; ContinentID is optional,
            // so a country may have no continent.
            migrationBuilder.CreateTable(
                name: "Countries",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    Code = table.Column<string>(type: "TEXT", nullable: true),
                    ContinentID = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Countries", x => x.ID);
                    // Deleting a continent keeps its countries and sets their ContinentID to NULL;
                    // SET NULL works only because ContinentID is nullable.
                    table.ForeignKey(
                        name: "FK_Countries_Continents_ContinentID",
                        column: x => x.ContinentID,
                        principalTable: "Continents",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                });

            // InvoiceTemplates holds the text parts of an invoice and its mail, plus
            // DefaultPaymentInDays, a required INTEGER. Invoices.InvoiceTemplateID and
            // Settings.DefaultInvoiceDocumentTemplateID point here.
            migrationBuilder.CreateTable(
                name: "InvoiceTemplates",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    ReportID = table.Column<Guid>(type: "TEXT", nullable: true),
                    TemplateName = table.Column<string>(type: "TEXT", nullable: true),
                    DefaultPaymentInDays = table.Column<int>(type: "INTEGER", nullable: false),
                    DocumentTitle = table.Column<string>(type: "TEXT", nullable: true),
                    Header = table.Column<string>(type: "TEXT", nullable: true),
                    Footer = table.Column<string>(type: "TEXT", nullable: true),
                    MailSubject = table.Column<string>(type: "TEXT", nullable: true),
                    MailBody = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_InvoiceTemplates", x => x.ID);
                    // Deleting a report keeps the template and clears its ReportID.
                    table.ForeignKey(
                        name: "FK_InvoiceTemplates_ReportDataV2_ReportID",
                        column: x => x.ReportID,
                        principalTable: "ReportDataV2",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                });

            // Same layout as InvoiceTemplates, except that DefaultValidityInDays stands in place
            // of DefaultPaymentInDays; Quotations and Settings point here.
            migrationBuilder.CreateTable(
                name: "QuotationTemplates",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    ReportID = table.Column<Guid>(type: "TEXT", nullable: true),
                    TemplateName = table.Column<string>(type: "TEXT", nullable: true),
                    DefaultValidityInDays = table.Column<int>(type: "INTEGER", nullable: false),
                    DocumentTitle = table.Column<string>(type: "TEXT", nullable: true),
                    Header = table.Column<string>(type: "TEXT", nullable: true),
                    Footer = table.Column<string>(type: "TEXT", nullable: true),
                    MailSubject = table.Column<string>(type: "TEXT", nullable: true),
                    MailBody = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_QuotationTemplates", x => x.ID);
                    // Deleting the report keeps the quotation template with ReportID NULL.
                    table.ForeignKey(
                        name: "FK_QuotationTemplates_ReportDataV2_ReportID",
                        column: x => x.ReportID,
                        principalTable: "ReportDataV2",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                });

            // Column for column the same as InvoiceTemplates, including DefaultPaymentInDays; an
            // invoice names one through ReminderTemplateID next to its InvoiceTemplateID.
            migrationBuilder.CreateTable(
                name: "ReminderTemplates",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    ReportID = table.Column<Guid>(type: "TEXT", nullable: true),
                    TemplateName = table.Column<string>(type: "TEXT", nullable: true),
                    DefaultPaymentInDays = table.Column<int>(type: "INTEGER", nullable: false),
                    DocumentTitle = table.Column<string>(type: "TEXT", nullable: true),
                    Header = table.Column<string>(type: "TEXT", nullable: true),
                    Footer = table.Column<string>(type: "TEXT", nullable: true),
                    MailSubject = table.Column<string>(type: "TEXT", nullable: true),
                    MailBody = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ReminderTemplates", x => x.ID);
                    // As with the other two template tables, the report reference is cleared, not
                    // cascaded, when the report goes.
                    table.ForeignKey(
                        name: "FK_ReminderTemplates_ReportDataV2_ReportID",
                        column: x => x.ReportID,
                        principalTable: "ReportDataV2",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                });

            // StateMachineID is nullable, yet its delete rule below is CASCADE rather than SET
            // NULL.
            migrationBuilder.CreateTable(
                name: "StateMachineStates",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    StateMachineID = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_StateMachineStates", x => x.ID);
                    // Deleting a StateMachine deletes its states too; this is the only cascading
                    // delete in the migration, every other relation either clears the column or
                    // keeps the default rule.
                    table.ForeignKey(
                        name: "FK_StateMachineStates_StateMachines_StateMachineID",
                        column: x => x.StateMachineID,
                        principalTable: "StateMachines",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // Offerings are picked into invoice and quotation rows through ProductOrServiceID.
            // OfferingType is a required INTEGER, and both prices are required decimals stored
            // side by side; the database does not derive one from the other. ExtraInfo's length of
            // 4096 lives only in the model, the column being plain TEXT.
            migrationBuilder.CreateTable(
                name: "Offerings",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    Number = table.Column<string>(type: "TEXT", nullable: true),
                    ExtraInfo = table.Column<string>(type: "TEXT", maxLength: 4096, nullable: true),
                    Created = table.Column<DateTime>(type: "TEXT", nullable: false),
                    OfferingType = table.Column<int>(type: "INTEGER", nullable: false),
                    PriceExcludingVat = table.Column<decimal>(type: "TEXT", nullable: false),
                    PriceIncludingVat = table.Column<decimal>(type: "TEXT", nullable: false),
                    VatRateID = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Offerings", x => x.ID);
                    // Deleting a VAT rate keeps the offering with VatRateID NULL.
                    table.ForeignKey(
                        name: "FK_Offerings_VatRates_VatRateID",
                        column: x => x.VatRateID,
                        principalTable: "VatRates",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                });

            // Relations holds a relation's names, address, contact, registration and bank fields;
            // Expenses, Projects, RelationNote, Invoices and Quotations point here.
            migrationBuilder.CreateTable(
                name: "Relations",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    Created = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Name1 = table.Column<string>(type: "TEXT", nullable: true),
                    Name2 = table.Column<string>(type: "TEXT", nullable: true),
                    CustomerNumber = table.Column<string>(type: "TEXT", nullable: true),
                    ContactName = table.Column<string>(type: "TEXT", nullable: true),
                    Salutation = table.Column<string>(type: "TEXT", nullable: true),
                    Address1 = table.Column<string>(type: "TEXT", nullable: true),
                    Address2 = table.Column<string>(type: "TEXT", nullable: true),
                    PostalCode = table.Column<string>(type: "TEXT", nullable: true),
                    City = table.Column<string>(type: "TEXT", nullable: true),
                    CountryID = table.Column<Guid>(type: "TEXT", nullable: true),
                    Region = table.Column<string>(type: "TEXT", nullable: true),
                    Email = table.Column<string>(type: "TEXT", nullable: true),
                    Phone = table.Column<string>(type: "TEXT", nullable: true),
                    VatNumber = table.Column<string>(type: "TEXT", nullable: true),
                    ChamberOfCommerceNumber = table.Column<string>(type: "TEXT", nullable: true),
                    ExtraInvoiceInfo = table.Column<string>(type: "TEXT", nullable: true),
                    Website = table.Column<string>(type: "TEXT", nullable: true),
                    AccountNumber = table.Column<string>(type: "TEXT", nullable: true),
                    AccountName = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Relations", x => x.ID);
                    // Deleting a country keeps the relation and clears its CountryID; the Region
                    // and address text stay.
                    table.ForeignKey(
                        name: "FK_Relations_Countries_CountryID",
                        column: x => x.CountryID,
                        principalTable: "Countries",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                });

            // Settings gathers company details, SMTP mail settings and the default template,
            // payment type and VAT rate choices. MailSmtpServerPort and MailSmtpUseSsl are
            // required, unlike the text fields. With seven foreign keys it references more tables
            // than any other table here.
            migrationBuilder.CreateTable(
                name: "Settings",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    CompanyName1 = table.Column<string>(type: "TEXT", nullable: true),
                    CompanyName2 = table.Column<string>(type: "TEXT", nullable: true),
                    CompanyContactName = table.Column<string>(type: "TEXT", nullable: true),
                    CompanyAddress1 = table.Column<string>(type: "TEXT", nullable: true),
                    CompanyAddress2 = table.Column<string>(type: "TEXT", nullable: true),
                    CompanyCity = table.Column<string>(type: "TEXT", nullable: true),
                    CompanyZipCode = table.Column<string>(type: "TEXT", nullable: true),
                    CompanyCountryID = table.Column<Guid>(type: "TEXT", nullable: true),
                    CompanyRegion = table.Column<string>(type: "TEXT", nullable: true),
                    CompanyPhone = table.Column<string>(type: "TEXT", nullable: true),
                    CompanyEmail = table.Column<string>(type: "TEXT", nullable: true),
                    CompanyWebsite = table.Column<string>(type: "TEXT", nullable: true),
                    CompanyChamberOfCommerceNumber = table.Column<string>(type: "TEXT", nullable: true),
                    CompanyVatNumber = table.Column<string>(type: "TEXT", nullable: true),
                    CompanyExtraInfo = table.Column<string>(type: "TEXT", nullable: true),
                    CompanyLogoID = table.Column<Guid>(type: "TEXT", nullable: true),
                    MailSenderEmail = table.Column<string>(type: "TEXT", nullable: true),
                    MailSenderName = table.Column<string>(type: "TEXT", nullable: true),
                    MailSmtpServer = table.Column<string>(type: "TEXT", nullable: true),
                    MailSmtpServerPort = table.Column<int>(type: "INTEGER", nullable: false),
                    MailSmtpUsername = table.Column<string>(type: "TEXT", nullable: true),
                    MailSmtpPassword = table.Column<string>(type: "TEXT", nullable: true),
                    MailSmtpUseSsl = table.Column<bool>(type: "INTEGER", nullable: false),
                    DefaultInvoiceDocumentTemplateID = table.Column<Guid>(type: "TEXT", nullable: true),
                    DefaultReminderDocumentTemplateID = table.Column<Guid>(type: "TEXT", nullable: true),
                    DefaultQuotationDocumentTemplateID = table.Column<Guid>(type: "TEXT", nullable: true),
                    DefaultPaymentTypeID = table.Column<Guid>(type: "TEXT", nullable: true),
                    DefaultVatRateID = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Settings", x => x.ID);
                    // Deleting a country clears only the company country; the other six references
                    // of the row stay as they are.
                    table.ForeignKey(
                        name: "FK_Settings_Countries_CompanyCountryID",
                        column: x => x.CompanyCountryID,
                        principalTable: "Countries",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the chosen invoice template leaves Settings with no default invoice
                    // template instead of removing the settings row.
                    table.ForeignKey(
                        name: "FK_Settings_InvoiceTemplates_DefaultInvoiceDocumentTemplateID",
                        column: x => x.DefaultInvoiceDocumentTemplateID,
                        principalTable: "InvoiceTemplates",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the logo's MediaDataObject row clears CompanyLogoID.
                    table.ForeignKey(
                        name: "FK_Settings_MediaDataObject_CompanyLogoID",
                        column: x => x.CompanyLogoID,
                        principalTable: "MediaDataObject",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the default payment type clears it here as well as in
                    // InvoicePaymentRow.
                    table.ForeignKey(
                        name: "FK_Settings_PaymentTypes_DefaultPaymentTypeID",
                        column: x => x.DefaultPaymentTypeID,
                        principalTable: "PaymentTypes",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the default quotation template leaves
                    // DefaultQuotationDocumentTemplateID NULL.
                    table.ForeignKey(
                        name: "FK_Settings_QuotationTemplates_DefaultQuotationDocumentTemplateID",
                        column: x => x.DefaultQuotationDocumentTemplateID,
                        principalTable: "QuotationTemplates",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the default reminder template leaves
                    // DefaultReminderDocumentTemplateID NULL.
                    table.ForeignKey(
                        name: "FK_Settings_ReminderTemplates_DefaultReminderDocumentTemplateID",
                        column: x => x.DefaultReminderDocumentTemplateID,
                        principalTable: "ReminderTemplates",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the default VAT rate leaves Settings without one.
                    table.ForeignKey(
                        name: "FK_Settings_VatRates_DefaultVatRateID",
                        column: x => x.DefaultVatRateID,
                        principalTable: "VatRates",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                });

            // OfferingFiles links an offering to a FileData row; its own Name is kept apart from
            // FileData.FileName, and Created is required.
            migrationBuilder.CreateTable(
                name: "OfferingFiles",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    Created = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    FileID = table.Column<Guid>(type: "TEXT", nullable: true),
                    OfferingID = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OfferingFiles", x => x.ID);
                    // Deleting the FileData row keeps this link row with FileID NULL.
                    table.ForeignKey(
                        name: "FK_OfferingFiles_FileData_FileID",
                        column: x => x.FileID,
                        principalTable: "FileData",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the offering keeps the link row with OfferingID NULL, so a row can
                    // end up pointing at neither side.
                    table.ForeignKey(
                        name: "FK_OfferingFiles_Offerings_OfferingID",
                        column: x => x.OfferingID,
                        principalTable: "Offerings",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                });

            // Expenses hold amounts, payment and investment data, and also the relation's names
            // and address and the account's number and name in the row itself; RelationID and
            // AccountID are only links. When a relation is deleted, RelationID becomes NULL while
            // Name1, City and the other copied fields stay. Description (255) and InvoiceNumber
            // (100) have model lengths that plain TEXT does not enforce.
            migrationBuilder.CreateTable(
                name: "Expenses",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    Created = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsPaid = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsInvestment = table.Column<bool>(type: "INTEGER", nullable: false),
                    InvestmentDepreciationYears = table.Column<int>(type: "INTEGER", nullable: false),
                    InvestmentResidualValue = table.Column<decimal>(type: "TEXT", nullable: false),
                    PaymentDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    PercentagePrivate = table.Column<decimal>(type: "TEXT", nullable: false),
                    InvoiceDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Description = table.Column<string>(type: "TEXT", maxLength: 255, nullable: true),
                    InvoiceNumber = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                    AmountExclVat = table.Column<decimal>(type: "TEXT", nullable: false),
                    AmountInclVat = table.Column<decimal>(type: "TEXT", nullable: false),
                    VatRateID = table.Column<Guid>(type: "TEXT", nullable: true),
                    VatRateValue = table.Column<decimal>(type: "TEXT", nullable: false),
                    VatRateName = table.Column<string>(type: "TEXT", nullable: true),
                    RelationID = table.Column<Guid>(type: "TEXT", nullable: true),
                    CountryID = table.Column<Guid>(type: "TEXT", nullable: true),
                    Name1 = table.Column<string>(type: "TEXT", nullable: true),
                    Name2 = table.Column<string>(type: "TEXT", nullable: true),
                    CustomerNumber = table.Column<string>(type: "TEXT", nullable: true),
                    ContactName = table.Column<string>(type: "TEXT", nullable: true),
                    Salutation = table.Column<string>(type: "TEXT", nullable: true),
                    Address1 = table.Column<string>(type: "TEXT", nullable: true),
                    Address2 = table.Column<string>(type: "TEXT", nullable: true),
                    PostalCode = table.Column<string>(type: "TEXT", nullable: true),
                    City = table.Column<string>(type: "TEXT", nullable: true),
                    Region = table.Column<string>(type: "TEXT", nullable: true),
                    Email = table.Column<string>(type: "TEXT", nullable: true),
                    Phone = table.Column<string>(type: "TEXT", nullable: true),
                    VatNumber = table.Column<string>(type: "TEXT", nullable: true),
                    ChamberOfCommerceNumber = table.Column<string>(type: "TEXT", nullable: true),
                    ExtraInvoiceInfo = table.Column<string>(type: "TEXT", nullable: true),
                    RelationAccountName = table.Column<string>(type: "TEXT", nullable: true),
                    RelationAccountNumber = table.Column<string>(type: "TEXT", nullable: true),
                    AccountID = table.Column<Guid>(type: "TEXT", nullable: true),
                    AccountNumber = table.Column<string>(type: "TEXT", nullable: true),
                    AccountName = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // AmountExclVat, AmountInclVat, VatRateValue and PercentagePrivate are all
                    // required decimals; none is computed by the database.
                    table.PrimaryKey("PK_Expenses", x => x.ID);
                    // Deleting the account keeps the expense with AccountID NULL; AccountNumber
                    // and AccountName stored in the row remain.
                    table.ForeignKey(
                        name: "FK_Expenses_Accounts_AccountID",
                        column: x => x.AccountID,
                        principalTable: "Accounts",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the country clears CountryID only.
                    table.ForeignKey(
                        name: "FK_Expenses_Countries_CountryID",
                        column: x => x.CountryID,
                        principalTable: "Countries",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the relation clears RelationID; the address fields held in the
                    // expense are untouched.
                    table.ForeignKey(
                        name: "FK_Expenses_Relations_RelationID",
                        column: x => x.RelationID,
                        principalTable: "Relations",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the rate clears VatRateID while VatRateValue and VatRateName keep
                    // the numbers the expense was stored with.
                    table.ForeignKey(
                        name: "FK_Expenses_VatRates_VatRateID",
                        column: x => x.VatRateID,
                        principalTable: "VatRates",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                });

            // Projects link to a relation and a VAT rate. Start is required and End optional;
            // Status is a required INTEGER and HourlyRate a required decimal. End is an SQL
            // keyword that EF Core quotes in the SQL it generates; hand-written SQL must quote it
            // too.
            migrationBuilder.CreateTable(
                name: "Projects",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    Created = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Number = table.Column<string>(type: "TEXT", nullable: true),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    RelationID = table.Column<Guid>(type: "TEXT", nullable: true),
                    Start = table.Column<DateTime>(type: "TEXT", nullable: false),
                    End = table.Column<DateTime>(type: "TEXT", nullable: true),
                    Status = table.Column<int>(type: "INTEGER", nullable: false),
                    HourlyRate = table.Column<decimal>(type: "TEXT", nullable: false),
                    VatRateID = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Projects", x => x.ID);
                    // Deleting the relation keeps its projects with RelationID NULL.
                    table.ForeignKey(
                        name: "FK_Projects_Relations_RelationID",
                        column: x => x.RelationID,
                        principalTable: "Relations",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the VAT rate keeps the project with VatRateID NULL.
                    table.ForeignKey(
                        name: "FK_Projects_VatRates_VatRateID",
                        column: x => x.VatRateID,
                        principalTable: "VatRates",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                });

            // RelationNote holds dated notes; Created is required while the Note text may be null.
            migrationBuilder.CreateTable(
                name: "RelationNote",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    RelationID = table.Column<Guid>(type: "TEXT", nullable: true),
                    Created = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Note = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RelationNote", x => x.ID);
                    // Deleting the relation leaves its notes in place with RelationID NULL rather
                    // than deleting them.
                    table.ForeignKey(
                        name: "FK_RelationNote_Relations_RelationID",
                        column: x => x.RelationID,
                        principalTable: "Relations",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                });

            // SettingsFiles links a file to the settings row; IncludeAtInvoice,
            // IncludeAtInvoiceReminder and IncludeAtQuotation are required INTEGER columns holding
            // 0 or 1.
            migrationBuilder.CreateTable(
                name: "SettingsFiles",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    FileID = table.Column<Guid>(type: "TEXT", nullable: true),
                    IncludeAtInvoice = table.Column<bool>(type: "INTEGER", nullable: false),
                    IncludeAtInvoiceReminder = table.Column<bool>(type: "INTEGER", nullable: false),
                    IncludeAtQuotation = table.Column<bool>(type: "INTEGER", nullable: false),
                    SettingsID = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SettingsFiles", x => x.ID);
                    // Deleting the FileData row keeps this entry with FileID NULL.
                    table.ForeignKey(
                        name: "FK_SettingsFiles_FileData_FileID",
                        column: x => x.FileID,
                        principalTable: "FileData",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the settings row keeps its file entries with SettingsID NULL.
                    table.ForeignKey(
                        name: "FK_SettingsFiles_Settings_SettingsID",
                        column: x => x.SettingsID,
                        principalTable: "Settings",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                });

            // ExpenseFiles links an expense to a FileData row, with its own Name.
            migrationBuilder.CreateTable(
                name: "ExpenseFiles",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    FileID = table.Column<Guid>(type: "TEXT", nullable: true),
                    ExpenseID = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ExpenseFiles", x => x.ID);
                    // Deleting the expense keeps this link row and clears ExpenseID.
                    table.ForeignKey(
                        name: "FK_ExpenseFiles_Expenses_ExpenseID",
                        column: x => x.ExpenseID,
                        principalTable: "Expenses",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the stored file keeps the link row and clears FileID.
                    table.ForeignKey(
                        name: "FK_ExpenseFiles_FileData_FileID",
                        column: x => x.FileID,
                        principalTable: "FileData",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                });

            // Invoices carry dates, payment terms and a draft flag, and like Expenses store the
            // relation's names and address and the account's number and name in the row itself.
            // PaymentInDays, ReminderPaymentInDays and IsDraft are required, while DeliveryDate
            // and PaymentDate may be null. Six foreign keys link it to accounts, countries, two
            // template tables, projects and relations.
            migrationBuilder.CreateTable(
                name: "Invoices",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    InvoiceNumber = table.Column<string>(type: "TEXT", nullable: true),
                    InvoiceDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    DeliveryDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    InvoiceTemplateID = table.Column<Guid>(type: "TEXT", nullable: true),
                    ReminderTemplateID = table.Column<Guid>(type: "TEXT", nullable: true),
                    PaymentInDays = table.Column<int>(type: "INTEGER", nullable: false),
                    ReminderPaymentInDays = table.Column<int>(type: "INTEGER", nullable: false),
                    PaymentDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    Name1 = table.Column<string>(type: "TEXT", nullable: true),
                    Name2 = table.Column<string>(type: "TEXT", nullable: true),
                    CustomerNumber = table.Column<string>(type: "TEXT", nullable: true),
                    ContactName = table.Column<string>(type: "TEXT", nullable: true),
                    Salutation = table.Column<string>(type: "TEXT", nullable: true),
                    Address1 = table.Column<string>(type: "TEXT", nullable: true),
                    Address2 = table.Column<string>(type: "TEXT", nullable: true),
                    PostalCode = table.Column<string>(type: "TEXT", nullable: true),
                    City = table.Column<string>(type: "TEXT", nullable: true),
                    Region = table.Column<string>(type: "TEXT", nullable: true),
                    Email = table.Column<string>(type: "TEXT", nullable: true),
                    Phone = table.Column<string>(type: "TEXT", nullable: true),
                    VatNumber = table.Column<string>(type: "TEXT", nullable: true),
                    ChamberOfCommerceNumber = table.Column<string>(type: "TEXT", nullable: true),
                    ExtraInvoiceInfo = table.Column<string>(type: "TEXT", nullable: true),
                    IsDraft = table.Column<bool>(type: "INTEGER", nullable: false),
                    Created = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ProjectID = table.Column<Guid>(type: "TEXT", nullable: true),
                    Subject = table.Column<string>(type: "TEXT", nullable: true),
                    RelationID = table.Column<Guid>(type: "TEXT", nullable: true),
                    CountryID = table.Column<Guid>(type: "TEXT", nullable: true),
                    AccountNumber = table.Column<string>(type: "TEXT", nullable: true),
                    AccountName = table.Column<string>(type: "TEXT", nullable: true),
                    AccountID = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // InvoiceFiles, InvoicePaymentRow, InvoiceRows and InvoiceVatTotals all point
                    // at this key through InvoiceID.
                    table.PrimaryKey("PK_Invoices", x => x.ID);
                    // Deleting the account clears AccountID; the AccountNumber and AccountName
                    // stored here stay.
                    table.ForeignKey(
                        name: "FK_Invoices_Accounts_AccountID",
                        column: x => x.AccountID,
                        principalTable: "Accounts",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the country clears CountryID only.
                    table.ForeignKey(
                        name: "FK_Invoices_Countries_CountryID",
                        column: x => x.CountryID,
                        principalTable: "Countries",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the invoice template keeps the invoice with InvoiceTemplateID NULL.
                    table.ForeignKey(
                        name: "FK_Invoices_InvoiceTemplates_InvoiceTemplateID",
                        column: x => x.InvoiceTemplateID,
                        principalTable: "InvoiceTemplates",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the project keeps its invoices with ProjectID NULL.
                    table.ForeignKey(
                        name: "FK_Invoices_Projects_ProjectID",
                        column: x => x.ProjectID,
                        principalTable: "Projects",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the relation keeps its invoices with RelationID NULL and leaves the
                    // address stored in each invoice.
                    table.ForeignKey(
                        name: "FK_Invoices_Relations_RelationID",
                        column: x => x.RelationID,
                        principalTable: "Relations",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the reminder template clears ReminderTemplateID; InvoiceTemplateID
                    // is a separate column and is not affected.
                    table.ForeignKey(
                        name: "FK_Invoices_ReminderTemplates_ReminderTemplateID",
                        column: x => x.ReminderTemplateID,
                        principalTable: "ReminderTemplates",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                });

            // ProjectFile links a project to a FileData row, with its own Name.
            migrationBuilder.CreateTable(
                name: "ProjectFile",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    FileID = table.Column<Guid>(type: "TEXT", nullable: true),
                    ProjectID = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProjectFile", x => x.ID);
                    // Deleting the stored file keeps this row with FileID NULL.
                    table.ForeignKey(
                        name: "FK_ProjectFile_FileData_FileID",
                        column: x => x.FileID,
                        principalTable: "FileData",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the project keeps this row with ProjectID NULL.
                    table.ForeignKey(
                        name: "FK_ProjectFile_Projects_ProjectID",
                        column: x => x.ProjectID,
                        principalTable: "Projects",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                });

            // Quotations mirror Invoices' address, project, relation and account columns;
            // ValidityInDays, IsAccepted and IsDraft are required, and QuotationTemplateID takes
            // the place of the two invoice template links.
            migrationBuilder.CreateTable(
                name: "Quotations",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    QuotationNumber = table.Column<string>(type: "TEXT", nullable: true),
                    QuotationDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    QuotationTemplateID = table.Column<Guid>(type: "TEXT", nullable: true),
                    ValidityInDays = table.Column<int>(type: "INTEGER", nullable: false),
                    IsAccepted = table.Column<bool>(type: "INTEGER", nullable: false),
                    Name1 = table.Column<string>(type: "TEXT", nullable: true),
                    Name2 = table.Column<string>(type: "TEXT", nullable: true),
                    CustomerNumber = table.Column<string>(type: "TEXT", nullable: true),
                    ContactName = table.Column<string>(type: "TEXT", nullable: true),
                    Salutation = table.Column<string>(type: "TEXT", nullable: true),
                    Address1 = table.Column<string>(type: "TEXT", nullable: true),
                    Address2 = table.Column<string>(type: "TEXT", nullable: true),
                    PostalCode = table.Column<string>(type: "TEXT", nullable: true),
                    City = table.Column<string>(type: "TEXT", nullable: true),
                    Region = table.Column<string>(type: "TEXT", nullable: true),
                    Email = table.Column<string>(type: "TEXT", nullable: true),
                    Phone = table.Column<string>(type: "TEXT", nullable: true),
                    VatNumber = table.Column<string>(type: "TEXT", nullable: true),
                    ChamberOfCommerceNumber = table.Column<string>(type: "TEXT", nullable: true),
                    ExtraInvoiceInfo = table.Column<string>(type: "TEXT", nullable: true),
                    IsDraft = table.Column<bool>(type: "INTEGER", nullable: false),
                    Created = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ProjectID = table.Column<Guid>(type: "TEXT", nullable: true),
                    Subject = table.Column<string>(type: "TEXT", nullable: true),
                    RelationID = table.Column<Guid>(type: "TEXT", nullable: true),
                    CountryID = table.Column<Guid>(type: "TEXT", nullable: true),
                    AccountNumber = table.Column<string>(type: "TEXT", nullable: true),
                    AccountName = table.Column<string>(type: "TEXT", nullable: true),
                    AccountID = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // QuotationFiles, QuotationRows and QuotationVatTotals point at this key
                    // through QuotationID.
                    table.PrimaryKey("PK_Quotations", x => x.ID);
                    // Deleting the account clears AccountID; the stored account number and name
                    // remain.
                    table.ForeignKey(
                        name: "FK_Quotations_Accounts_AccountID",
                        column: x => x.AccountID,
                        principalTable: "Accounts",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the country clears CountryID only.
                    table.ForeignKey(
                        name: "FK_Quotations_Countries_CountryID",
                        column: x => x.CountryID,
                        principalTable: "Countries",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the project keeps its quotations with ProjectID NULL.
                    table.ForeignKey(
                        name: "FK_Quotations_Projects_ProjectID",
                        column: x => x.ProjectID,
                        principalTable: "Projects",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the quotation template keeps the quotation with QuotationTemplateID
                    // NULL.
                    table.ForeignKey(
                        name: "FK_Quotations_QuotationTemplates_QuotationTemplateID",
                        column: x => x.QuotationTemplateID,
                        principalTable: "QuotationTemplates",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the relation keeps its quotations with RelationID NULL; the address
                    // stored in each quotation stays.
                    table.ForeignKey(
                        name: "FK_Quotations_Relations_RelationID",
                        column: x => x.RelationID,
                        principalTable: "Relations",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                });

            // TimeEntry keeps HoursWorked as a required decimal and StartTime and EndTime as
            // optional TimeSpans stored as TEXT, so the database doesn't compute the hours from
            // the times. HourlyRate is nullable here although Projects.HourlyRate is not; Billable
            // is a required 0/1 INTEGER.
            migrationBuilder.CreateTable(
                name: "TimeEntry",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    Created = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ProjectID = table.Column<Guid>(type: "TEXT", nullable: true),
                    Date = table.Column<DateTime>(type: "TEXT", nullable: false),
                    StartTime = table.Column<TimeSpan>(type: "TEXT", nullable: true),
                    EndTime = table.Column<TimeSpan>(type: "TEXT", nullable: true),
                    HoursWorked = table.Column<decimal>(type: "TEXT", nullable: false),
                    HourlyRate = table.Column<decimal>(type: "TEXT", nullable: true),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    Billable = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TimeEntry", x => x.ID);
                    // Deleting the project keeps its time entries with ProjectID NULL.
                    table.ForeignKey(
                        name: "FK_TimeEntry_Projects_ProjectID",
                        column: x => x.ProjectID,
                        principalTable: "Projects",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                });

            // InvoiceFiles links an invoice to a FileData row, with its own Name.
            migrationBuilder.CreateTable(
                name: "InvoiceFiles",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    FileID = table.Column<Guid>(type: "TEXT", nullable: true),
                    InvoiceID = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_InvoiceFiles", x => x.ID);
                    // Deleting the stored file keeps this row with FileID NULL.
                    table.ForeignKey(
                        name: "FK_InvoiceFiles_FileData_FileID",
                        column: x => x.FileID,
                        principalTable: "FileData",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the invoice keeps this row with InvoiceID NULL.
                    table.ForeignKey(
                        name: "FK_InvoiceFiles_Invoices_InvoiceID",
                        column: x => x.InvoiceID,
                        principalTable: "Invoices",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                });

            // InvoicePaymentRow holds payments with a required Date and Amount, linked to an
            // invoice and a payment type.
            migrationBuilder.CreateTable(
                name: "InvoicePaymentRow",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    Date = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Amount = table.Column<decimal>(type: "TEXT", nullable: false),
                    PaymentTypeID = table.Column<Guid>(type: "TEXT", nullable: true),
                    InvoiceID = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_InvoicePaymentRow", x => x.ID);
                    // Deleting the invoice leaves its payment rows with InvoiceID NULL rather than
                    // deleting them.
                    table.ForeignKey(
                        name: "FK_InvoicePaymentRow_Invoices_InvoiceID",
                        column: x => x.InvoiceID,
                        principalTable: "Invoices",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the payment type keeps the payment with PaymentTypeID NULL.
                    table.ForeignKey(
                        name: "FK_InvoicePaymentRow_PaymentTypes_PaymentTypeID",
                        column: x => x.PaymentTypeID,
                        principalTable: "PaymentTypes",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                });

            // InvoiceRows holds the lines of an invoice. Order is a required INTEGER; it is an SQL
            // keyword that EF Core quotes, and hand-written SQL must quote it as well.
            // VatRateValue and VatRateName are stored beside VatRateID, so a row keeps its
            // percentage and name when its VatRate is deleted. Quantity and both prices are
            // required decimals.
            migrationBuilder.CreateTable(
                name: "InvoiceRows",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    InvoiceID = table.Column<Guid>(type: "TEXT", nullable: true),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    ProductOrServiceID = table.Column<Guid>(type: "TEXT", nullable: true),
                    Number = table.Column<string>(type: "TEXT", nullable: true),
                    Order = table.Column<int>(type: "INTEGER", nullable: false),
                    Quantity = table.Column<decimal>(type: "TEXT", nullable: false),
                    OfferingType = table.Column<int>(type: "INTEGER", nullable: false),
                    PriceExcludingVat = table.Column<decimal>(type: "TEXT", nullable: false),
                    PriceIncludingVat = table.Column<decimal>(type: "TEXT", nullable: false),
                    VatRateID = table.Column<Guid>(type: "TEXT", nullable: true),
                    VatRateValue = table.Column<decimal>(type: "TEXT", nullable: false),
                    ExtraInfo = table.Column<string>(type: "TEXT", maxLength: 4096, nullable: true),
                    VatRateName = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Nothing in this migration points at an invoice row, so rows can be deleted
                    // freely.
                    table.PrimaryKey("PK_InvoiceRows", x => x.ID);
                    // Deleting the invoice keeps its rows with InvoiceID NULL.
                    table.ForeignKey(
                        name: "FK_InvoiceRows_Invoices_InvoiceID",
                        column: x => x.InvoiceID,
                        principalTable: "Invoices",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the offering clears ProductOrServiceID; Name, Number and the prices
                    // stored in the row remain.
                    table.ForeignKey(
                        name: "FK_InvoiceRows_Offerings_ProductOrServiceID",
                        column: x => x.ProductOrServiceID,
                        principalTable: "Offerings",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the rate clears VatRateID and leaves VatRateValue and VatRateName.
                    table.ForeignKey(
                        name: "FK_InvoiceRows_VatRates_VatRateID",
                        column: x => x.VatRateID,
                        principalTable: "VatRates",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                });

            // InvoiceVatTotals holds VatName, Percentage, VatTotal and AmountExVat per row as
            // stored values; the database does not compute VatTotal from the others.
            migrationBuilder.CreateTable(
                name: "InvoiceVatTotals",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    InvoiceID = table.Column<Guid>(type: "TEXT", nullable: true),
                    VatRateID = table.Column<Guid>(type: "TEXT", nullable: true),
                    VatName = table.Column<string>(type: "TEXT", nullable: true),
                    Percentage = table.Column<decimal>(type: "TEXT", nullable: false),
                    VatTotal = table.Column<decimal>(type: "TEXT", nullable: false),
                    AmountExVat = table.Column<decimal>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_InvoiceVatTotals", x => x.ID);
                    // Deleting the invoice keeps these totals with InvoiceID NULL.
                    table.ForeignKey(
                        name: "FK_InvoiceVatTotals_Invoices_InvoiceID",
                        column: x => x.InvoiceID,
                        principalTable: "Invoices",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the rate clears VatRateID while VatName and Percentage stay.
                    table.ForeignKey(
                        name: "FK_InvoiceVatTotals_VatRates_VatRateID",
                        column: x => x.VatRateID,
                        principalTable: "VatRates",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                });

            // QuotationFiles links a quotation to a FileData row, with its own Name.
            migrationBuilder.CreateTable(
                name: "QuotationFiles",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    FileID = table.Column<Guid>(type: "TEXT", nullable: true),
                    QuotationID = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_QuotationFiles", x => x.ID);
                    // Deleting the stored file keeps this row with FileID NULL.
                    table.ForeignKey(
                        name: "FK_QuotationFiles_FileData_FileID",
                        column: x => x.FileID,
                        principalTable: "FileData",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the quotation keeps this row with QuotationID NULL.
                    table.ForeignKey(
                        name: "FK_QuotationFiles_Quotations_QuotationID",
                        column: x => x.QuotationID,
                        principalTable: "Quotations",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                });

            // QuotationRows has the same columns as InvoiceRows with QuotationID in place of
            // InvoiceID, including the quoted keyword column Order and the stored VatRateValue and
            // VatRateName.
            migrationBuilder.CreateTable(
                name: "QuotationRows",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    QuotationID = table.Column<Guid>(type: "TEXT", nullable: true),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    ProductOrServiceID = table.Column<Guid>(type: "TEXT", nullable: true),
                    Number = table.Column<string>(type: "TEXT", nullable: true),
                    Order = table.Column<int>(type: "INTEGER", nullable: false),
                    Quantity = table.Column<decimal>(type: "TEXT", nullable: false),
                    OfferingType = table.Column<int>(type: "INTEGER", nullable: false),
                    PriceExcludingVat = table.Column<decimal>(type: "TEXT", nullable: false),
                    PriceIncludingVat = table.Column<decimal>(type: "TEXT", nullable: false),
                    VatRateID = table.Column<Guid>(type: "TEXT", nullable: true),
                    VatRateValue = table.Column<decimal>(type: "TEXT", nullable: false),
                    ExtraInfo = table.Column<string>(type: "TEXT", maxLength: 4096, nullable: true),
                    VatRateName = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_QuotationRows", x => x.ID);
                    // Deleting the offering clears ProductOrServiceID; the row's own name and
                    // prices stay.
                    table.ForeignKey(
                        name: "FK_QuotationRows_Offerings_ProductOrServiceID",
                        column: x => x.ProductOrServiceID,
                        principalTable: "Offerings",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the quotation keeps its rows with QuotationID NULL.
                    table.ForeignKey(
                        name: "FK_QuotationRows_Quotations_QuotationID",
                        column: x => x.QuotationID,
                        principalTable: "Quotations",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the rate clears VatRateID and leaves the stored value and name.
                    table.ForeignKey(
                        name: "FK_QuotationRows_VatRates_VatRateID",
                        column: x => x.VatRateID,
                        principalTable: "VatRates",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                });

            // QuotationVatTotals matches InvoiceVatTotals with QuotationID in place of InvoiceID.
            migrationBuilder.CreateTable(
                name: "QuotationVatTotals",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    QuotationID = table.Column<Guid>(type: "TEXT", nullable: true),
                    VatRateID = table.Column<Guid>(type: "TEXT", nullable: true),
                    VatName = table.Column<string>(type: "TEXT", nullable: true),
                    Percentage = table.Column<decimal>(type: "TEXT", nullable: false),
                    VatTotal = table.Column<decimal>(type: "TEXT", nullable: false),
                    AmountExVat = table.Column<decimal>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_QuotationVatTotals", x => x.ID);
                    // Deleting the quotation keeps these totals with QuotationID NULL.
                    table.ForeignKey(
                        name: "FK_QuotationVatTotals_Quotations_QuotationID",
                        column: x => x.QuotationID,
                        principalTable: "Quotations",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the rate clears VatRateID only.
                    table.ForeignKey(
                        name: "FK_QuotationVatTotals_VatRates_VatRateID",
                        column: x => x.VatRateID,
                        principalTable: "VatRates",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                });

            // One index follows for each foreign key column declared above, so the rows pointing
            // at a principal are found without a full table scan, also when SET NULL or CASCADE
            // runs on a delete. None is unique, so many rows may hold the same value.
            migrationBuilder.CreateIndex(
                name: "IX_AuditData_AuditedObjectID",
                table: "AuditData",
                column: "AuditedObjectID");

            migrationBuilder.CreateIndex(
                name: "IX_AuditData_NewObjectID",
                table: "AuditData",
                column: "NewObjectID");

            migrationBuilder.CreateIndex(
                name: "IX_AuditData_OldObjectID",
                table: "AuditData",
                column: "OldObjectID");

            migrationBuilder.CreateIndex(
                name: "IX_AuditData_UserObjectID",
                table: "AuditData",
                column: "UserObjectID");

            // Serves the lookup of a continent's countries and the SET NULL on deleting a
            // continent.
            migrationBuilder.CreateIndex(
                name: "IX_Countries_ContinentID",
                table: "Countries",
                column: "ContinentID");

            migrationBuilder.CreateIndex(
                name: "IX_ExpenseFiles_ExpenseID",
                table: "ExpenseFiles",
                column: "ExpenseID");

            migrationBuilder.CreateIndex(
                name: "IX_ExpenseFiles_FileID",
                table: "ExpenseFiles",
                column: "FileID");

            // The four Expenses indexes match its four foreign keys: account, country, relation
            // and VAT rate.
            migrationBuilder.CreateIndex(
                name: "IX_Expenses_AccountID",
                table: "Expenses",
                column: "AccountID");

            migrationBuilder.CreateIndex(
                name: "IX_Expenses_CountryID",
                table: "Expenses",
                column: "CountryID");

            migrationBuilder.CreateIndex(
                name: "IX_Expenses_RelationID",
                table: "Expenses",
                column: "RelationID");

            migrationBuilder.CreateIndex(
                name: "IX_Expenses_VatRateID",
                table: "Expenses",
                column: "VatRateID");

            migrationBuilder.CreateIndex(
                name: "IX_InvoiceFiles_FileID",
                table: "InvoiceFiles",
                column: "FileID");

            migrationBuilder.CreateIndex(
                name: "IX_InvoiceFiles_InvoiceID",
                table: "InvoiceFiles",
                column: "InvoiceID");

            migrationBuilder.CreateIndex(
                name: "IX_InvoicePaymentRow_InvoiceID",
                table: "InvoicePaymentRow",
                column: "InvoiceID");

            migrationBuilder.CreateIndex(
                name: "IX_InvoicePaymentRow_PaymentTypeID",
                table: "InvoicePaymentRow",
                column: "PaymentTypeID");

            // InvoiceRows gets three indexes, one per foreign key: invoice, offering and VAT rate.
            migrationBuilder.CreateIndex(
                name: "IX_InvoiceRows_InvoiceID",
                table: "InvoiceRows",
                column: "InvoiceID");

            migrationBuilder.CreateIndex(
                name: "IX_InvoiceRows_ProductOrServiceID",
                table: "InvoiceRows",
                column: "ProductOrServiceID");

            migrationBuilder.CreateIndex(
                name: "IX_InvoiceRows_VatRateID",
                table: "InvoiceRows",
                column: "VatRateID");

            // Invoices gets six indexes here, one for each of its six foreign keys.
            migrationBuilder.CreateIndex(
                name: "IX_Invoices_AccountID",
                table: "Invoices",
                column: "AccountID");

            migrationBuilder.CreateIndex(
                name: "IX_Invoices_CountryID",
                table: "Invoices",
                column: "CountryID");

            migrationBuilder.CreateIndex(
                name: "IX_Invoices_InvoiceTemplateID",
                table: "Invoices",
                column: "InvoiceTemplateID");

            migrationBuilder.CreateIndex(
                name: "IX_Invoices_ProjectID",
                table: "Invoices",
                column: "ProjectID");

            migrationBuilder.CreateIndex(
                name: "IX_Invoices_RelationID",
                table: "Invoices",
                column: "RelationID");

            migrationBuilder.CreateIndex(
                name: "IX_Invoices_ReminderTemplateID",
                table: "Invoices",
                column: "ReminderTemplateID");

            migrationBuilder.CreateIndex(
                name: "IX_InvoiceTemplates_ReportID",
                table: "InvoiceTemplates",
                column: "ReportID");

            migrationBuilder.CreateIndex(
                name: "IX_InvoiceVatTotals_InvoiceID",
                table: "InvoiceVatTotals",
                column: "InvoiceID");

            migrationBuilder.CreateIndex(
                name: "IX_InvoiceVatTotals_VatRateID",
                table: "InvoiceVatTotals",
                column: "VatRateID");

            migrationBuilder.CreateIndex(
                name: "IX_OfferingFiles_FileID",
                table: "OfferingFiles",
                column: "FileID");

            migrationBuilder.CreateIndex(
                name: "IX_OfferingFiles_OfferingID",
                table: "OfferingFiles",
                column: "OfferingID");

            migrationBuilder.CreateIndex(
                name: "IX_Offerings_VatRateID",
                table: "Offerings",
                column: "VatRateID");

            migrationBuilder.CreateIndex(
                name: "IX_ProjectFile_FileID",
                table: "ProjectFile",
                column: "FileID");

            migrationBuilder.CreateIndex(
                name: "IX_ProjectFile_ProjectID",
                table: "ProjectFile",
                column: "ProjectID");

            migrationBuilder.CreateIndex(
                name: "IX_Projects_RelationID",
                table: "Projects",
                column: "RelationID");

            migrationBuilder.CreateIndex(
                name: "IX_Projects_VatRateID",
                table: "Projects",
                column: "VatRateID");

            migrationBuilder.CreateIndex(
                name: "IX_QuotationFiles_FileID",
                table: "QuotationFiles",
                column: "FileID");

            migrationBuilder.CreateIndex(
                name: "IX_QuotationFiles_QuotationID",
                table: "QuotationFiles",
                column: "QuotationID");

            migrationBuilder.CreateIndex(
                name: "IX_QuotationRows_ProductOrServiceID",
                table: "QuotationRows",
                column: "ProductOrServiceID");

            migrationBuilder.CreateIndex(
                name: "IX_QuotationRows_QuotationID",
                table: "QuotationRows",
                column: "QuotationID");

            migrationBuilder.CreateIndex(
                name: "IX_QuotationRows_VatRateID",
                table: "QuotationRows",
                column: "VatRateID");

            // Quotations gets five indexes, one for each of its five foreign keys.
            migrationBuilder.CreateIndex(
                name: "IX_Quotations_AccountID",
                table: "Quotations",
                column: "AccountID");

            migrationBuilder.CreateIndex(
                name: "IX_Quotations_CountryID",
                table: "Quotations",
                column: "CountryID");

            migrationBuilder.CreateIndex(
                name: "IX_Quotations_ProjectID",
                table: "Quotations",
                column: "ProjectID");

            migrationBuilder.CreateIndex(
                name: "IX_Quotations_QuotationTemplateID",
                table: "Quotations",
                column: "QuotationTemplateID");

            migrationBuilder.CreateIndex(
                name: "IX_Quotations_RelationID",
                table: "Quotations",
                column: "RelationID");

            migrationBuilder.CreateIndex(
                name: "IX_QuotationTemplates_ReportID",
                table: "QuotationTemplates",
                column: "ReportID");

            migrationBuilder.CreateIndex(
                name: "IX_QuotationVatTotals_QuotationID",
                table: "QuotationVatTotals",
                column: "QuotationID");

            migrationBuilder.CreateIndex(
                name: "IX_QuotationVatTotals_VatRateID",
                table: "QuotationVatTotals",
                column: "VatRateID");

            migrationBuilder.CreateIndex(
                name: "IX_RelationNote_RelationID",
                table: "RelationNote",
                column: "RelationID");

            migrationBuilder.CreateIndex(
                name: "IX_Relations_CountryID",
                table: "Relations",
                column: "CountryID");

            migrationBuilder.CreateIndex(
                name: "IX_ReminderTemplates_ReportID",
                table: "ReminderTemplates",
                column: "ReportID");

            // Settings gets seven indexes, one for each of its seven foreign keys.
            migrationBuilder.CreateIndex(
                name: "IX_Settings_CompanyCountryID",
                table: "Settings",
                column: "CompanyCountryID");

            migrationBuilder.CreateIndex(
                name: "IX_Settings_CompanyLogoID",
                table: "Settings",
                column: "CompanyLogoID");

            migrationBuilder.CreateIndex(
                name: "IX_Settings_DefaultInvoiceDocumentTemplateID",
                table: "Settings",
                column: "DefaultInvoiceDocumentTemplateID");

            migrationBuilder.CreateIndex(
                name: "IX_Settings_DefaultPaymentTypeID",
                table: "Settings",
                column: "DefaultPaymentTypeID");

            migrationBuilder.CreateIndex(
                name: "IX_Settings_DefaultQuotationDocumentTemplateID",
                table: "Settings",
                column: "DefaultQuotationDocumentTemplateID");

            migrationBuilder.CreateIndex(
                name: "IX_Settings_DefaultReminderDocumentTemplateID",
                table: "Settings",
                column: "DefaultReminderDocumentTemplateID");

            migrationBuilder.CreateIndex(
                name: "IX_Settings_DefaultVatRateID",
                table: "Settings",
                column: "DefaultVatRateID");

            migrationBuilder.CreateIndex(
                name: "IX_SettingsFiles_FileID",
                table: "SettingsFiles",
                column: "FileID");

            migrationBuilder.CreateIndex(
                name: "IX_SettingsFiles_SettingsID",
                table: "SettingsFiles",
                column: "SettingsID");

            // Serves the CASCADE: deleting a StateMachine finds its states through this index.
            migrationBuilder.CreateIndex(
                name: "IX_StateMachineStates_StateMachineID",
                table: "StateMachineStates",
                column: "StateMachineID");

            // The last index covers TimeEntry.ProjectID; no index exists on a column that isn't a
            // foreign key.
            migrationBuilder.CreateIndex(
                name: "IX_TimeEntry_ProjectID",
                table: "TimeEntry",
                column: "ProjectID");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Drops every table Up creates, each dependent before the tables it references; a
            // principal dropped first could fail on the foreign key checks. No DropIndex is
            // needed, since SQLite removes a table's indexes along with the table.
            migrationBuilder.DropTable(
                name: "Analysis");

            // AuditData goes before AuditEFCoreWeakReference, which all four of its columns
            // reference.
            migrationBuilder.DropTable(
                name: "AuditData");

            migrationBuilder.DropTable(
                name: "DashboardData");

            migrationBuilder.DropTable(
                name: "Event");

            migrationBuilder.DropTable(
                name: "ExpenseFiles");

            migrationBuilder.DropTable(
                name: "InvoiceFiles");

            migrationBuilder.DropTable(
                name: "InvoicePaymentRow");

            migrationBuilder.DropTable(
                name: "InvoiceRows");

            migrationBuilder.DropTable(
                name: "InvoiceVatTotals");

            migrationBuilder.DropTable(
                name: "KpiDefinition");

            migrationBuilder.DropTable(
                name: "KpiHistoryItem");

            migrationBuilder.DropTable(
                name: "KpiInstance");

            migrationBuilder.DropTable(
                name: "KpiScorecard");

            migrationBuilder.DropTable(
                name: "ModelDifferenceAspects");

            migrationBuilder.DropTable(
                name: "ModelDifferences");

            migrationBuilder.DropTable(
                name: "OfferingFiles");

            migrationBuilder.DropTable(
                name: "ProjectFile");

            migrationBuilder.DropTable(
                name: "QuotationFiles");

            migrationBuilder.DropTable(
                name: "QuotationRows");

            migrationBuilder.DropTable(
                name: "QuotationVatTotals");

            migrationBuilder.DropTable(
                name: "RelationNote");

            migrationBuilder.DropTable(
                name: "SettingsFiles");

            migrationBuilder.DropTable(
                name: "StateMachineAppearances");

            migrationBuilder.DropTable(
                name: "StateMachineStates");

            migrationBuilder.DropTable(
                name: "StateMachineTransitions");

            migrationBuilder.DropTable(
                name: "TimeEntry");

            // Safe only now that AuditData, its one dependent, is gone.
            migrationBuilder.DropTable(
                name: "AuditEFCoreWeakReference");

            // Expenses goes after ExpenseFiles, the table that points to it.
            migrationBuilder.DropTable(
                name: "Expenses");

            // Invoices goes after InvoiceFiles, InvoicePaymentRow, InvoiceRows and
            // InvoiceVatTotals.
            migrationBuilder.DropTable(
                name: "Invoices");

            // Offerings goes after OfferingFiles, InvoiceRows and QuotationRows, which reference
            // it.
            migrationBuilder.DropTable(
                name: "Offerings");

            // Quotations goes after its files, rows and VAT totals.
            migrationBuilder.DropTable(
                name: "Quotations");

            // FileData waits until all six file link tables are dropped.
            migrationBuilder.DropTable(
                name: "FileData");

            // Settings goes after SettingsFiles, its one dependent.
            migrationBuilder.DropTable(
                name: "Settings");

            // StateMachines goes after StateMachineStates.
            migrationBuilder.DropTable(
                name: "StateMachines");

            // Accounts goes after Expenses, Invoices and Quotations.
            migrationBuilder.DropTable(
                name: "Accounts");

            // Projects goes after Invoices, Quotations, ProjectFile and TimeEntry.
            migrationBuilder.DropTable(
                name: "Projects");

            // The three template tables and MediaDataObject and PaymentTypes go only after
            // Settings and the documents that point to them.
            migrationBuilder.DropTable(
                name: "InvoiceTemplates");

            migrationBuilder.DropTable(
                name: "MediaDataObject");

            migrationBuilder.DropTable(
                name: "PaymentTypes");

            migrationBuilder.DropTable(
                name: "QuotationTemplates");

            migrationBuilder.DropTable(
                name: "ReminderTemplates");

            // Relations goes after Expenses, Projects, RelationNote, Invoices and Quotations.
            migrationBuilder.DropTable(
                name: "Relations");

            // VatRates goes after all eight tables that reference it.
            migrationBuilder.DropTable(
                name: "VatRates");

            // ReportDataV2 goes after the three template tables.
            migrationBuilder.DropTable(
                name: "ReportDataV2");

            // Countries goes after Relations, Settings, Expenses, Invoices and Quotations.
            migrationBuilder.DropTable(
                name: "Countries");

            // Continents goes last, once Countries, its only dependent, is gone.
            migrationBuilder.DropTable(
                name: "Continents");
        }
    }
}
