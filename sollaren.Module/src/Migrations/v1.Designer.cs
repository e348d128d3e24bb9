using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using sollaren.Module.BusinessObjects;

#nullable disable

namespace sollaren.Module.Migrations
{
    [DbContext(typeof(sollarenEFCoreDbContext))]
    [Migration("20250218204953_v1")]
    partial class v1
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "8.0.4");

            modelBuilder.Entity("sollaren.Module.BusinessObjects.AdminerProduct", b =>
                {
                    b.Property<Guid>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("CreatedOn")
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("DatabaseUpdateDate")
                        .HasColumnType("TEXT");

                    b.Property<string>("Omschrijving")
                        .HasColumnType("TEXT");

                    b.Property<string>("ProductGroep")
                        .HasColumnType("TEXT");

                    b.Property<decimal>("Prijs")
                        .HasColumnType("TEXT");

                    b.Property<string>("Product")
                        .HasColumnType("TEXT");

                    b.Property<string>("Titel")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("UserId")
                        .HasColumnType("TEXT");

                    b.HasKey("ID");

                    b.HasIndex("UserId");

                    b.ToTable("AdminerProducts");
                });

            modelBuilder.Entity("sollaren.Module.BusinessObjects.AdminerProductFoto", b =>
                {
                    b.Property<Guid>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<string>("AdminerProductNummer")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("AdminerProductId")
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("CreatedOn")
                        .HasColumnType("TEXT");

                    b.Property<byte[]>("Foto")
                        .HasColumnType("BLOB");

                    b.Property<Guid?>("UserId")
                        .HasColumnType("TEXT");

                    b.HasKey("ID");

                    b.HasIndex("UserId");

                    b.ToTable("AdminerProductFotos");
                });

            modelBuilder.Entity("sollaren.Module.BusinessObjects.AdminerProductKeyImage", b =>
                {
                    b.Property<Guid>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<string>("AdminerProductNummer")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("AdminerProductId")
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("CreatedOn")
                        .HasColumnType("TEXT");

                    b.Property<byte[]>("Foto")
                        .HasColumnType("BLOB");

                    b.Property<Guid?>("UserId")
                        .HasColumnType("TEXT");

                    b.HasKey("ID");

                    b.HasIndex("UserId");

                    b.ToTable("AdminerProductKeyImages");
                });

            modelBuilder.Entity("sollaren.Module.BusinessObjects.adrHuisnummerToevoeging", b =>
                {
                    b.Property<Guid>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("CreatedOn")
                        .HasColumnType("TEXT");

                    b.Property<byte[]>("Foto")
                        .HasColumnType("BLOB");

                    b.Property<string>("HuisnummerToevoeging")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("UserId")
                        .HasColumnType("TEXT");

                    b.HasKey("ID");

                    b.HasIndex("UserId");

                    b.ToTable("poc_adrHuisnummerToevoegings");
                });

            modelBuilder.Entity("sollaren.Module.BusinessObjects.AppFunctieAutorisatie", b =>
                {
                    b.Property<Guid>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<bool>("AdminerCommand")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Advertentie")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AdvertentieInfo")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AdvertentieInfoDelete")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AdvertentieInfoNew")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AdvertentieInfoUpdate")
                        .HasColumnType("INTEGER");

                    b.Property<int>("AdviesAanvraagStatus")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AdviesAanvraagSubmitter")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AdviesAanvraagTaker")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AdviesAanvraagViewer")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("All")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AllKlant")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AllPrijsopgave")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AllRest")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AllRolStandaardopgave")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Basis")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("BasisKlant")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CollectibleManager")
                        .HasColumnType("INTEGER");

                    b.Property<int>("CollectiEventInvitation")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CollectiItem")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CollectiMelding")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CollectiPublic")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CollectiRealiteit")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Corporation")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CorporationDelete")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CorporationEmail")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CorporationWidget")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Countdown")
                        .HasColumnType("INTEGER");

                    b.Property<int>("CrmAction")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CrmClientInfo")
                        .HasColumnType("INTEGER");

                    b.Property<int>("CrmDeal")
                        .HasColumnType("INTEGER");

                    b.Property<int>("CrmDealDesign")
                        .HasColumnType("INTEGER");

                    b.Property<int>("CrmDealLink")
                        .HasColumnType("INTEGER");

                    b.Property<int>("CrmDealMaterial")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CrmManager")
                        .HasColumnType("INTEGER");

                    b.Property<int>("CrmNote")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DesignType")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Directory")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DirectoryAction")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("DirectoryAndYou")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("DirectoryConfig")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("DirectoryDealer")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("DirectoryEmail")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("DirectoryForward")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DirectoryItem")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("DirectoryKeyword")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DirectoryKeywordSelector")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DirectoryMessage")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("DirectoryMine")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("DirectoryNext")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("DirectoryPrevious")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("DirectorySubscribe")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("DirectoryWidget")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Document")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("DocumentTemplate")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Donation")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Email")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Event")
                        .HasColumnType("INTEGER");

                    b.Property<int>("EventAttendee")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("EventCalendar")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("EventSchedule")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Export")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Exposition")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("ExpositieDelete")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("ExpositieMelding")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Extream")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("eZaakMan")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("FlowMemo")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Gebruiker")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("GebruikerStandard")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("GebruikerStandardPassword")
                        .HasColumnType("INTEGER");

                    b.Property<int>("GeoKaart")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Import")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Item")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("KeywordEnthousiast")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("KeywordManager")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Klant")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("KlantItem")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("KlantJaarModel")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("KlantLogo")
                        .HasColumnType("INTEGER");

                    b.Property<int>("KlantPakket")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("KlantPakketDelete")
                        .HasColumnType("INTEGER");

                    b.Property<int>("KlantWachtObject")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("KlantWachtObjectDelete")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Kavel")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("KavelKaart")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("MediaAll")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Menu")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("MerkenManager")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("MerkManager")
                        .HasColumnType("INTEGER");

                    b.Property<int>("MessageToEffect")
                        .HasColumnType("INTEGER");

                    b.Property<int>("NieuwToEffect")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("NieuwToEffectExport")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Note")
                        .HasColumnType("INTEGER");

                    b.Property<int>("NotificatieToEffect")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("OrdersAan")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("OrdersAanBerichtenKlantViewer")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("OrdersAanBerichtenViewer")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("OrdersAanTaker")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("OrdersAanViewer")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("OrdersUit")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("OrdersUitBerichtenKlantViewer")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("OrdersUitBerichtenViewer")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("OrdersUitTaker")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("OrdersUitViewer")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Orden")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("OrdenDelete")
                        .HasColumnType("INTEGER");

                    b.Property<int>("OrdenExport")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("OrdenMelding")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("OutputCenter")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PaardManager")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("PartijAdmin")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PendingItem")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfact")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactAdres")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactAutorisatie")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactBegeleidingsBord")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactBetalingsconditie")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactBetalingstermijn")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactBtw")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactCategorie")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactCrediteur")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactDebiteur")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactDebiteurtje")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactFactuurContact")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactInning")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactInningBestand")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactInningBestandExport")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactIzendDepot")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactIzendIn")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactKolBoek")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactLedger")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactLedgerBoek")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactLedgerPost")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactLedgerSaldoBalans")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactLedgerSaldoWinstenVerliezen")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactManager")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactOpgave")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactOpgaveMelding")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactOpgeveren")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactOrder")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactOrderregel")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactProduct")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactStandaardtekst")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactVerkoopKasboek")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactVoorraad")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactWindwijzer")
                        .HasColumnType("INTEGER");

                    b.Property<int>("pfactZorgslag")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Publiceren")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Relatie")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Ros")
                        .HasColumnType("INTEGER");

                    b.Property<int>("RosImportExport")
                        .HasColumnType("INTEGER");

                    b.Property<int>("RosIndex")
                        .HasColumnType("INTEGER");

                    b.Property<int>("RosVereniging")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("RosVeld")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Show")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Slot")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("SlotInschrijving")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Slotveiling")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Stal")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("StaazMan")
                        .HasColumnType("INTEGER");

                    b.Property<int>("StamboekManager")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Stamster")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Studbook")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Studieboek")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Team")
                        .HasColumnType("INTEGER");

                    b.Property<int>("TemplatePrint")
                        .HasColumnType("INTEGER");

                    b.Property<int>("TimeLine")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("TrayEvent")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Uitbesteding")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("UitbestedingAction")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("User")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Veilhulp")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Veiling")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("VeilingOrganisatie")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("VeilingSchapen")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("VeilingVis")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Ventouse")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("VentouseAction")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("VentouseManager")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Veranderingen")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Vet")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("VojManager")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("WappenManager")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("WoWManager")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Wedstrijd")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("WisBestanden")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("WishList")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Wissel")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Widget")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Windwijzer")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zwawebManager")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zwBezoek")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zwBezoekDelete")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zwBezoekNew")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zwBezoekUpdate")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("ZwerfAanmeldingsformulier")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("ZwerfPaard")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfact")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactAdres")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactAutorisatie")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactBegeleidingsBord")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactBetalingsconditie")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactBetalingstermijn")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactBtw")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactCategorie")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactCrediteur")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactDebiteur")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactDebiteurtje")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactFactuurContact")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactInning")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactInningBestand")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactInningBestandExport")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactIzendDepot")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactIzendIn")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactKolBoek")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactLedger")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactLedgerBoek")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactLedgerPost")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactLedgerSaldoBalans")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactLedgerSaldoWinstenVerliezen")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactManager")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactOpgave")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactOpgaveMelding")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactOpgeveren")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactOrder")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactOrderregel")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactProduct")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactStandaardtekst")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactVerkoopKasboek")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactVoorraad")
                        .HasColumnType("INTEGER");

                    b.Property<int>("zzpfactZorgslag")
                        .HasColumnType("INTEGER");

                    b.HasKey("ID");

                    b.ToTable("AppFunctieAutorisaties");
                });

            modelBuilder.Entity("sollaren.Module.BusinessObjects.AppModuleAutorisatie", b =>
                {
                    b.Property<Guid>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<bool>("AdminEventManager")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Adverteren")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("ADetermination")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Advertisement")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AdviceRequest")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("All")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AngelsChairs")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AuctionHall")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AuctionReport")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Basis")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CIO")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CollectibleManager")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Corporation")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CorporationEmail")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CorporationWidget")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Countdown")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CrmManager")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("DanceWithMe")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("DesignType")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Directory")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("DirectoryConfig")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("DirectoryDealer")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("DirectoryEmail")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("DirectoryKeyword")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("DirectorySubscribe")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("DirectoryWidget")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Document")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("DocumentTemplate")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Donation")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Email")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Event")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Exposition")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Extream")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("FlowMemo")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Function_Add")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Function_Delete")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Function_Edit")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Function_Print")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Function_View")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Gebruiker")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("GeoKaart")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Import")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("KavelKaart")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("KeywordManager")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("LayoutFlexacademy")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("LayoutFutureListBook")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("LayoutOpenCollecties")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("LayoutSalto")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Logboek")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("MediaAll")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Menu")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("MerkenManager")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("MessageToArea")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("MessageToEffect")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("NetworkLog")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Note")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("NotificatieToEffect")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("OrdersAan")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("OrdersAanBerichten")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("OrdersAanBerichtenKlant")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("OrdersAanTaker")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("OrdersAanViewer")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("OrdersUit")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("OrdersUitBerichten")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("OrdersUitBerichtenKlant")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("OrdersUitTaker")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("OrdersUitViewer")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("OutputCenter")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("PaardManager")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("PartijAdmin")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("PendingItem")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfact")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactAdres")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactAutorisatie")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactBegeleidingsBord")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactBetalingsconditie")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactBetalingstermijn")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactBtw")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactCategorie")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactCrediteur")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactDebiteur")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactDebiteurtje")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactFactuurContact")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactInning")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactInningBestand")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactIzendDepot")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactIzendIn")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactKolBoek")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactLedger")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactLedgerBoek")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactLedgerPost")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactLedgerSaldoBalans")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactLedgerSaldoWinstenVerliezen")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactManager")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactOpgave")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactOpgaveMelding")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactOpgeveren")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactOrder")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactOrderregel")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactProduct")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactStandaardtekst")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactVerkoopKasboek")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactVoorraad")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactWindwijzer")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("pfactZorgslag")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Publiceren")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Relatie")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Ros")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("RosImportExport")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("RosIndex")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("RosVereniging")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("RosVeld")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Show")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Slot")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("SlotInschrijving")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("SlotveilingChairs")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Stal")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("StaazMan")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("StamboekManager")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Stamster")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Studbook")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Studieboek")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Team")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("TemplatePrint")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("TimeLine")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("TrayEvent")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("User")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Veilhulp")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("VeilingOrganisation")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("VeilingSchapen")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("VeilingVis")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Ventouse")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("VentouseManager")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Veranderingen")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Vet")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("VojManager")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("WappenManager")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("WishList")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Wissel")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("WoWManager")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zwawebManager")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("ZwerfAanmeldingsformulier")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("ZwerfPaard")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfact")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactAdres")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactAutorisatie")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactBegeleidingsBord")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactBetalingsconditie")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactBetalingstermijn")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactBtw")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactCategorie")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactCrediteur")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactDebiteur")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactDebiteurtje")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactFactuurContact")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactInning")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactInningBestand")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactIzendDepot")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactIzendIn")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactKolBoek")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactLedger")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactLedgerBoek")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactLedgerPost")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactLedgerSaldoBalans")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactLedgerSaldoWinstenVerliezen")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactManager")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactOpgave")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactOpgaveMelding")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactOpgeveren")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactOrder")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactOrderregel")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactProduct")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactStandaardtekst")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactVerkoopKasboek")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactVoorraad")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("zzpfactZorgslag")
                        .HasColumnType("INTEGER");

                    b.HasKey("ID");

                    b.ToTable("AppModuleAutorisaties");
                });

            modelBuilder.Entity("sollaren.Module.BusinessObjects.AppNetworkPath", b =>
                {
                    b.Property<Guid>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("CreatedOn")
                        .HasColumnType("TEXT");

                    b.Property<string>("GebruikerNaam")
                        .HasColumnType("TEXT");

                    b.Property<string>("Path")
                        .HasColumnType("TEXT");

                    b.Property<string>("Wachtwoord")
                        .HasColumnType("TEXT");

                    b.HasKey("ID");

                    b.ToTable("AppNetworkPath");
                });

            modelBuilder.Entity("sollaren.Module.BusinessObjects.canAutoObject", b =>
                {
                    b.Property<int>("Oid")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("AutoObject")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Canceled")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime?>("CreatedOn")
                        .HasColumnType("TEXT");

                    b.Property<string>("Description")
                        .HasColumnType("TEXT");

                    b.Property<byte[]>("Key")
                        .HasColumnType("BLOB");

                    b.Property<DateTime?>("OptimisticLockField")
                        .IsConcurrencyToken()
                        .HasColumnType("TEXT");

                    b.Property<int?>("ProcessedStatus")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime?>("Registration")
                        .HasColumnType("TEXT");

                    b.Property<string>("RegistrationUser")
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("Total")
                        .HasColumnType("TEXT");

                    b.HasKey("Oid");

                    b.ToTable("CanAutoObject");
                });

            modelBuilder.Entity("sollaren.Module.BusinessObjects.canAutoObjectLine", b =>
                {
                    b.Property<int>("Oid")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int?>("AutoObjectOid")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Canceled")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime?>("CreatedOn")
                        .HasColumnType("TEXT");

                    b.Property<int>("LineNumber")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime?>("OptimisticLockField")
                        .IsConcurrencyToken()
                        .HasColumnType("TEXT");

                    b.Property<int?>("ProcessedStatus")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("ProdOplFactor")
                        .HasColumnType("INTEGER");

                    b.Property<decimal>("Quantity")
                        .HasColumnType("TEXT");

                    b.Property<int>("RecordStatus")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime?>("Registration")
                        .HasColumnType("TEXT");

                    b.Property<string>("RegistrationUser")
                        .HasColumnType("TEXT");

                    b.Property<byte[]>("SatAlloc")
                        .HasColumnType("BLOB");

                    b.Property<string>("SatAllocStyle")
                        .HasColumnType("TEXT");

                    b.Property<string>("URI")
                        .HasColumnType("TEXT");

                    b.Property<decimal>("Value")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("invParty_BusinessPartyId")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("invURI_GeroepenEntiteitId")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("invURI_NatuurlijkPersoonId")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("invURI_PartijId")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("invURI_WerkingsGebied_GeroepenEntiteitId")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("invURI_WerkingsGebied_PartijId")
                        .HasColumnType("TEXT");

                    b.HasKey("Oid");

                    b.HasIndex("AutoObjectOid");

                    b.ToTable("CanAutoObjectLine");
                });

            modelBuilder.Entity("sollaren.Module.BusinessObjects.canAutoObjectLineAllowanceCharge", b =>
                {
                    b.Property<int>("Oid")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int?>("AutoObjectOid")
                        .HasColumnType("INTEGER");

                    b.Property<int>("AutoObjectOid1")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("AutoObjectOid2")
                        .HasColumnType("INTEGER");

                    b.Property<int>("AutoObjectOid3")
                        .HasColumnType("INTEGER");

                    b.Property<string>("CreationReasonCode")
                        .HasColumnType("TEXT");

                    b.Property<string>("Description")
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("FixedVatAmount")
                        .HasColumnType("TEXT");

                    b.Property<string>("FixedVatAmountCurrency")
                        .HasColumnType("TEXT");

                    b.Property<bool?>("Indicator")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsCharge")
                        .HasColumnType("INTEGER");

                    b.Property<int>("LineNumber")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime?>("OptimisticLockField")
                        .IsConcurrencyToken()
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("Percentage")
                        .HasColumnType("TEXT");

                    b.Property<string>("ReasonCode")
                        .HasColumnType("TEXT");

                    b.Property<string>("ReasonDescription")
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("RegionPercentage")
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("RegionStandardVatAmount")
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("StandardVatAmount")
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("VatExcluded")
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("VatIncluded")
                        .HasColumnType("TEXT");

                    b.HasKey("Oid");

                    b.HasIndex("AutoObjectOid");

                    b.ToTable("CanAutoObjectLineAllowanceCharge");
                });

            modelBuilder.Entity("sollaren.Module.BusinessObjects.gegMelding", b =>
                {
                    b.Property<Guid>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("CreatedOn")
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("MutatieDatumTijd")
                        .HasColumnType("TEXT");

                    b.Property<string>("OmschrijvingGerelateerdObject")
                        .HasColumnType("TEXT");

                    b.Property<string>("REbCategorie")
                        .HasColumnType("TEXT");

                    b.Property<string>("RSGBcode")
                        .HasColumnType("TEXT");

                    b.Property<string>("referentie")
                        .HasColumnType("TEXT");

                    b.Property<string>("type")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("UserId")
                        .HasColumnType("TEXT");

                    b.Property<string>("verwerkingssoort")
                        .HasColumnType("TEXT");

                    b.Property<string>("wijzigingVeld")
                        .HasColumnType("TEXT");

                    b.Property<string>("zaakidentificatie")
                        .HasColumnType("TEXT");

                    b.Property<string>("zendendegovwerk")
                        .HasColumnType("TEXT");

                    b.HasKey("ID");

                    b.HasIndex("UserId");

                    b.ToTable("gegMeldingen");
                });

            modelBuilder.Entity("sollaren.Module.BusinessObjects.gegOverheid", b =>
                {
                    b.Property<Guid>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<string>("Code")
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("CreatedOn")
                        .HasColumnType("TEXT");

                    b.Property<string>("Naam")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("UserId")
                        .HasColumnType("TEXT");

                    b.HasKey("ID");

                    b.HasIndex("UserId");

                    b.ToTable("gegOverheden");
                });

            modelBuilder.Entity("sollaren.Module.BusinessObjects.gegOverheidgegMelding", b =>
                {
                    b.Property<Guid>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("CreatedOn")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("UserId")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("gegMeldingenID")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("gegOverheidenID")
                        .HasColumnType("TEXT");

                    b.HasKey("ID");

                    b.HasIndex("UserId");

                    b.HasIndex("gegMeldingenID");

                    b.HasIndex("gegOverheidenID");

                    b.ToTable("gegOverheidgegMeldingen");
                });

            modelBuilder.Entity("sollaren.Module.BusinessObjects.gegRaadpleging", b =>
                {
                    b.Property<Guid>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("Created")
                        .HasColumnType("TEXT");

                    b.Property<string>("afnemerindicatie")
                        .HasColumnType("TEXT");

                    b.Property<string>("verwerkingssoort")
                        .HasColumnType("TEXT");

                    b.HasKey("ID");

                    b.ToTable("gegRaadplegingen");
                });

            modelBuilder.Entity("sollaren.Module.BusinessObjects.Municipality", b =>
                {
                    b.Property<Guid>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("CreatedOn")
                        .HasColumnType("TEXT");

                    b.HasKey("ID");

                    b.ToTable("poc_Municipalities");
                });

            modelBuilder.Entity("sollaren.Module.BusinessObjects.Online", b =>
                {
                    b.Property<Guid>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("CreatedOn")
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("Datum")
                        .HasColumnType("TEXT");

                    b.Property<int>("Error")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Message")
                        .HasColumnType("TEXT");

                    b.Property<string>("Request")
                        .HasColumnType("TEXT");

                    b.Property<string>("Response")
                        .HasColumnType("TEXT");

                    b.Property<int?>("Status")
                        .HasColumnType("INTEGER");

                    b.Property<Guid?>("UserId")
                        .HasColumnType("TEXT");

                    b.HasKey("ID");

                    b.HasIndex("UserId");

                    b.ToTable("OnlineData");
                });

            modelBuilder.Entity("sollaren.Module.BusinessObjects.zzpBedrijf", b =>
                {
                    b.Property<Guid>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<string>("Code")
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("CreatedOn")
                        .HasColumnType("TEXT");

                    b.Property<string>("Naam")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("UserId")
                        .HasColumnType("TEXT");

                    b.HasKey("ID");

                    b.HasIndex("UserId");

                    b.ToTable("zzpBedrijven");
                });

            modelBuilder.Entity("sollaren.Module.BusinessObjects.zzpBTWBedrag", b =>
                {
                    b.Property<Guid>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<decimal>("BTW")
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("CreatedOn")
                        .HasColumnType("TEXT");

                    b.Property<decimal>("Buiten")
                        .HasColumnType("TEXT");

                    b.Property<long>("Kwartaal")
                        .HasColumnType("INTEGER");

                    b.Property<Guid?>("UserId")
                        .HasColumnType("TEXT");

                    b.Property<long>("Year")
                        .HasColumnType("INTEGER");

                    b.HasKey("ID");

                    b.HasIndex("UserId");

                    b.ToTable("zzpBTWs");
                });

            modelBuilder.Entity("sollaren.Module.BusinessObjects.zzpEVENTactie", b =>
                {
                    b.Property<Guid>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<string>("Actie")
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("CreatedOn")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("EVENTlogId")
                        .HasColumnType("TEXT");

                    b.Property<string>("Omschrijving")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("UserId")
                        .HasColumnType("TEXT");

                    b.HasKey("ID");

                    b.HasIndex("EVENTlogId");

                    b.HasIndex("UserId");

                    b.ToTable("zzpEVENTacties");
                });

            modelBuilder.Entity("sollaren.Module.BusinessObjects.zzpEVENTtotaal", b =>
                {
                    b.Property<Guid>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("CreatedOn")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("UserId")
                        .HasColumnType("TEXT");

                    b.Property<int>("aantalacties")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("filesize")
                        .HasColumnType("INTEGER");

                    b.Property<string>("filetype")
                        .HasColumnType("TEXT");

                    b.Property<byte[]>("foto")
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("handtekening")
                        .HasColumnType("BLOB");

                    b.HasKey("ID");

                    b.HasIndex("UserId");

                    b.ToTable("zzpEVENTtotalen");
                });

            modelBuilder.Entity("sollaren.Module.BusinessObjects.zzpKansType", b =>
                {
                    b.Property<Guid>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("CreatedOn")
                        .HasColumnType("TEXT");

                    b.Property<string>("Omschrijving")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("UserId")
                        .HasColumnType("TEXT");

                    b.HasKey("ID");

                    b.HasIndex("UserId");

                    b.ToTable("zzpKansTypes");
                });

            modelBuilder.Entity("sollaren.Module.BusinessObjects.zzpOption", b =>
                {
                    b.Property<Guid>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<bool>("AutoArchiveFinal")
                        .HasColumnType("INTEGER");

                    b.PrimitiveCollection<string>("Categories")
                        .HasColumnType("TEXT");

                    b.Property<int>("CounterPakbon")
                        .HasColumnType("INTEGER");

                    b.Property<string>("CrediteurCode")
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("CreatedOn")
                        .HasColumnType("TEXT");

                    b.Property<decimal>("DefaultPrice")
                        .HasColumnType("TEXT");

                    b.Property<string>("DefaultUnit")
                        .HasColumnType("TEXT");

                    b.Property<string>("GarantieTerm")
                        .HasColumnType("TEXT");

                    b.Property<int>("GarantieTermOm")
                        .HasColumnType("INTEGER");

                    b.Property<string>("IBAN")
                        .HasColumnType("TEXT");

                    b.Property<string>("IBANBIC")
                        .HasColumnType("TEXT");

                    b.Property<bool>("ImportOnlyExists")
                        .HasColumnType("INTEGER");

                    b.Property<string>("KVKnummer")
                        .HasColumnType("TEXT");

                    b.Property<bool>("KwartaalBTW")
                        .HasColumnType("INTEGER");

                    b.Property<string>("LANnummer")
                        .HasColumnType("TEXT");

                    b.Property<string>("LastFullExportFile")
                        .HasColumnType("TEXT");

                    b.Property<string>("LastFullExportReady")
                        .HasColumnType("TEXT");

                    b.Property<string>("LastFullImportFile")
                        .HasColumnType("TEXT");

                    b.Property<string>("LastFullImportReady")
                        .HasColumnType("TEXT");

                    b.Property<bool>("ModuleInvoice")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("ModuleInvoiceExportUbl")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("ModuleLedger")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("ModuleMoneyTransfer")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("ModuleMoney_Acceptgiro")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("ModuleMoney_Ideal")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("ModuleMoney_Overschrijving")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("ModuleOrder")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("ModulePOS")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("ModulePortfolio")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("ModuleProduct")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("ModuleStock")
                        .HasColumnType("INTEGER");

                    b.Property<string>("NumberFormatDisplayTime")
                        .HasColumnType("TEXT");

                    b.Property<char>("NumberFormatGroupSeperator")
                        .HasColumnType("TEXT");

                    b.Property<char>("NumberFormatListSeperator")
                        .HasColumnType("TEXT");

                    b.Property<int>("NumberFormatMaximumDecimals")
                        .HasColumnType("INTEGER");

                    b.Property<int>("NumberFormatMinimumDecimals")
                        .HasColumnType("INTEGER");

                    b.Property<string>("NumberFormatMonthlyFormat")
                        .HasColumnType("TEXT");

                    b.Property<string>("NumberFormatNegativeFormat")
                        .HasColumnType("TEXT");

                    b.Property<string>("NumberFormatPositiveFormat")
                        .HasColumnType("TEXT");

                    b.Property<string>("NumberFormatQuantityFormat")
                        .HasColumnType("TEXT");

                    b.Property<char>("NumberFormatQuantitySeperator")
                        .HasColumnType("TEXT");

                    b.Property<char>("NumberFormatTimeSeperator")
                        .HasColumnType("TEXT");

                    b.Property<string>("NumberFormatValueFormat")
                        .HasColumnType("TEXT");

                    b.Property<int>("OrderSuggestionPeriod")
                        .HasColumnType("INTEGER");

                    b.Property<string>("OrishaApiKey")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("PlaatsID")
                        .HasColumnType("TEXT");

                    b.Property<bool>("ProductSearchFase_Search_Code")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("ProductSearchFase_Search_Description")
                        .HasColumnType("INTEGER");

                    b.Property<string>("RibArgNumber")
                        .HasColumnType("TEXT");

                    b.Property<string>("ShowSuggestedPrice")
                        .HasColumnType("TEXT");

                    b.Property<string>("Siteplace")
                        .HasColumnType("TEXT");

                    b.Property<int>("TermijnFactuur")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Templates")
                        .HasColumnType("TEXT");

                    b.Property<string>("inningFTPserver")
                        .HasColumnType("TEXT");

                    b.Property<string>("inningFTPserverPath")
                        .HasColumnType("TEXT");

                    b.Property<string>("inningFTPuser")
                        .HasColumnType("TEXT");

                    b.Property<string>("inningFTPuserpassword")
                        .HasColumnType("TEXT");

                    b.HasKey("ID");

                    b.HasIndex("PlaatsID");

                    b.ToTable("zzpOptions");
                });
#pragma warning restore 612, 618
        }
    }
}
