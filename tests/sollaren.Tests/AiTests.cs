/*
 * Tests the AI features against the shared application. An unregistered user gets the register
 * prompt instead of a command run or a receipt import. The command handler turns one answer into
 * relations, offerings, projects, time entries, quotations, expenses and invoices. The receipt
 * converter groups VAT lines into expenses. AddRelations seeds relations whose names differ by one
 * letter or word, so the asserts show that lookups pick the exact name.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using Microsoft.Extensions.DependencyInjection;
using sollaren.EvvaZo.shared.api;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Tests;

[Collection("app")]
public class AiTests(AppFixture fixture)
{
    private void AddRelations(params string[] names)
    {
        using var objectSpace = fixture.Application.CreateObjectSpace(typeof(Relation));
        foreach (var name in names)
            objectSpace.CreateObject<Relation>().Name1 = name;
        objectSpace.CommitChanges();
    }

    [Fact]
    public async Task An_unregistered_user_gets_the_register_prompt_for_a_command_and_for_a_receipt()
    {
        var application = fixture.Application;
        var before = application.ShowViewStrategy.Messages.Length;
        var command = (AiUserCommand)((DetailView)Ui.Open(application, "AiUserCommand_DetailView")).CurrentObject;
        command.Command = "Maak een factuur voor Lisa";
        Ui.Do(application, "zzpfact_AiUserCommand_Execute");
        Ui.Open(application, "Expense_ListView");
        // Accepting the import popup without setting any file still gives the second prompt.
        var popup = ((PopupWindowShowAction)application.MainWindow.Actions.Single(a => a.Id == "dorvovik_ImportFileForAiAction")).ShowPopup();
        popup.Accept();

        var messages = application.ShowViewStrategy.Messages.Skip(before).Select(m => m.Message).ToList();
        Assert.Equal(2, messages.Count);
        Assert.StartsWith("De TurboTaak gaat je enorm helpen! Registreer je gratis", messages[0]);
        Assert.StartsWith("Registreer je, om daarna direct uitgaven in te kunnen lezen.", messages[1]);
    }

    [Fact]
    public void The_command_handler_makes_the_objects_of_the_answer()
    {
        AddRelations("Bakkerij de Vos", "Bakkerij de Vries");
        // The country is given as a name; the assert below expects the stored relation's country
        // code BE.
        var lisa = new AiRelation { Name = "Lisa Jansen Design", City = "Ede", Country = "Belgium" };
        var commands = new AiAppCommands();
        commands.CommandsAddRelation.Add(new AiAddRelation { Relation = lisa });
        // A relation with this exact name is already seeded. The asserts expect it to stay single
        // and the final message to count only one relation added.
        commands.CommandsAddRelation.Add(new AiAddRelation { Relation = new AiRelation { Name = "Bakkerij de Vries" } });
        // The type letter S is expected to become OfferingTypeEnum.Service.
        commands.CommandsAddOffering.Add(new AiAddOffering { Name = "Logo ontwerp", PriceExcludingVat = 400, VatRate = 0.21m, OfferingType = 'S' });
        commands.CommandsAddProject.Add(new AiAddProject { Name = "Huisstijl Lisa", HourlyRate = 75, Relation = lisa });
        // The row gives a total of 800 for quantity 2. The stored quotation row is expected at
        // 400, the total divided by the quantity, and linked to the Logo ontwerp offering by name.
        commands.CommandsAddQuotation.Add(new AiAddQuotation { Relation = lisa, Subject = "Huisstijl", Lines = [new AiInvoiceQuotionRow { Name = "Logo ontwerp", Quantity = 2, PriceTotalExcludingVat = 800, VatRate = 0.21m }] });
        commands.CommandsAddTimeEntry.Add(new AiAddTimeEntry { ProjectName = "Huisstijl Lisa", HoursWorked = 3, HourlyRate = 75 });
        // No project has this name, and the message counts one time entry, so only the Huisstijl
        // Lisa entry of 3 hours is counted.
        commands.CommandsAddTimeEntry.Add(new AiAddTimeEntry { ProjectName = "Onbekend project", HoursWorked = 1 });
        // The expense is expected to end with a rate of 0.21, not the 0.15 given here.
        commands.CommandsAddExpense.Add(new AiAddExpense { Description = "Lunch", PriceExcludingVat = 10, VatRate = 0.15m });
        // Paid, with one row of 50 at 9%: the expected amount paid is 50 × 1.09 = 54.5, and the
        // relation is the seeded Bakkerij de Vries.
        commands.CommandsAddInvoice.Add(new AiAddInvoice { Relation = new AiRelation { Name = "Bakkerij de Vries" }, Subject = "Taart", IsPaid = true, Lines = [new AiInvoiceQuotionRow { Name = "Taart", PriceExcludingVat = 50, VatRate = 0.09m }] });
        var application = fixture.Application;
        var before = application.ShowViewStrategy.Messages.Length;

        application.ServiceProvider.GetRequiredService<IAiAppCommandHandler>().Execute(application, commands, 5, 1);
        Ui.ResetDefaultVatRate(application);

        using var objectSpace = application.CreateObjectSpace(typeof(Relation));
        var relation = objectSpace.GetObjects<Relation>().Single(r => r.Name1 == "Lisa Jansen Design");
        Assert.Equal("BE", relation.Country.Code);
        Assert.Single(objectSpace.GetObjects<Relation>(), r => r.Name1 == "Bakkerij de Vries");
        Assert.Equal(OfferingTypeEnum.Service, objectSpace.GetObjects<Offering>().Single(o => o.Name == "Logo ontwerp").OfferingType);
        var project = objectSpace.GetObjects<Project>().Single(p => p.Name == "Huisstijl Lisa");
        Assert.Same(relation, project.Relation);
        Assert.Equal(3, project.TimeEntries.Single().HoursWorked);
        var quotationRow = objectSpace.GetObjects<Quotation>().Single(q => q.Subject == "Huisstijl").Rows.Single();
        Assert.Equal(400, quotationRow.PriceExcludingVat);
        Assert.Equal("Logo ontwerp", quotationRow.ProductOrService.Name);
        Assert.Equal(0.21m, objectSpace.GetObjects<Expense>().Single(e => e.Description == "Lunch").VatRate.Rate);
        var invoice = objectSpace.GetObjects<Invoice>().Single(i => i.Subject == "Taart");
        Assert.Equal("Bakkerij de Vries", invoice.Relation.Name1);
        Assert.True(invoice.IsPaid);
        Assert.Equal(54.5m, invoice.TotalAmountPaid);
        // One summary message lists a count per kind. Each count is 1, although there are two
        // relation commands and two time entry commands.
        Assert.Equal("We hebben de volgende administratieve taken voor je uitgevoerd: 1x Tijdregistratie, 1x Uitgave toegevoegd, 1x Factuur toegevoegd, 1x Product/Service toegevoegd, 1x Project toegevoegd, 1x Offerte toegevoegd, 1x Klant/Leverancier toegevoegd",
            application.ShowViewStrategy.Messages.Skip(before).Single().Message);
    }

    [Fact]
    public void The_receipt_converter_makes_one_expense_per_vat_rate_for_the_matched_supplier()
    {
        AddRelations("Drukkerij Smit", "Drukkerij Smits");
        var answer = new AiExpenseFileResult { SupplierName = "Drukkerij Smits", InvoiceNumber = "R-17", AmountExcludingVat = 160, AmountIncludingVat = 192.4m };
        answer.VatLines.Add(new AiExpenseFileResultVatLine { VatRate = 0.21m, AmountExcludingVat = 100, AmountIncludingVat = 121 });
        answer.VatLines.Add(new AiExpenseFileResultVatLine { VatRate = 0.09m, AmountExcludingVat = 10, AmountIncludingVat = 10.9m });
        answer.VatLines.Add(new AiExpenseFileResultVatLine { VatRate = 0.21m, AmountExcludingVat = 50, AmountIncludingVat = 60.5m });
        // This object space is never committed; the converter's expenses are only read back from
        // it.
        using var objectSpace = fixture.Application.CreateObjectSpace(typeof(Expense));

        var expenses = fixture.Application.ServiceProvider.GetRequiredService<IAiExpenseConverter>().Convert(objectSpace, answer);

        // The two 21% lines merge: 100 + 50 = 150 excluding VAT and 121 + 60.5 = 181.5 including
        // VAT. The 9% line stays at 10 and 10.9. Order of first appearance is kept, and the sums
        // match the answer's 160 and 192.4.
        Assert.Equal(new[] { (0.21m, 150m, 181.5m), (0.09m, 10m, 10.9m) }, expenses.Select(e => (e.VatRate.Rate, e.AmountExclVat, e.AmountInclVat)));
        // Every expense gets the supplier Drukkerij Smits, not the seeded Drukkerij Smit, and the
        // receipt's number.
        Assert.All(expenses, e => Assert.Equal(("Drukkerij Smits", "R-17"), (e.Relation.Name1, e.InvoiceNumber)));
    }
}
