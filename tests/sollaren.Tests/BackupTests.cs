/*
 * Tests the data actions of the Settings screen on the shared application. The tests cover a
 * backup restored over the live database, refusal of a file of another kind, the previous
 * version's import while unregistered, the previous version's conversion run straight through
 * OldDbCopier, and the advice given instead of clearing data. Upload opens an action's popup, puts
 * a file name and bytes on its IBackupFile object and accepts it, as a user picking a file would.
 * WriteOldFile builds a file in the previous version's format with LiteDatabaseService, and
 * LastMessage reads the newest message the application showed.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using Microsoft.Extensions.DependencyInjection;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;
using ZZPFacturerenBL.Repositories;
using ZZPFacturerenBL.Services;
using Old = ZZPFacturerenBL.Models;

namespace sollaren.Tests;

[Collection("app")]
public class BackupTests(AppFixture fixture)
{
    [Fact]
    public void A_backup_restored_over_the_live_database_brings_its_data_back()
    {
        var application = fixture.Application;
        AddRelation("Voor de backup BV");
        var frame = Ui.Show(application, application.CreateView("Settings_DetailView"));
        var backup = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

        // The save dialog is answered with the temporary path, so the backup lands where the test
        // can read it back.
        Ui.AnsweringSaveDialog(backup, () => Ui.Action<SimpleAction>(frame, "dorvovik_MakeBackupAction").DoExecute());
        Assert.Equal("Jouw backup is opgeslagen als: " + backup, LastMessage());
        // This relation is added after the backup and must be gone after the restore, which shows
        // the restore replaces the data rather than adding to it.
        AddRelation("Na de backup BV");
        Upload(frame, "dorvovik_RestoreAction", "backup.db", File.ReadAllBytes(backup));

        Assert.Equal("Backup is succesvol teruggezet", LastMessage());
        using var objectSpace = application.CreateObjectSpace(typeof(Relation));
        var names = objectSpace.GetObjects<Relation>().Select(relation => relation.Name1).ToList();
        Assert.Contains("Voor de backup BV", names);
        Assert.DoesNotContain("Na de backup BV", names);
    }

    [Fact]
    public void A_file_of_another_kind_is_refused()
    {
        var frame = Ui.Show(fixture.Application, fixture.Application.CreateView("Settings_DetailView"));

        Upload(frame, "dorvovik_RestoreAction", "notities.txt", [1, 2, 3]);

        Assert.StartsWith("Je hebt per ongeluk een bestandstype gebruikt dat niet wordt ondersteund.", LastMessage());
    }

    [Fact]
    public async Task The_import_of_the_previous_version_is_refused_with_the_register_prompt_while_unregistered()
    {
        // The start-up reads the licence before any screen opens.
        var file = WriteOldFile();
        var frame = Ui.Show(fixture.Application, fixture.Application.CreateView("Settings_DetailView"));

        Upload(frame, "dorvovik_ImportOldDbAction", "oud.sfb", File.ReadAllBytes(file));

        Assert.StartsWith("Registreer je gratis", LastMessage());
        using var objectSpace = fixture.Application.CreateObjectSpace(typeof(Relation));
        // The refusal writes nothing: the old file's customer is not in the database.
        Assert.DoesNotContain(objectSpace.GetObjects<Relation>(), relation => relation.Name1 == "Oude Klant BV");
    }

    [Fact]
    public void The_previous_versions_data_is_converted()
    {
        var application = fixture.Application;
        // The conversion adds a VAT rate and changes the default one; the backup puts the shared database back.
        var backupService = application.ServiceProvider.GetRequiredService<IBackupService>();
        var backup = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        backupService.Backup(backup);

        // The converter is called directly, not through the import action, so the conversion runs
        // although the user is unregistered.
        application.ServiceProvider.GetRequiredService<OldDbCopier>().Convert(WriteOldFile());

        using var objectSpace = application.CreateObjectSpace(typeof(Invoice));
        Assert.Contains(objectSpace.GetObjects<VatRate>(), rate => rate.Rate == 0.06m);
        var account = objectSpace.GetObjects<Account>().Single(a => a.Name == "Oud Bedrijf");
        var relation = objectSpace.GetObjects<Relation>().Single(r => r.Name1 == "Oude Klant BV");
        // The customer's Notes text becomes one note object on the relation.
        Assert.Equal("Belt graag", relation.Notes.Single().Note);
        var offering = objectSpace.GetObjects<Offering>().Single(o => o.Name == "Advies oud");
        // The old product's service type and 21% VAT type are expected as OfferingTypeEnum.Service
        // and a rate of 0.21.
        Assert.Equal((OfferingTypeEnum.Service, 0.21m), (offering.OfferingType, offering.VatRate.Rate));
        var invoice = objectSpace.GetObjects<Invoice>().Single(i => i.InvoiceNumber == "2019001");
        // The sent status gives a final invoice, and the account and relation are found by the old
        // bank account name and company name.
        Assert.Equal((false, account, relation), (invoice.IsDraft, invoice.Account, invoice.Relation));
        // Two units at 90.75 including VAT give 2 × 90.75 = 181.50, paid in full in one payment
        // row.
        Assert.Equal(181.50m, invoice.Rows.Single().PriceTotalIncludingVat);
        Assert.Equal(181.50m, invoice.InvoicePaymentRows.Single().Amount);
        Assert.True(invoice.IsPaid);
        // The document with the quotation-sent status is stored in the same collection as invoices
        // but becomes a Quotation; its 9% row keeps the rate 0.09.
        var quotation = objectSpace.GetObjects<Quotation>().Single(q => q.QuotationNumber == "O2019001");
        Assert.Equal(0.09m, quotation.Rows.Single().VatRate.Rate);
        backupService.Restore(backup);
    }

    [Fact]
    public void Clearing_all_data_only_gives_advice()
    {
        var frame = Ui.Show(fixture.Application, fixture.Application.CreateView("Settings_DetailView"));

        // The action is expected to show advice pointing to Administratie > Nieuw.
        Ui.Action<SimpleAction>(frame, "ClearDataAction").DoExecute();

        Assert.StartsWith("Als je alle gegevens wilt wissen, kies Administratie > Nieuw", LastMessage());
    }

    private void AddRelation(string name)
    {
        using var objectSpace = fixture.Application.CreateObjectSpace(typeof(Relation));
        objectSpace.CreateObject<Relation>().Name1 = name;
        objectSpace.CommitChanges();
    }

    private static void Upload(Frame frame, string actionId, string fileName, byte[] content)
    {
        var popup = Ui.Action<PopupWindowShowAction>(frame, actionId).ShowPopup();
        ((IBackupFile)popup.View.CurrentObject).File = new NonPersistentFileData { FileName = fileName, Content = content };
        popup.Accept();
    }

    private string LastMessage() => fixture.Application.ShowViewStrategy.Messages.Last().Message;

    /// <summary>A previous version's file with an account, a customer, a service, a paid invoice and a quotation.</summary>
    private static string WriteOldFile()
    {
        var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sfb");
        var database = new LiteDatabaseService(file);
        // Number is the quantity, and PriceEx and PriceIn are the unit price excluding and
        // including VAT, as the 181.50 total asserted above shows.
        Old.InvoiceRow Row(string name, decimal number, decimal price, decimal priceIncludingVat, Guid vatType) =>
            new() { Id = Guid.NewGuid(), ProductServiceName = name, Number = number, PriceEx = price, PriceIn = priceIncludingVat, VatTypeId = vatType };
        database.Database.GetCollection<Old.BankAccount>().Insert(new Old.BankAccount { Id = Guid.NewGuid(), BankAccountName = "Oud Bedrijf", BankAccountNumber = "NL02RABO0123456789" });
        database.Database.GetCollection<Old.Customer>().Insert(new Old.Customer { Id = Guid.NewGuid(), CompanyName1 = "Oude Klant BV", Notes = "Belt graag" });
        database.Database.GetCollection<Old.ProductService>().Insert(new Old.ProductService { Id = Guid.NewGuid(), ProductServiceName = "Advies oud", TypeId = ProductServiceTypeRepository.Service, VatTypeId = VatTypeRepository.Vat21, PriceEx = 75, PriceIn = 90.75m });
        database.Database.GetCollection<Old.Invoice>().Insert(new Old.Invoice
        {
            Id = Guid.NewGuid(), DocumentNumber = "2019001", DocumentDateTime = new DateTime(2019, 5, 1), CompanyName1 = "Oude Klant BV", BankAccountName = "Oud Bedrijf",
            InvoiceStatusId = InvoiceStatusRepository.FactuurVerstuurd, InvoiceIsPaid = true, InvoicePaidDateTime = new DateTime(2019, 5, 20), DocumentRows = [Row("Advies", 2, 75, 90.75m, VatTypeRepository.Vat21)]
        });
        // The quotation goes into the Invoice collection too; only its status id marks it as a
        // quotation.
        database.Database.GetCollection<Old.Invoice>().Insert(new Old.Invoice
        {
            Id = Guid.NewGuid(), DocumentNumber = "O2019001", DocumentDateTime = new DateTime(2019, 6, 1), CompanyName1 = "Oude Klant BV",
            InvoiceStatusId = InvoiceStatusRepository.OfferteVerstuurd, DocumentRows = [Row("Boek", 1, 20, 21.80m, VatTypeRepository.Vat9)]
        });
        // Disconnecting closes the database before the file is read or converted.
        database.Disconnect();
        return file;
    }
}
