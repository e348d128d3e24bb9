/*
 * Drives the debug screen on the main window. It reads the diagnostics the screen shows, runs the
 * four generate actions, and then checks the messages, the row counts and the paid invoices they
 * produce. Counts are taken before and after through fresh object spaces, so the test holds
 * however much data earlier tests in the shared collection left behind.
 */
using DevExpress.ExpressApp;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Tests;

[Collection("app")]
public class DebugTests(AppFixture fixture)
{
    private int Count<T>()
    {
        using var objectSpace = fixture.Application.CreateObjectSpace(typeof(T));
        return objectSpace.GetObjects<T>().Count();
    }

    [Fact]
    public void The_debug_screen_shows_the_diagnostics_and_generates_test_data()
    {
        var application = fixture.Application;
        var detail = (DebugDetail)((DetailView)Ui.Open(application, "DebugDetail_DetailView")).CurrentObject;
        Assert.Equal(LicenseStatus.Unregistered, detail.LicenseStatus);
        Assert.NotEmpty(detail.AppDistinctId);
        var before = (Count<Relation>(), Count<Offering>(), Count<Invoice>(), Count<Expense>());
        // Later messages are taken from this index on, so only those raised by the generate
        // actions are compared.
        var messages = application.ShowViewStrategy.Messages.Length;

        foreach (var kind in new[] { "Relations", "Offerings", "Invoices", "Expenses" })
            Ui.Do(application, $"dorvovik_Generate{kind}Action");
        // Generating data chooses VAT rates, and a chosen rate becomes the default; this puts "BTW
        // 21%" back for later tests.
        Ui.ResetDefaultVatRate(application);

        Assert.Equal(["Relations added", "Offerings added", "Invoices added", "Expenses added"], application.ShowViewStrategy.Messages.Skip(messages).Select(m => m.Message));
        Assert.Equal((before.Item1 + 10, before.Item2 + 10, before.Item3 + 20, before.Item4 + 10), (Count<Relation>(), Count<Offering>(), Count<Invoice>(), Count<Expense>()));
        // The caption of the invoice action shows how many invoices it generates.
        Assert.Contains("(20)", application.MainWindow.Actions.Single(a => a.Id == "dorvovik_GenerateInvoicesAction").Caption);
        using var objectSpace = application.CreateObjectSpace(typeof(Invoice));
        var paid = objectSpace.GetObjects<Invoice>().Where(i => i.AccountNumber == "NL12INGB123456789" && i.InvoicePaymentRows.Count > 0).ToList();
        Assert.All(paid, invoice => Assert.Equal((true, 0m), (invoice.IsPaid, invoice.TotalAmountDue)));
    }
}
