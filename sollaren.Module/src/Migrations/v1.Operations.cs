/*
 * Builds the module's whole first database schema on SQLite in Up and removes it again in Down. EF
 * Core finds and orders this migration through the DbContext and Migration attributes on the other
 * partial half of the class, which also holds the model snapshot that BuildTargetModel replays;
 * this half issues only table, key, foreign-key and index operations. Up creates each principal
 * table before any table whose foreign key points at it and adds all indexes after every table
 * exists, while Down drops child tables before their parents. Column types follow the SQLite
 * provider's mapping: Guid, DateTime, decimal and char become TEXT, bool and integer types
 * INTEGER, byte arrays BLOB.
 */
using System;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace sollaren.Module.Migrations
{
    /// <inheritdoc />
    public partial class v1 : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Product rows with nullable text fields, a nullable update timestamp and a user link.
            // Prijs is a non-null decimal stored as TEXT, so every insert must carry a price.
            // Because SQL compares TEXT character by character, an ORDER BY on Prijs in raw SQL
            // puts "10.00" before "9.50". UserId is nullable and is only indexed later, with no
            // foreign key, so the database accepts any Guid or none at all in it.
            migrationBuilder.CreateTable(
                name: "AdminerProducts",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    Product = table.Column<string>(type: "TEXT", nullable: true),
                    Titel = table.Column<string>(type: "TEXT", nullable: true),
                    Omschrijving = table.Column<string>(type: "TEXT", nullable: true),
                    ProductGroep = table.Column<string>(type: "TEXT", nullable: true),
                    Prijs = table.Column<decimal>(type: "TEXT", nullable: false),
                    DatabaseUpdateDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    CreatedOn = table.Column<DateTime>(type: "TEXT", nullable: true),
                    UserId = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Guid keys are TEXT here. The target model marks ID as generated on add,
                    // which EF Core fills on the client before the insert; the column has no
                    // database default, so rows written by raw SQL must bring their own ID.
                    table.PrimaryKey("PK_AdminerProducts", x => x.ID);
                });

            // Photo rows, each holding one image as a nullable BLOB next to a text product number
            // and a non-null AdminerProductId. AdminerProductId gets neither a foreign key nor an
            // index in this migration, so the database stores whatever Guid it is given, and
            // nothing cascades to these rows when other rows are deleted.
            migrationBuilder.CreateTable(
                name: "AdminerProductFotos",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    AdminerProductNummer = table.Column<string>(type: "TEXT", nullable: true),
                    Foto = table.Column<byte[]>(type: "BLOB", nullable: true),
                    AdminerProductId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedOn = table.Column<DateTime>(type: "TEXT", nullable: true),
                    UserId = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // SQLite compares these TEXT keys with its default binary collation, so the
                    // same Guid written once in upper case and once in lower case by another tool
                    // would count as two distinct keys.
                    table.PrimaryKey("PK_AdminerProductFotos", x => x.ID);
                });

            // Same column layout as AdminerProductFotos under another table name, with its own key
            // and its own UserId index. Rows of the two tables are independent: the database does
            // not stop the same image bytes or the same AdminerProductId from appearing in both
            // tables, or several times in one.
            migrationBuilder.CreateTable(
                name: "AdminerProductKeyImages",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    AdminerProductNummer = table.Column<string>(type: "TEXT", nullable: true),
                    Foto = table.Column<byte[]>(type: "BLOB", nullable: true),
                    AdminerProductId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedOn = table.Column<DateTime>(type: "TEXT", nullable: true),
                    UserId = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // ID is the only unique column, so two rows holding identical images are kept
                    // apart only by their keys.
                    table.PrimaryKey("PK_AdminerProductKeyImages", x => x.ID);
                });

            // One wide table of per-feature authorisation settings: each bool column is stored as
            // INTEGER 0 or 1, and each int column keeps a number with no CHECK narrowing it below
            // the 32-bit range. Every column is non-null and none has a default, so an insert must
            // list all of them; EF Core does this from the entity's values, writing false or 0 for
            // properties left unset. Several names, such as DesignType, Directory or pfact, are
            // int here but bool in AppModuleAutorisaties, so a value copied between the two tables
            // needs converting, not a plain copy.
            migrationBuilder.CreateTable(
                name: "AppFunctieAutorisaties",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    zzpfact = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactAdres = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactAutorisatie = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactBegeleidingsBord = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactBetalingsconditie = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactBetalingstermijn = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactBtw = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactCategorie = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactCrediteur = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactDebiteur = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactDebiteurtje = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactFactuurContact = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactInning = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactInningBestand = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactInningBestandExport = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactIzendDepot = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactIzendIn = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactKolBoek = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactLedger = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactLedgerBoek = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactLedgerPost = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactLedgerSaldoBalans = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactLedgerSaldoWinstenVerliezen = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactManager = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactOpgave = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactOpgaveMelding = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactOpgeveren = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactOrder = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactOrderregel = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactProduct = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactStandaardtekst = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactVerkoopKasboek = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactVoorraad = table.Column<int>(type: "INTEGER", nullable: false),
                    zzpfactZorgslag = table.Column<int>(type: "INTEGER", nullable: false),
                    Advertentie = table.Column<bool>(type: "INTEGER", nullable: false),
                    AdvertentieInfo = table.Column<bool>(type: "INTEGER", nullable: false),
                    AdvertentieInfoDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    AdvertentieInfoNew = table.Column<bool>(type: "INTEGER", nullable: false),
                    AdvertentieInfoUpdate = table.Column<bool>(type: "INTEGER", nullable: false),
                    Basis = table.Column<bool>(type: "INTEGER", nullable: false),
                    BasisKlant = table.Column<bool>(type: "INTEGER", nullable: false),
                    CollectibleManager = table.Column<bool>(type: "INTEGER", nullable: false),
                    CollectiItem = table.Column<bool>(type: "INTEGER", nullable: false),
                    CollectiMelding = table.Column<bool>(type: "INTEGER", nullable: false),
                    CollectiPublic = table.Column<bool>(type: "INTEGER", nullable: false),
                    CollectiRealiteit = table.Column<bool>(type: "INTEGER", nullable: false),
                    Corporation = table.Column<bool>(type: "INTEGER", nullable: false),
                    CorporationDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    CorporationEmail = table.Column<bool>(type: "INTEGER", nullable: false),
                    CorporationWidget = table.Column<bool>(type: "INTEGER", nullable: false),
                    Countdown = table.Column<bool>(type: "INTEGER", nullable: false),
                    CrmClientInfo = table.Column<bool>(type: "INTEGER", nullable: false),
                    CrmManager = table.Column<bool>(type: "INTEGER", nullable: false),
                    DesignType = table.Column<int>(type: "INTEGER", nullable: false),
                    Directory = table.Column<int>(type: "INTEGER", nullable: false),
                    DirectoryAction = table.Column<int>(type: "INTEGER", nullable: false),
                    DirectoryAndYou = table.Column<bool>(type: "INTEGER", nullable: false),
                    DirectoryConfig = table.Column<bool>(type: "INTEGER", nullable: false),
                    DirectoryDealer = table.Column<bool>(type: "INTEGER", nullable: false),
                    DirectoryEmail = table.Column<bool>(type: "INTEGER", nullable: false),
                    DirectoryForward = table.Column<bool>(type: "INTEGER", nullable: false),
                    DirectoryItem = table.Column<int>(type: "INTEGER", nullable: false),
                    DirectoryKeyword = table.Column<bool>(type: "INTEGER", nullable: false),
                    DirectoryKeywordSelector = table.Column<int>(type: "INTEGER", nullable: false),
                    DirectoryMessage = table.Column<int>(type: "INTEGER", nullable: false),
                    DirectoryMine = table.Column<bool>(type: "INTEGER", nullable: false),
                    DirectoryNext = table.Column<bool>(type: "INTEGER", nullable: false),
                    DirectoryPrevious = table.Column<bool>(type: "INTEGER", nullable: false),
                    DirectorySubscribe = table.Column<bool>(type: "INTEGER", nullable: false),
                    DirectoryWidget = table.Column<bool>(type: "INTEGER", nullable: false),
                    Document = table.Column<bool>(type: "INTEGER", nullable: false),
                    DocumentTemplate = table.Column<bool>(type: "INTEGER", nullable: false),
                    Donation = table.Column<bool>(type: "INTEGER", nullable: false),
                    Email = table.Column<bool>(type: "INTEGER", nullable: false),
                    Event = table.Column<bool>(type: "INTEGER", nullable: false),
                    EventAttendee = table.Column<int>(type: "INTEGER", nullable: false),
                    EventCalendar = table.Column<bool>(type: "INTEGER", nullable: false),
                    EventSchedule = table.Column<bool>(type: "INTEGER", nullable: false),
                    Export = table.Column<bool>(type: "INTEGER", nullable: false),
                    Exposition = table.Column<bool>(type: "INTEGER", nullable: false),
                    ExpositieDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    ExpositieMelding = table.Column<bool>(type: "INTEGER", nullable: false),
                    Extream = table.Column<bool>(type: "INTEGER", nullable: false),
                    eZaakMan = table.Column<bool>(type: "INTEGER", nullable: false),
                    FlowMemo = table.Column<bool>(type: "INTEGER", nullable: false),
                    Gebruiker = table.Column<bool>(type: "INTEGER", nullable: false),
                    GebruikerStandard = table.Column<bool>(type: "INTEGER", nullable: false),
                    GebruikerStandardPassword = table.Column<bool>(type: "INTEGER", nullable: false),
                    GeoKaart = table.Column<int>(type: "INTEGER", nullable: false),
                    Import = table.Column<bool>(type: "INTEGER", nullable: false),
                    Item = table.Column<bool>(type: "INTEGER", nullable: false),
                    KeywordEnthousiast = table.Column<bool>(type: "INTEGER", nullable: false),
                    KeywordManager = table.Column<bool>(type: "INTEGER", nullable: false),
                    Klant = table.Column<bool>(type: "INTEGER", nullable: false),
                    KlantItem = table.Column<bool>(type: "INTEGER", nullable: false),
                    KlantJaarModel = table.Column<bool>(type: "INTEGER", nullable: false),
                    KlantLogo = table.Column<bool>(type: "INTEGER", nullable: false),
                    KlantPakket = table.Column<int>(type: "INTEGER", nullable: false),
                    KlantPakketDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    KlantWachtObject = table.Column<int>(type: "INTEGER", nullable: false),
                    KlantWachtObjectDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    Kavel = table.Column<int>(type: "INTEGER", nullable: false),
                    KavelKaart = table.Column<bool>(type: "INTEGER", nullable: false),
                    MediaAll = table.Column<bool>(type: "INTEGER", nullable: false),
                    Menu = table.Column<bool>(type: "INTEGER", nullable: false),
                    MerkenManager = table.Column<bool>(type: "INTEGER", nullable: false),
                    MerkManager = table.Column<bool>(type: "INTEGER", nullable: false),
                    MessageToEffect = table.Column<int>(type: "INTEGER", nullable: false),
                    NieuwToEffect = table.Column<int>(type: "INTEGER", nullable: false),
                    NieuwToEffectExport = table.Column<bool>(type: "INTEGER", nullable: false),
                    Note = table.Column<bool>(type: "INTEGER", nullable: false),
                    NotificatieToEffect = table.Column<int>(type: "INTEGER", nullable: false),
                    OrdersAan = table.Column<bool>(type: "INTEGER", nullable: false),
                    OrdersAanBerichtenKlantViewer = table.Column<bool>(type: "INTEGER", nullable: false),
                    OrdersAanBerichtenViewer = table.Column<bool>(type: "INTEGER", nullable: false),
                    OrdersAanTaker = table.Column<bool>(type: "INTEGER", nullable: false),
                    OrdersAanViewer = table.Column<bool>(type: "INTEGER", nullable: false),
                    OrdersUit = table.Column<bool>(type: "INTEGER", nullable: false),
                    OrdersUitBerichtenKlantViewer = table.Column<bool>(type: "INTEGER", nullable: false),
                    OrdersUitBerichtenViewer = table.Column<bool>(type: "INTEGER", nullable: false),
                    OrdersUitTaker = table.Column<bool>(type: "INTEGER", nullable: false),
                    OrdersUitViewer = table.Column<bool>(type: "INTEGER", nullable: false),
                    Orden = table.Column<bool>(type: "INTEGER", nullable: false),
                    OrdenDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    OrdenExport = table.Column<int>(type: "INTEGER", nullable: false),
                    OrdenMelding = table.Column<bool>(type: "INTEGER", nullable: false),
                    OutputCenter = table.Column<bool>(type: "INTEGER", nullable: false),
                    PaardManager = table.Column<int>(type: "INTEGER", nullable: false),
                    PartijAdmin = table.Column<bool>(type: "INTEGER", nullable: false),
                    PendingItem = table.Column<int>(type: "INTEGER", nullable: false),
                    pfact = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactAdres = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactAutorisatie = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactBegeleidingsBord = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactBetalingsconditie = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactBetalingstermijn = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactBtw = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactCategorie = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactCrediteur = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactDebiteur = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactDebiteurtje = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactFactuurContact = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactInning = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactInningBestand = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactInningBestandExport = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactIzendDepot = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactIzendIn = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactKolBoek = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactLedger = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactLedgerBoek = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactLedgerPost = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactLedgerSaldoBalans = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactLedgerSaldoWinstenVerliezen = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactManager = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactOpgave = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactOpgaveMelding = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactOpgeveren = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactOrder = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactOrderregel = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactProduct = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactStandaardtekst = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactVerkoopKasboek = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactVoorraad = table.Column<int>(type: "INTEGER", nullable: false),
                    pfactWindwijzer = table.Column<bool>(type: "INTEGER", nullable: false),
                    Publiceren = table.Column<int>(type: "INTEGER", nullable: false),
                    Relatie = table.Column<int>(type: "INTEGER", nullable: false),
                    Ros = table.Column<int>(type: "INTEGER", nullable: false),
                    RosImportExport = table.Column<int>(type: "INTEGER", nullable: false),
                    RosIndex = table.Column<int>(type: "INTEGER", nullable: false),
                    RosVereniging = table.Column<int>(type: "INTEGER", nullable: false),
                    RosVeld = table.Column<bool>(type: "INTEGER", nullable: false),
                    Show = table.Column<bool>(type: "INTEGER", nullable: false),
                    Slot = table.Column<bool>(type: "INTEGER", nullable: false),
                    SlotInschrijving = table.Column<bool>(type: "INTEGER", nullable: false),
                    Slotveiling = table.Column<bool>(type: "INTEGER", nullable: false),
                    Stal = table.Column<bool>(type: "INTEGER", nullable: false),
                    StaazMan = table.Column<bool>(type: "INTEGER", nullable: false),
                    StamboekManager = table.Column<int>(type: "INTEGER", nullable: false),
                    Stamster = table.Column<bool>(type: "INTEGER", nullable: false),
                    Studbook = table.Column<bool>(type: "INTEGER", nullable: false),
                    Studieboek = table.Column<bool>(type: "INTEGER", nullable: false),
                    Team = table.Column<bool>(type: "INTEGER", nullable: false),
                    TemplatePrint = table.Column<int>(type: "INTEGER", nullable: false),
                    TimeLine = table.Column<int>(type: "INTEGER", nullable: false),
                    TrayEvent = table.Column<bool>(type: "INTEGER", nullable: false),
                    Uitbesteding = table.Column<bool>(type: "INTEGER", nullable: false),
                    UitbestedingAction = table.Column<bool>(type: "INTEGER", nullable: false),
                    User = table.Column<bool>(type: "INTEGER", nullable: false),
                    Veilhulp = table.Column<bool>(type: "INTEGER", nullable: false),
                    Veiling = table.Column<bool>(type: "INTEGER", nullable: false),
                    VeilingOrganisatie = table.Column<bool>(type: "INTEGER", nullable: false),
                    VeilingSchapen = table.Column<bool>(type: "INTEGER", nullable: false),
                    VeilingVis = table.Column<bool>(type: "INTEGER", nullable: false),
                    Ventouse = table.Column<bool>(type: "INTEGER", nullable: false),
                    VentouseAction = table.Column<bool>(type: "INTEGER", nullable: false),
                    VentouseManager = table.Column<bool>(type: "INTEGER", nullable: false),
                    Veranderingen = table.Column<bool>(type: "INTEGER", nullable: false),
                    Vet = table.Column<bool>(type: "INTEGER", nullable: false),
                    VojManager = table.Column<bool>(type: "INTEGER", nullable: false),
                    WappenManager = table.Column<bool>(type: "INTEGER", nullable: false),
                    WoWManager = table.Column<bool>(type: "INTEGER", nullable: false),
                    Wedstrijd = table.Column<bool>(type: "INTEGER", nullable: false),
                    WisBestanden = table.Column<bool>(type: "INTEGER", nullable: false),
                    WishList = table.Column<bool>(type: "INTEGER", nullable: false),
                    Wissel = table.Column<bool>(type: "INTEGER", nullable: false),
                    Widget = table.Column<bool>(type: "INTEGER", nullable: false),
                    Windwijzer = table.Column<int>(type: "INTEGER", nullable: false),
                    zwawebManager = table.Column<bool>(type: "INTEGER", nullable: false),
                    zwBezoek = table.Column<bool>(type: "INTEGER", nullable: false),
                    zwBezoekDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    zwBezoekNew = table.Column<bool>(type: "INTEGER", nullable: false),
                    zwBezoekUpdate = table.Column<bool>(type: "INTEGER", nullable: false),
                    ZwerfAanmeldingsformulier = table.Column<bool>(type: "INTEGER", nullable: false),
                    ZwerfPaard = table.Column<bool>(type: "INTEGER", nullable: false),
                    PaardenManager = table.Column<bool>(type: "INTEGER", nullable: false),
                    AdviesAanvraagStatus = table.Column<int>(type: "INTEGER", nullable: false),
                    AdviesAanvraagSubmitter = table.Column<bool>(type: "INTEGER", nullable: false),
                    AdviesAanvraagTaker = table.Column<bool>(type: "INTEGER", nullable: false),
                    AdviesAanvraagViewer = table.Column<bool>(type: "INTEGER", nullable: false),
                    CrmDeal = table.Column<int>(type: "INTEGER", nullable: false),
                    CrmDealDesign = table.Column<int>(type: "INTEGER", nullable: false),
                    CrmDealLink = table.Column<int>(type: "INTEGER", nullable: false),
                    CrmDealMaterial = table.Column<int>(type: "INTEGER", nullable: false),
                    CrmNote = table.Column<int>(type: "INTEGER", nullable: false),
                    eZaak = table.Column<int>(type: "INTEGER", nullable: false),
                    eZaakDeal = table.Column<int>(type: "INTEGER", nullable: false),
                    eZaakDesign = table.Column<int>(type: "INTEGER", nullable: false),
                    eZaakLink = table.Column<int>(type: "INTEGER", nullable: false),
                    eZaakMaterial = table.Column<int>(type: "INTEGER", nullable: false),
                    eZaakNote = table.Column<int>(type: "INTEGER", nullable: false),
                    All = table.Column<bool>(type: "INTEGER", nullable: false),
                    AdminerCommand = table.Column<bool>(type: "INTEGER", nullable: false),
                    AllKlant = table.Column<bool>(type: "INTEGER", nullable: false),
                    AllPrijsopgave = table.Column<bool>(type: "INTEGER", nullable: false),
                    AllRest = table.Column<bool>(type: "INTEGER", nullable: false),
                    AllRolStandaardopgave = table.Column<bool>(type: "INTEGER", nullable: false),
                    CollectiEventInvitation = table.Column<int>(type: "INTEGER", nullable: false),
                    OrdersAanBerichten = table.Column<bool>(type: "INTEGER", nullable: false),
                    OrdersAanBerichtenKlant = table.Column<bool>(type: "INTEGER", nullable: false),
                    OrdersUitBerichten = table.Column<bool>(type: "INTEGER", nullable: false),
                    OrdersUitBerichtenKlant = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // No column ties a row to a user or a module, so the schema itself allows any
                    // number of rows in this table.
                    table.PrimaryKey("PK_AppFunctieAutorisaties", x => x.ID);
                });

            // Module-level switches, each a non-null bool stored as INTEGER, sharing many names
            // with AppFunctieAutorisaties across the pfact and zzpfact groups and adding layout
            // flags plus the Function_Add, Function_Delete, Function_Edit, Function_Print and
            // Function_View columns. With no defaults, a raw SQL insert must give every column,
            // while EF Core writes false for any property the entity leaves unset. Unlike the
            // table above, no column here holds a number, so each setting can only be on or off.
            migrationBuilder.CreateTable(
                name: "AppModuleAutorisaties",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    zzpfact = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactAdres = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactAutorisatie = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactBegeleidingsBord = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactBetalingsconditie = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactBetalingstermijn = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactBtw = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactCategorie = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactCrediteur = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactDebiteur = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactDebiteurtje = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactFactuurContact = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactInning = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactInningBestand = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactInningBestandExport = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactIzendDepot = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactIzendIn = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactKolBoek = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactLedger = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactLedgerBoek = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactLedgerPost = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactLedgerSaldoBalans = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactLedgerSaldoWinstenVerliezen = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactManager = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactOpgave = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactOpgaveMelding = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactOpgeveren = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactOrder = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactOrderregel = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactProduct = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactStandaardtekst = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactVerkoopKasboek = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactVoorraad = table.Column<bool>(type: "INTEGER", nullable: false),
                    zzpfactZorgslag = table.Column<bool>(type: "INTEGER", nullable: false),
                    Advertisement = table.Column<bool>(type: "INTEGER", nullable: false),
                    Basis = table.Column<bool>(type: "INTEGER", nullable: false),
                    CollectibleManager = table.Column<bool>(type: "INTEGER", nullable: false),
                    Corporation = table.Column<bool>(type: "INTEGER", nullable: false),
                    CorporationEmail = table.Column<bool>(type: "INTEGER", nullable: false),
                    CorporationWidget = table.Column<bool>(type: "INTEGER", nullable: false),
                    Countdown = table.Column<bool>(type: "INTEGER", nullable: false),
                    CrmManager = table.Column<bool>(type: "INTEGER", nullable: false),
                    DesignType = table.Column<bool>(type: "INTEGER", nullable: false),
                    Directory = table.Column<bool>(type: "INTEGER", nullable: false),
                    DirectoryConfig = table.Column<bool>(type: "INTEGER", nullable: false),
                    DirectoryDealer = table.Column<bool>(type: "INTEGER", nullable: false),
                    DirectoryEmail = table.Column<bool>(type: "INTEGER", nullable: false),
                    DirectoryKeyword = table.Column<bool>(type: "INTEGER", nullable: false),
                    DirectorySubscribe = table.Column<bool>(type: "INTEGER", nullable: false),
                    DirectoryWidget = table.Column<bool>(type: "INTEGER", nullable: false),
                    Document = table.Column<bool>(type: "INTEGER", nullable: false),
                    DocumentTemplate = table.Column<bool>(type: "INTEGER", nullable: false),
                    Donation = table.Column<bool>(type: "INTEGER", nullable: false),
                    Email = table.Column<bool>(type: "INTEGER", nullable: false),
                    Event = table.Column<bool>(type: "INTEGER", nullable: false),
                    Exposition = table.Column<bool>(type: "INTEGER", nullable: false),
                    Extream = table.Column<bool>(type: "INTEGER", nullable: false),
                    FlowMemo = table.Column<bool>(type: "INTEGER", nullable: false),
                    GeoKaart = table.Column<bool>(type: "INTEGER", nullable: false),
                    Import = table.Column<bool>(type: "INTEGER", nullable: false),
                    KavelKaart = table.Column<bool>(type: "INTEGER", nullable: false),
                    KeywordManager = table.Column<bool>(type: "INTEGER", nullable: false),
                    LayoutFlexacademy = table.Column<bool>(type: "INTEGER", nullable: false),
                    LayoutFutureListBook = table.Column<bool>(type: "INTEGER", nullable: false),
                    LayoutOpenCollecties = table.Column<bool>(type: "INTEGER", nullable: false),
                    LayoutSalto = table.Column<bool>(type: "INTEGER", nullable: false),
                    MediaAll = table.Column<bool>(type: "INTEGER", nullable: false),
                    Menu = table.Column<bool>(type: "INTEGER", nullable: false),
                    MerkenManager = table.Column<bool>(type: "INTEGER", nullable: false),
                    MessageToEffect = table.Column<bool>(type: "INTEGER", nullable: false),
                    Note = table.Column<bool>(type: "INTEGER", nullable: false),
                    NotificatieToEffect = table.Column<bool>(type: "INTEGER", nullable: false),
                    OrdersAan = table.Column<bool>(type: "INTEGER", nullable: false),
                    OrdersAanViewer = table.Column<bool>(type: "INTEGER", nullable: false),
                    OrdersAanTaker = table.Column<bool>(type: "INTEGER", nullable: false),
                    OrdersUit = table.Column<bool>(type: "INTEGER", nullable: false),
                    OrdersUitViewer = table.Column<bool>(type: "INTEGER", nullable: false),
                    OrdersUitTaker = table.Column<bool>(type: "INTEGER", nullable: false),
                    All = table.Column<bool>(type: "INTEGER", nullable: false),
                    Adverteren = table.Column<bool>(type: "INTEGER", nullable: false),
                    OutputCenter = table.Column<bool>(type: "INTEGER", nullable: false),
                    PaardManager = table.Column<bool>(type: "INTEGER", nullable: false),
                    PartijAdmin = table.Column<bool>(type: "INTEGER", nullable: false),
                    PendingItem = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfact = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactAdres = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactAutorisatie = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactBegeleidingsBord = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactBetalingsconditie = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactBetalingstermijn = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactBtw = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactCategorie = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactCrediteur = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactDebiteur = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactDebiteurtje = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactFactuurContact = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactInning = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactInningBestand = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactIzendDepot = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactIzendIn = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactKolBoek = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactLedger = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactLedgerBoek = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactLedgerPost = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactLedgerSaldoBalans = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactLedgerSaldoWinstenVerliezen = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactManager = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactOpgave = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactOpgaveMelding = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactOpgeveren = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactOrder = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactOrderregel = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactProduct = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactStandaardtekst = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactVerkoopKasboek = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactVoorraad = table.Column<bool>(type: "INTEGER", nullable: false),
                    pfactWindwijzer = table.Column<bool>(type: "INTEGER", nullable: false),
                    Publiceren = table.Column<bool>(type: "INTEGER", nullable: false),
                    Relatie = table.Column<bool>(type: "INTEGER", nullable: false),
                    Ros = table.Column<bool>(type: "INTEGER", nullable: false),
                    RosImportExport = table.Column<bool>(type: "INTEGER", nullable: false),
                    RosIndex = table.Column<bool>(type: "INTEGER", nullable: false),
                    RosVereniging = table.Column<bool>(type: "INTEGER", nullable: false),
                    RosVeld = table.Column<bool>(type: "INTEGER", nullable: false),
                    Show = table.Column<bool>(type: "INTEGER", nullable: false),
                    Slot = table.Column<bool>(type: "INTEGER", nullable: false),
                    SlotInschrijving = table.Column<bool>(type: "INTEGER", nullable: false),
                    Stal = table.Column<bool>(type: "INTEGER", nullable: false),
                    StaazMan = table.Column<bool>(type: "INTEGER", nullable: false),
                    StamboekManager = table.Column<bool>(type: "INTEGER", nullable: false),
                    Stamster = table.Column<bool>(type: "INTEGER", nullable: false),
                    Studbook = table.Column<bool>(type: "INTEGER", nullable: false),
                    Studieboek = table.Column<bool>(type: "INTEGER", nullable: false),
                    Team = table.Column<bool>(type: "INTEGER", nullable: false),
                    TemplatePrint = table.Column<bool>(type: "INTEGER", nullable: false),
                    TimeLine = table.Column<bool>(type: "INTEGER", nullable: false),
                    TrayEvent = table.Column<bool>(type: "INTEGER", nullable: false),
                    User = table.Column<bool>(type: "INTEGER", nullable: false),
                    Veilhulp = table.Column<bool>(type: "INTEGER", nullable: false),
                    VeilingOrganisation = table.Column<bool>(type: "INTEGER", nullable: false),
                    VeilingSchapen = table.Column<bool>(type: "INTEGER", nullable: false),
                    VeilingVis = table.Column<bool>(type: "INTEGER", nullable: false),
                    Ventouse = table.Column<bool>(type: "INTEGER", nullable: false),
                    VentouseManager = table.Column<bool>(type: "INTEGER", nullable: false),
                    Veranderingen = table.Column<bool>(type: "INTEGER", nullable: false),
                    Vet = table.Column<bool>(type: "INTEGER", nullable: false),
                    VojManager = table.Column<bool>(type: "INTEGER", nullable: false),
                    WappenManager = table.Column<bool>(type: "INTEGER", nullable: false),
                    WishList = table.Column<bool>(type: "INTEGER", nullable: false),
                    Wissel = table.Column<bool>(type: "INTEGER", nullable: false),
                    WoWManager = table.Column<bool>(type: "INTEGER", nullable: false),
                    zwawebManager = table.Column<bool>(type: "INTEGER", nullable: false),
                    ZwerfAanmeldingsformulier = table.Column<bool>(type: "INTEGER", nullable: false),
                    ZwerfPaard = table.Column<bool>(type: "INTEGER", nullable: false),
                    AdminEventManager = table.Column<bool>(type: "INTEGER", nullable: false),
                    AdviceRequest = table.Column<bool>(type: "INTEGER", nullable: false),
                    ADetermination = table.Column<bool>(type: "INTEGER", nullable: false),
                    AngelsChairs = table.Column<bool>(type: "INTEGER", nullable: false),
                    Function_Add = table.Column<bool>(type: "INTEGER", nullable: false),
                    Gebruiker = table.Column<bool>(type: "INTEGER", nullable: false),
                    NetworkLog = table.Column<bool>(type: "INTEGER", nullable: false),
                    Logboek = table.Column<bool>(type: "INTEGER", nullable: false),
                    Function_Delete = table.Column<bool>(type: "INTEGER", nullable: false),
                    Function_Edit = table.Column<bool>(type: "INTEGER", nullable: false),
                    Function_Print = table.Column<bool>(type: "INTEGER", nullable: false),
                    Function_View = table.Column<bool>(type: "INTEGER", nullable: false),
                    Uitbesteding = table.Column<bool>(type: "INTEGER", nullable: false),
                    DanceWithMe = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // A single key column; as with AppFunctieAutorisaties, the schema permits any
                    // number of rows.
                    table.PrimaryKey("PK_AppModuleAutorisaties", x => x.ID);
                });

            // Network paths with a user name and a Wachtwoord, all nullable TEXT. Unlike most
            // tables in this migration it has no UserId column and no index besides its key, so a
            // lookup by Path reads the whole table.
            migrationBuilder.CreateTable(
                name: "AppNetworkPath",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    Path = table.Column<string>(type: "TEXT", nullable: true),
                    GebruikerNaam = table.Column<string>(type: "TEXT", nullable: true),
                    Wachtwoord = table.Column<string>(type: "TEXT", nullable: true),
                    CreatedOn = table.Column<DateTime>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // The stored table name is singular, and Down drops it by this exact name, so
                    // renaming one side alone would leave the table behind.
                    table.PrimaryKey("PK_AppNetworkPath", x => x.ID);
                });

            // Head rows of the CanAutoObject group, keyed by an int Oid instead of a Guid. The
            // target model marks OptimisticLockField as a concurrency token: EF Core puts its
            // original value into the WHERE clause of every UPDATE and DELETE on this table, and
            // when no row matches because another writer changed the value, SaveChanges throws
            // DbUpdateConcurrencyException. Total is a nullable decimal held as TEXT, Key a
            // nullable BLOB, and Canceled a non-null bool that inserts must supply.
            migrationBuilder.CreateTable(
                name: "CanAutoObject",
                columns: table => new
                {
                    Oid = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreatedOn = table.Column<DateTime>(type: "TEXT", nullable: true),
                    OptimisticLockField = table.Column<DateTime>(type: "TEXT", nullable: true),
                    AutoObject = table.Column<int>(type: "INTEGER", nullable: false),
                    Canceled = table.Column<bool>(type: "INTEGER", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    Key = table.Column<byte[]>(type: "BLOB", nullable: true),
                    ProcessedStatus = table.Column<int>(type: "INTEGER", nullable: true),
                    Registration = table.Column<DateTime>(type: "TEXT", nullable: true),
                    RegistrationUser = table.Column<string>(type: "TEXT", nullable: true),
                    Total = table.Column<decimal>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // The Sqlite:Autoincrement annotation makes Oid an INTEGER PRIMARY KEY
                    // AUTOINCREMENT, so SQLite takes ids from its sqlite_sequence table and does
                    // not reuse them: with rows 1 to 3, deleting 3 and inserting again gives 4,
                    // not 3.
                    table.PrimaryKey("PK_CanAutoObject", x => x.Oid);
                });

            // Notification rows with mostly nullable text fields and a MutatieDatumTijd timestamp
            // stored as TEXT. Up creates it before gegOverheidgegMeldingen, whose cascading
            // foreign key names gegMeldingen.ID as its principal, so parents always exist before
            // the table that refers to them.
            migrationBuilder.CreateTable(
                name: "gegMeldingen",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    referentie = table.Column<string>(type: "TEXT", nullable: true),
                    type = table.Column<string>(type: "TEXT", nullable: true),
                    MutatieDatumTijd = table.Column<DateTime>(type: "TEXT", nullable: true),
                    zaakidentificatie = table.Column<string>(type: "TEXT", nullable: true),
                    wijzigingVeld = table.Column<string>(type: "TEXT", nullable: true),
                    verwerkingssoort = table.Column<string>(type: "TEXT", nullable: true),
                    zendendegovwerk = table.Column<string>(type: "TEXT", nullable: true),
                    RSGBcode = table.Column<string>(type: "TEXT", nullable: true),
                    REbCategorie = table.Column<string>(type: "TEXT", nullable: true),
                    OmschrijvingGerelateerdObject = table.Column<string>(type: "TEXT", nullable: true),
                    UserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedOn = table.Column<DateTime>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Link rows point at this key, so an ID must stay fixed once links exist: the
                    // foreign key sets no update action, and changing a referenced ID fails where
                    // SQLite enforces foreign keys.
                    table.PrimaryKey("PK_gegMeldingen", x => x.ID);
                });

            // Government-body rows with Naam and Code as nullable TEXT. No unique index guards
            // Code, so two rows may share a code or both leave it null, and a lookup by Code can
            // return more than one row.
            migrationBuilder.CreateTable(
                name: "gegOverheden",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    Naam = table.Column<string>(type: "TEXT", nullable: true),
                    Code = table.Column<string>(type: "TEXT", nullable: true),
                    UserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedOn = table.Column<DateTime>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Same key rules as gegMeldingen: link rows refer here through
                    // gegOverheidenID, so a referenced ID stays fixed, and deleting a row cascades
                    // to its links.
                    table.PrimaryKey("PK_gegOverheden", x => x.ID);
                });

            // Consultation rows with two text fields and a Created timestamp, named Created where
            // the other tables use CreatedOn. There is no UserId column here, so no per-user index
            // is built for this table.
            migrationBuilder.CreateTable(
                name: "gegRaadplegingen",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    afnemerindicatie = table.Column<string>(type: "TEXT", nullable: true),
                    verwerkingssoort = table.Column<string>(type: "TEXT", nullable: true),
                    Created = table.Column<DateTime>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // No other table refers to this key, so rows can be deleted in any order and
                    // Down can drop the table at any point.
                    table.PrimaryKey("PK_gegRaadplegingen", x => x.ID);
                });

            // Request and response log rows. Request, Response and Message are TEXT with no length
            // limit in the schema; Error is a non-null int that every insert must set, with EF
            // Core writing 0 when the entity leaves it unset; Status is nullable, so a missing
            // status stays distinguishable from 0.
            migrationBuilder.CreateTable(
                name: "OnlineData",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    Datum = table.Column<DateTime>(type: "TEXT", nullable: true),
                    Error = table.Column<int>(type: "INTEGER", nullable: false),
                    Message = table.Column<string>(type: "TEXT", nullable: true),
                    Request = table.Column<string>(type: "TEXT", nullable: true),
                    Response = table.Column<string>(type: "TEXT", nullable: true),
                    Status = table.Column<int>(type: "INTEGER", nullable: true),
                    UserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedOn = table.Column<DateTime>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Plain Guid key; UserId gets a separate non-unique index later, so one user
                    // may own any number of log rows.
                    table.PrimaryKey("PK_OnlineData", x => x.ID);
                });

            // A text suffix with an optional image BLOB per row, plus the UserId and CreatedOn
            // columns most tables here share. The poc_ prefix is only part of the stored table
            // name; the entity in the target model is adrHuisnummerToevoeging, so SQL written by
            // hand must use the prefixed name.
            migrationBuilder.CreateTable(
                name: "poc_adrHuisnummerToevoegings",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    HuisnummerToevoeging = table.Column<string>(type: "TEXT", nullable: true),
                    Foto = table.Column<byte[]>(type: "BLOB", nullable: true),
                    UserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedOn = table.Column<DateTime>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // No foreign key points here, so deleting a row affects no other table.
                    table.PrimaryKey("PK_poc_adrHuisnummerToevoegings", x => x.ID);
                });

            // Carries only a key and CreatedOn, so inserting a row needs nothing but an ID, since
            // CreatedOn is nullable. As with the table above, the stored name has the poc_ prefix
            // while the entity is Municipality.
            migrationBuilder.CreateTable(
                name: "poc_Municipalities",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedOn = table.Column<DateTime>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // The key constraint name follows the prefixed table name, which is also the
                    // name Down drops.
                    table.PrimaryKey("PK_poc_Municipalities", x => x.ID);
                });

            // Company rows with Naam and Code as nullable TEXT, the same shape as gegOverheden and
            // likewise without a unique rule on Code.
            migrationBuilder.CreateTable(
                name: "zzpBedrijven",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    Naam = table.Column<string>(type: "TEXT", nullable: true),
                    Code = table.Column<string>(type: "TEXT", nullable: true),
                    UserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedOn = table.Column<DateTime>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Only ID is unique; nothing prevents two company rows with the same Naam and
                    // Code for the same user.
                    table.PrimaryKey("PK_zzpBedrijven", x => x.ID);
                });

            // VAT totals per period. Year and Kwartaal are long, which SQLite's INTEGER holds in
            // up to 8 bytes, and BTW and Buiten are non-null decimals stored as TEXT, so each row
            // must carry both amounts. No unique index covers Year and Kwartaal, so the schema
            // allows the same pair twice for one user, and code summing a quarter must expect more
            // than one row.
            migrationBuilder.CreateTable(
                name: "zzpBTWs",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    Year = table.Column<long>(type: "INTEGER", nullable: false),
                    Kwartaal = table.Column<long>(type: "INTEGER", nullable: false),
                    BTW = table.Column<decimal>(type: "TEXT", nullable: false),
                    Buiten = table.Column<decimal>(type: "TEXT", nullable: false),
                    UserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedOn = table.Column<DateTime>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Plain Guid key; the per-user index added later is not unique, matching many
                    // rows per user.
                    table.PrimaryKey("PK_zzpBTWs", x => x.ID);
                });

            // Event totals holding a count in aantalacties, optional file metadata and two
            // optional BLOBs, foto and handtekening. Up creates it ahead of zzpEVENTacties because
            // that table's EVENTlogId foreign key names this table as its principal. The database
            // does not tie aantalacties to the number of action rows: adding an action row leaves
            // the count unchanged unless the writing code raises it.
            migrationBuilder.CreateTable(
                name: "zzpEVENTtotalen",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    aantalacties = table.Column<int>(type: "INTEGER", nullable: false),
                    filesize = table.Column<int>(type: "INTEGER", nullable: true),
                    filetype = table.Column<string>(type: "TEXT", nullable: true),
                    foto = table.Column<byte[]>(type: "BLOB", nullable: true),
                    handtekening = table.Column<byte[]>(type: "BLOB", nullable: true),
                    UserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedOn = table.Column<DateTime>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Parent key for zzpEVENTacties.EVENTlogId; deleting a row here cascades and
                    // removes every action row that points to it.
                    table.PrimaryKey("PK_zzpEVENTtotalen", x => x.ID);
                });

            // Lookup rows with a single Omschrijving text; there is no uniqueness on it, so two
            // types may share a description.
            migrationBuilder.CreateTable(
                name: "zzpKansTypes",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    Omschrijving = table.Column<string>(type: "TEXT", nullable: true),
                    UserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedOn = table.Column<DateTime>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Plain Guid key; no table in this migration refers to it through a foreign
                    // key.
                    table.PrimaryKey("PK_zzpKansTypes", x => x.ID);
                });

            // Settings rows: module switches as non-null bools, number-format settings whose
            // separators are single non-null chars stored as TEXT, counters such as CounterPakbon
            // and TermijnFactuur as non-null ints, and connection and identity strings as nullable
            // TEXT. Categories is a primitive collection in the target model, which EF Core 8
            // saves as one JSON array in this TEXT column, so SQL sees a single string rather than
            // separate values. A raw insert must supply every non-null char and numeric column,
            // since none has a default.
            migrationBuilder.CreateTable(
                name: "zzpOptions",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    KVKnummer = table.Column<string>(type: "TEXT", nullable: true),
                    LANnummer = table.Column<string>(type: "TEXT", nullable: true),
                    DefaultUnit = table.Column<string>(type: "TEXT", nullable: true),
                    DefaultPrice = table.Column<decimal>(type: "TEXT", nullable: false),
                    IBAN = table.Column<string>(type: "TEXT", nullable: true),
                    IBANBIC = table.Column<string>(type: "TEXT", nullable: true),
                    CrediteurCode = table.Column<string>(type: "TEXT", nullable: true),
                    KwartaalBTW = table.Column<bool>(type: "INTEGER", nullable: false),
                    GarantieTerm = table.Column<string>(type: "TEXT", nullable: true),
                    GarantieTermOm = table.Column<int>(type: "INTEGER", nullable: false),
                    Siteplace = table.Column<string>(type: "TEXT", nullable: true),
                    ImportOnlyExists = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastFullImportFile = table.Column<string>(type: "TEXT", nullable: true),
                    LastFullImportReady = table.Column<string>(type: "TEXT", nullable: true),
                    LastFullExportFile = table.Column<string>(type: "TEXT", nullable: true),
                    LastFullExportReady = table.Column<string>(type: "TEXT", nullable: true),
                    inningFTPserver = table.Column<string>(type: "TEXT", nullable: true),
                    inningFTPserverPath = table.Column<string>(type: "TEXT", nullable: true),
                    inningFTPuserpassword = table.Column<string>(type: "TEXT", nullable: true),
                    inningFTPuser = table.Column<string>(type: "TEXT", nullable: true),
                    ModuleLedger = table.Column<bool>(type: "INTEGER", nullable: false),
                    ModuleInvoice = table.Column<bool>(type: "INTEGER", nullable: false),
                    ModuleStock = table.Column<bool>(type: "INTEGER", nullable: false),
                    ModuleOrder = table.Column<bool>(type: "INTEGER", nullable: false),
                    ModulePOS = table.Column<bool>(type: "INTEGER", nullable: false),
                    ModuleProduct = table.Column<bool>(type: "INTEGER", nullable: false),
                    ModulePortfolio = table.Column<bool>(type: "INTEGER", nullable: false),
                    ModuleInvoiceExportUbl = table.Column<bool>(type: "INTEGER", nullable: false),
                    TermijnFactuur = table.Column<int>(type: "INTEGER", nullable: false),
                    OrderSuggestionPeriod = table.Column<int>(type: "INTEGER", nullable: false),
                    RibArgNumber = table.Column<string>(type: "TEXT", nullable: true),
                    ModuleMoneyTransfer = table.Column<bool>(type: "INTEGER", nullable: false),
                    ModuleMoney_Overschrijving = table.Column<bool>(type: "INTEGER", nullable: false),
                    ModuleMoney_Acceptgiro = table.Column<bool>(type: "INTEGER", nullable: false),
                    ModuleMoney_Ideal = table.Column<bool>(type: "INTEGER", nullable: false),
                    CounterPakbon = table.Column<int>(type: "INTEGER", nullable: false),
                    DefaultDesignTemplate = table.Column<string>(type: "TEXT", nullable: true),
                    AutoArchiveFinal = table.Column<bool>(type: "INTEGER", nullable: false),
                    ProductSearchFase_Search_Code = table.Column<bool>(type: "INTEGER", nullable: false),
                    ProductSearchFase_Search_Description = table.Column<bool>(type: "INTEGER", nullable: false),
                    NumberFormatPositiveFormat = table.Column<string>(type: "TEXT", nullable: true),
                    NumberFormatNegativeFormat = table.Column<string>(type: "TEXT", nullable: true),
                    NumberFormatGroupSeperator = table.Column<char>(type: "TEXT", nullable: false),
                    NumberFormatMinimumDecimals = table.Column<int>(type: "INTEGER", nullable: false),
                    NumberFormatMaximumDecimals = table.Column<int>(type: "INTEGER", nullable: false),
                    NumberFormatValueFormat = table.Column<string>(type: "TEXT", nullable: true),
                    NumberFormatMonthlyFormat = table.Column<string>(type: "TEXT", nullable: true),
                    NumberFormatListSeperator = table.Column<char>(type: "TEXT", nullable: false),
                    NumberFormatQuantitySeperator = table.Column<char>(type: "TEXT", nullable: false),
                    NumberFormatQuantityFormat = table.Column<string>(type: "TEXT", nullable: true),
                    NumberFormatTimeSeperator = table.Column<char>(type: "TEXT", nullable: false),
                    NumberFormatDisplayTime = table.Column<string>(type: "TEXT", nullable: true),
                    OrishaApiKey = table.Column<string>(type: "TEXT", nullable: true),
                    UBLsupplierId = table.Column<string>(type: "TEXT", nullable: true),
                    UBLElectronicAddressID = table.Column<string>(type: "TEXT", nullable: true),
                    Templates = table.Column<string>(type: "TEXT", nullable: true),
                    Categories = table.Column<string>(type: "TEXT", nullable: true),
                    PlaatsID = table.Column<Guid>(type: "TEXT", nullable: true),
                    ShowSuggestedPrice = table.Column<string>(type: "TEXT", nullable: true),
                    UBLsecondairEmailaddress = table.Column<string>(type: "TEXT", nullable: true),
                    UBLCompanyTelephone = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // The schema does not restrict zzpOptions to one row; PlaatsID is indexed
                    // later but has no foreign key, so any Guid or null is accepted there.
                    table.PrimaryKey("PK_zzpOptions", x => x.ID);
                });

            // Detail lines of CanAutoObject, created after it because AutoObjectOid references
            // CanAutoObject.Oid. AutoObjectOid is nullable, so a line may exist without a head
            // row. Quantity and Value are non-null decimals stored as TEXT, and LineNumber is a
            // non-null int with no uniqueness per head, so two lines of one head can share a
            // number. The invURI_ and invParty_ Guid columns are nullable with neither foreign
            // keys nor indexes, so the database accepts any value in them.
            migrationBuilder.CreateTable(
                name: "CanAutoObjectLine",
                columns: table => new
                {
                    Oid = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreatedOn = table.Column<DateTime>(type: "TEXT", nullable: true),
                    OptimisticLockField = table.Column<DateTime>(type: "TEXT", nullable: true),
                    Canceled = table.Column<bool>(type: "INTEGER", nullable: false),
                    SatAlloc = table.Column<byte[]>(type: "BLOB", nullable: true),
                    SatAllocStyle = table.Column<string>(type: "TEXT", nullable: true),
                    LineNumber = table.Column<int>(type: "INTEGER", nullable: false),
                    ProcessedStatus = table.Column<int>(type: "INTEGER", nullable: true),
                    ProdOplFactor = table.Column<int>(type: "INTEGER", nullable: true),
                    Quantity = table.Column<decimal>(type: "TEXT", nullable: false),
                    RecordStatus = table.Column<int>(type: "INTEGER", nullable: false),
                    Registration = table.Column<DateTime>(type: "TEXT", nullable: true),
                    RegistrationUser = table.Column<string>(type: "TEXT", nullable: true),
                    URI = table.Column<string>(type: "TEXT", nullable: true),
                    Value = table.Column<decimal>(type: "TEXT", nullable: false),
                    AutoObjectOid = table.Column<int>(type: "INTEGER", nullable: true),
                    invURI_PartijId = table.Column<Guid>(type: "TEXT", nullable: true),
                    invURI_NatuurlijkPersoonId = table.Column<Guid>(type: "TEXT", nullable: true),
                    invURI_GeroepenEntiteitId = table.Column<Guid>(type: "TEXT", nullable: true),
                    invURI_WerkingsGebied_GeroepenEntiteitId = table.Column<Guid>(type: "TEXT", nullable: true),
                    invURI_WerkingsGebied_PartijId = table.Column<Guid>(type: "TEXT", nullable: true),
                    invParty_BusinessPartyId = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Same AUTOINCREMENT Oid as CanAutoObject; ids of deleted lines are not handed
                    // out again, which keeps charge rows that refer to lines by this number from
                    // silently pointing at a newer line.
                    table.PrimaryKey("PK_CanAutoObjectLine", x => x.Oid);
                    // No onDelete is given, so the action is NoAction: the database neither
                    // deletes nor nulls lines when their head row goes. Where SQLite enforces
                    // foreign keys, deleting a CanAutoObject row that still has lines fails, so
                    // its lines must be removed or re-pointed first; a line whose AutoObjectOid is
                    // null passes the check.
                    table.ForeignKey(
                        name: "FK_CanAutoObjectLine_CanAutoObject_AutoObjectOid",
                        column: x => x.AutoObjectOid,
                        principalTable: "CanAutoObject",
                        principalColumn: "Oid");
                });

            // Link table joining gegOverheden and gegMeldingen, with its own Guid ID rather than a
            // composite key of its two foreign keys. Because no unique index covers the pair, the
            // same overheid and melding can be linked twice, and code reading links has to
            // tolerate duplicates. It has to come after both parent tables, which the order of Up
            // keeps.
            migrationBuilder.CreateTable(
                name: "gegOverheidgegMeldingen",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    gegOverheidenID = table.Column<Guid>(type: "TEXT", nullable: false),
                    gegMeldingenID = table.Column<Guid>(type: "TEXT", nullable: false),
                    UserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedOn = table.Column<DateTime>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // ID alone identifies a link, so removing one pairing means finding it by both
                    // foreign key columns, which may match more than one row.
                    table.PrimaryKey("PK_gegOverheidgegMeldingen", x => x.ID);
                    // Cascade: deleting a gegMeldingen row deletes all of its link rows here in
                    // the same statement. gegMeldingenID is non-null, so every link must name an
                    // existing melding where foreign keys are enforced.
                    table.ForeignKey(
                        name: "FK_gegOverheidgegMeldingen_gegMeldingen_gegMeldingenID",
                        column: x => x.gegMeldingenID,
                        principalTable: "gegMeldingen",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    // The second cascade: deleting a gegOverheden row removes its link rows too.
                    // Example: a melding linked to two overheden has two link rows; deleting one
                    // overheid leaves one link and keeps the melding itself.
                    table.ForeignKey(
                        name: "FK_gegOverheidgegMeldingen_gegOverheden_gegOverheidenID",
                        column: x => x.gegOverheidenID,
                        principalTable: "gegOverheden",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // Action rows under zzpEVENTtotalen, each with a text Actie and Omschrijving.
            // EVENTlogId is non-null, so an action cannot exist without a total, and the table
            // comes after zzpEVENTtotalen because of that reference.
            migrationBuilder.CreateTable(
                name: "zzpEVENTacties",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    EVENTlogId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Actie = table.Column<string>(type: "TEXT", nullable: true),
                    Omschrijving = table.Column<string>(type: "TEXT", nullable: true),
                    UserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedOn = table.Column<DateTime>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Keyed by its own Guid; apart from the nullable CreatedOn there is no column
                    // that orders actions within one total.
                    table.PrimaryKey("PK_zzpEVENTacties", x => x.ID);
                    // Cascade delete from zzpEVENTtotalen: removing a total with three actions
                    // deletes those three rows as well. Inserting an action whose EVENTlogId names
                    // no existing total fails where SQLite enforces foreign keys.
                    table.ForeignKey(
                        name: "FK_zzpEVENTacties_zzpEVENTtotalen_EVENTlogId",
                        column: x => x.EVENTlogId,
                        principalTable: "zzpEVENTtotalen",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // Allowance and charge rows: IsCharge is a non-null bool, Indicator a nullable one,
            // and the percentage and VAT amounts are nullable decimals stored as TEXT.
            // AutoObjectOid points at CanAutoObjectLine.Oid, a line rather than the head row, so
            // Up creates this table last. AutoObjectOid1 and AutoObjectOid3 are non-null ints and
            // AutoObjectOid2 is nullable; none has a foreign key or index, so the database checks
            // none of them.
            migrationBuilder.CreateTable(
                name: "CanAutoObjectLineAllowanceCharge",
                columns: table => new
                {
                    Oid = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreatedOn = table.Column<DateTime>(type: "TEXT", nullable: true),
                    OptimisticLockField = table.Column<DateTime>(type: "TEXT", nullable: true),
                    IsCharge = table.Column<bool>(type: "INTEGER", nullable: false),
                    Indicator = table.Column<bool>(type: "INTEGER", nullable: true),
                    ReasonCode = table.Column<string>(type: "TEXT", nullable: true),
                    ReasonDescription = table.Column<string>(type: "TEXT", nullable: true),
                    CreationReasonCode = table.Column<string>(type: "TEXT", nullable: true),
                    Percentage = table.Column<decimal>(type: "TEXT", nullable: true),
                    FixedVatAmount = table.Column<decimal>(type: "TEXT", nullable: true),
                    RegionPercentage = table.Column<decimal>(type: "TEXT", nullable: true),
                    VatIncluded = table.Column<decimal>(type: "TEXT", nullable: true),
                    VatExcluded = table.Column<decimal>(type: "TEXT", nullable: true),
                    StandardVatAmount = table.Column<decimal>(type: "TEXT", nullable: true),
                    RegionStandardVatAmount = table.Column<decimal>(type: "TEXT", nullable: true),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    FixedVatAmountCurrency = table.Column<string>(type: "TEXT", nullable: true),
                    LineNumber = table.Column<int>(type: "INTEGER", nullable: false),
                    AutoObjectOid1 = table.Column<int>(type: "INTEGER", nullable: false),
                    AutoObjectOid2 = table.Column<int>(type: "INTEGER", nullable: true),
                    AutoObjectOid3 = table.Column<int>(type: "INTEGER", nullable: false),
                    AutoObjectOid = table.Column<int>(type: "INTEGER", nullable: true)
                },
                constraints: table =>
                {
                    // AUTOINCREMENT Oid like the other CanAutoObject tables, so ids here are
                    // assigned by SQLite and not reused after deletes.
                    table.PrimaryKey("PK_CanAutoObjectLineAllowanceCharge", x => x.Oid);
                    // NoAction again: deleting a CanAutoObjectLine that still has charges fails
                    // where foreign keys are enforced. Removing a whole CanAutoObject therefore
                    // goes in order: first the charges of its lines are deleted or have
                    // AutoObjectOid set to null, then its lines, then the head row.
                    table.ForeignKey(
                        name: "FK_CanAutoObjectLineAllowanceCharge_CanAutoObjectLine_AutoObjectOid",
                        column: x => x.AutoObjectOid,
                        principalTable: "CanAutoObjectLine",
                        principalColumn: "Oid");
                });

            // Indexes are added after all tables so each target table exists. This one is
            // non-unique on UserId, letting one user own many products while queries filtered by
            // user avoid a full table scan.
            migrationBuilder.CreateIndex(
                name: "IX_AdminerProducts_UserId",
                table: "AdminerProducts",
                column: "UserId");

            // Per-user index on the photo table; AdminerProductId gets no index here, so filtering
            // photos by it scans the table.
            migrationBuilder.CreateIndex(
                name: "IX_AdminerProductFotos_UserId",
                table: "AdminerProductFotos",
                column: "UserId");

            // Same non-unique UserId index for the key images; as with photos, filtering on
            // AdminerProductId scans the table.
            migrationBuilder.CreateIndex(
                name: "IX_AdminerProductKeyImages_UserId",
                table: "AdminerProductKeyImages",
                column: "UserId");

            // Index on the foreign key column. SQLite does not create one for foreign keys by
            // itself, and without it each delete of a CanAutoObject row would scan all lines to
            // run the NoAction check.
            migrationBuilder.CreateIndex(
                name: "IX_CanAutoObjectLine_AutoObjectOid",
                table: "CanAutoObjectLine",
                column: "AutoObjectOid");

            // Indexes the charge rows' link to CanAutoObjectLine, used both for loading a line's
            // charges and for the check SQLite runs when a line is deleted; AutoObjectOid1 to
            // AutoObjectOid3 stay unindexed.
            migrationBuilder.CreateIndex(
                name: "IX_CanAutoObjectLineAllowanceCharge_AutoObjectOid",
                table: "CanAutoObjectLineAllowanceCharge",
                column: "AutoObjectOid");

            // Non-unique, so many notifications may share a UserId, and rows whose UserId is null
            // are kept in the index too.
            migrationBuilder.CreateIndex(
                name: "IX_gegMeldingen_UserId",
                table: "gegMeldingen",
                column: "UserId");

            // Per-user index on the government table; Code has no index, so a search by Code reads
            // every row.
            migrationBuilder.CreateIndex(
                name: "IX_gegOverheden_UserId",
                table: "gegOverheden",
                column: "UserId");

            // Index on the cascading column toward gegMeldingen, so deleting a melding finds its
            // link rows through the index instead of a table scan.
            migrationBuilder.CreateIndex(
                name: "IX_gegOverheidgegMeldingen_gegMeldingenID",
                table: "gegOverheidgegMeldingen",
                column: "gegMeldingenID");

            // Likewise for gegOverheidenID; with both sides indexed, links can be listed from
            // either end. Neither index is unique, which is why duplicate pairs stay possible.
            migrationBuilder.CreateIndex(
                name: "IX_gegOverheidgegMeldingen_gegOverheidenID",
                table: "gegOverheidgegMeldingen",
                column: "gegOverheidenID");

            // The link table also carries its own UserId, indexed separately from the two foreign
            // key columns.
            migrationBuilder.CreateIndex(
                name: "IX_gegOverheidgegMeldingen_UserId",
                table: "gegOverheidgegMeldingen",
                column: "UserId");

            // Non-unique UserId index for the log table, which may hold many rows per user.
            migrationBuilder.CreateIndex(
                name: "IX_OnlineData_UserId",
                table: "OnlineData",
                column: "UserId");

            // The index name carries the poc_ prefix because it follows the stored table name, not
            // the entity name.
            migrationBuilder.CreateIndex(
                name: "IX_poc_adrHuisnummerToevoegings_UserId",
                table: "poc_adrHuisnummerToevoegings",
                column: "UserId");

            // Per-user index for zzpBedrijven; lookups by Code or Naam still scan the table.
            migrationBuilder.CreateIndex(
                name: "IX_zzpBedrijven_UserId",
                table: "zzpBedrijven",
                column: "UserId");

            // Per-user index only; Year and Kwartaal stay unindexed, so a query for one quarter of
            // one user narrows by this index and then checks each of that user's rows.
            migrationBuilder.CreateIndex(
                name: "IX_zzpBTWs_UserId",
                table: "zzpBTWs",
                column: "UserId");

            // Index on the cascading column, so deleting one zzpEVENTtotalen row finds its actions
            // without a scan, and loading the actions of one total uses it too.
            migrationBuilder.CreateIndex(
                name: "IX_zzpEVENTacties_EVENTlogId",
                table: "zzpEVENTacties",
                column: "EVENTlogId");

            // Second index on zzpEVENTacties, for filters by UserId independent of which total an
            // action belongs to.
            migrationBuilder.CreateIndex(
                name: "IX_zzpEVENTacties_UserId",
                table: "zzpEVENTacties",
                column: "UserId");

            // A user's totals are found through this index; each total's actions are then found
            // through the EVENTlogId index.
            migrationBuilder.CreateIndex(
                name: "IX_zzpEVENTtotalen_UserId",
                table: "zzpEVENTtotalen",
                column: "UserId");

            // Per-user index on the type lookup table; Omschrijving stays unindexed.
            migrationBuilder.CreateIndex(
                name: "IX_zzpKansTypes_UserId",
                table: "zzpKansTypes",
                column: "UserId");

            // Last operation of Up: a non-unique index on PlaatsID with no foreign key, so many
            // settings rows may name the same place, or none.
            migrationBuilder.CreateIndex(
                name: "IX_zzpOptions_PlaatsID",
                table: "zzpOptions",
                column: "PlaatsID");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down reverses Up and discards all data in these tables. Dropping a table in SQLite
            // also drops its indexes, so no DropIndex calls are needed, and tables without foreign
            // keys, such as AdminerProducts, can go in any order.
            migrationBuilder.DropTable(
                name: "AdminerProducts");

            // The photo table has no foreign key, so its place in this sequence is free; its
            // UserId index goes with it.
            migrationBuilder.DropTable(
                name: "AdminerProductFotos");

            // Key images likewise; nothing refers to this table.
            migrationBuilder.DropTable(
                name: "AdminerProductKeyImages");

            // Authorisation settings stand alone, so dropping them first or last makes no
            // difference.
            migrationBuilder.DropTable(
                name: "AppFunctieAutorisaties");

            // Module switches, also without relations to other tables.
            migrationBuilder.DropTable(
                name: "AppModuleAutorisaties");

            // Network paths stand alone; the stored paths are lost with the table.
            migrationBuilder.DropTable(
                name: "AppNetworkPath");

            // Charges go before CanAutoObjectLine, their foreign key's principal, because a parent
            // dropped while child rows still refer to it could fail where SQLite enforces foreign
            // keys.
            migrationBuilder.DropTable(
                name: "CanAutoObjectLineAllowanceCharge");

            // The link table goes before gegMeldingen and gegOverheden, whose drops would
            // otherwise meet its foreign keys.
            migrationBuilder.DropTable(
                name: "gegOverheidgegMeldingen");

            // Consultations have no relations and can be dropped at any point.
            migrationBuilder.DropTable(
                name: "gegRaadplegingen");

            // The log table, together with its UserId index.
            migrationBuilder.DropTable(
                name: "OnlineData");

            // Dropped by its stored poc_ name, which has to match the name Up created.
            migrationBuilder.DropTable(
                name: "poc_adrHuisnummerToevoegings");

            // Likewise dropped by the prefixed stored name.
            migrationBuilder.DropTable(
                name: "poc_Municipalities");

            // Companies, without relations to other tables.
            migrationBuilder.DropTable(
                name: "zzpBedrijven");

            // VAT totals, standalone; the decimal amounts stored as TEXT go with the table.
            migrationBuilder.DropTable(
                name: "zzpBTWs");

            // Actions go before zzpEVENTtotalen, their cascade principal, keeping children ahead
            // of parents.
            migrationBuilder.DropTable(
                name: "zzpEVENTacties");

            // Type lookup, standalone.
            migrationBuilder.DropTable(
                name: "zzpKansTypes");

            // Settings table; its PlaatsID index is removed together with it.
            migrationBuilder.DropTable(
                name: "zzpOptions");

            // Lines are dropped only after their charges are gone and before CanAutoObject, which
            // they reference.
            migrationBuilder.DropTable(
                name: "CanAutoObjectLine");

            // Parent of the link table, dropped now that the link table is gone.
            migrationBuilder.DropTable(
                name: "gegMeldingen");

            // Second parent of the link table, dropped after it for the same reason.
            migrationBuilder.DropTable(
                name: "gegOverheden");

            // Parent of zzpEVENTacties, dropped once the actions are gone.
            migrationBuilder.DropTable(
                name: "zzpEVENTtotalen");

            // Last comes the head table of the CanAutoObject group, after both tables below it in
            // the chain. Dropping it also removes its sqlite_sequence entry, so running Up again
            // starts its Oid values from 1.
            migrationBuilder.DropTable(
                name: "CanAutoObject");
        }
    }
}
