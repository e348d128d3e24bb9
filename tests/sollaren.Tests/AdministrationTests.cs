/*
 * Tests the business rules of invoices, quotations, projects, time entries and expenses, some
 * directly through an object space and some by running console shell scripts through the fixture's
 * RunShell. All tests share one application and database through the "app" collection, so records
 * made by one test remain for the others. The assertions therefore find their own records by
 * subject or project ID, and the project and offering tests first trim the stored rows to a known
 * count. Each shell script is a set of newline-separated commands ending with quit.
 */
using DevExpress.ExpressApp;
using sollaren.Module.BusinessObjects;

namespace sollaren.Tests;

[Collection("app")]
public class AdministrationTests(AppFixture fixture)
{
    /// <summary>
    /// Results are read back through a new object space, so a test sees only what was committed.
    /// </summary>
    private IObjectSpace NewObjectSpace() => fixture.Application.CreateObjectSpace(typeof(Invoice));

    [Fact]
    public void A_new_invoice_takes_its_defaults_copies_relation_and_offering_and_is_numbered_when_it_leaves_draft()
    {
        using var objectSpace = NewObjectSpace();
        var relation = objectSpace.CreateObject<Relation>();
        relation.Name1 = "Visser BV";
        relation.ContactName = "Els Visser";
        relation.Address1 = "Kade 3";
        var offering = objectSpace.CreateObject<Offering>();
        offering.Name = "Training";
        offering.PriceExcludingVat = 250m;
        // The company name is set on the single Settings row; the invoice's final mail body must
        // contain it.
        objectSpace.GetObjects<Settings>().Single().CompanyName1 = "Eigen Zaak";
        objectSpace.CommitChanges();

        var first = objectSpace.CreateObject<Invoice>();
        // A new invoice must already have a 30-day term and a template.
        Assert.Equal(30, first.PaymentInDays);
        Assert.NotNull(first.InvoiceTemplate);
        first.Relation = relation;
        var row = objectSpace.CreateObject<InvoiceRow>();
        first.Rows.Add(row);
        row.ProductOrService = offering;
        // Setting the relation copies its name and address, and setting the offering copies its
        // name and price; 250 excluding VAT must give 302.50 including, a factor of 1.21.
        Assert.Equal(("Visser BV", "Kade 3"), (first.Name1, first.Address1));
        Assert.Equal(("Training", 250m, 302.50m), (row.Name, row.PriceExcludingVat, row.PriceIncludingVat));

        // An invoice gets its number when it leaves draft and is committed; the second, committed
        // later, must get the next number.
        first.IsDraft = false;
        objectSpace.CommitChanges();
        var second = objectSpace.CreateObject<Invoice>();
        second.IsDraft = false;
        objectSpace.CommitChanges();

        // The number is F, the current year and four digits.
        Assert.Matches($"^F{DateTime.Now.Year}\\d{{4}}$", first.InvoiceNumber);
        Assert.Equal(first.InvoiceNumberLong + 1, second.InvoiceNumberLong);
        Assert.Equal("Factuur " + first.InvoiceNumber, first.FinalReportTitle);
        // The final texts take the contact name and the total in Dutch format, € 302,50.
        Assert.Contains("Geachte Els Visser", first.FinalReportHeader);
        Assert.Contains("€ 302,50", first.FinalReportFooter);
        Assert.Contains("Eigen Zaak", first.FinalMailBody);
        // Going back to draft empties the number.
        second.IsDraft = true;
        Assert.Equal("", second.InvoiceNumber);

        // Clone must keep a changed term rather than the default of 30.
        first.PaymentInDays = 45;
        var copy = objectSpace.CreateObject<Invoice>();
        first.Clone(copy);
        Assert.Equal(45, copy.PaymentInDays);
    }

    [Fact]
    public void Time_entries_and_expenses_follow_their_rules()
    {
        using var objectSpace = NewObjectSpace();
        var project = objectSpace.CreateObject<Project>();
        project.HourlyRate = 75m;
        var entry = objectSpace.CreateObject<TimeEntry>();
        project.TimeEntries.Add(entry);
        // From 9:00 to 12:30 is 3.5 hours; the entry uses the project's rate of 75 until its own
        // 90 is set.
        entry.StartTime = new TimeSpan(9, 0, 0);
        entry.EndTime = new TimeSpan(12, 30, 0);
        Assert.Equal((3.5m, 75m), (entry.HoursWorked, entry.FinalHourlyRate));
        entry.HourlyRate = 90m;
        Assert.Equal(90m, entry.FinalHourlyRate);

        var expense = objectSpace.CreateObject<Expense>();
        // Marking an expense paid fills in the payment date, and unmarking clears it.
        expense.IsPaid = true;
        Assert.NotNull(expense.PaymentDate);
        expense.IsPaid = false;
        Assert.Null(expense.PaymentDate);
    }

    [Fact]
    public void The_thirteenth_project_is_refused_with_the_register_prompt()
    {
        // Leaves exactly eleven projects: those after the eleventh are deleted and any missing
        // ones are created.
        using (var objectSpace = NewObjectSpace())
        {
            var projects = objectSpace.GetObjects<Project>().ToList();
            foreach (var project in projects.Skip(11))
                objectSpace.Delete(project);
            for (var i = projects.Count; i < 11; i++)
                objectSpace.CreateObject<Project>().Name = "Project " + i;
            objectSpace.CommitChanges();
        }

        // The shell saves the twelfth project, goes back and tries a thirteenth; the prompt is
        // printed and the count stays at 12.
        var output = fixture.RunShell("nav Project_ListView\nnew\nset Name Twaalf\nsave\nback\nnew\nquit\n");

        Assert.Contains("== Project_DetailView", output);
        Assert.Contains("12 projecten aangemaakt. Registreer je gratis", output);
        Assert.Equal(12, NewObjectSpace().GetObjectsCount(typeof(Project)));
    }

    [Fact]
    public void A_quotation_is_split_into_invoices_only_when_the_instalments_add_up_to_all()
    {
        var objectSpace = NewObjectSpace();
        var quotation = objectSpace.CreateObject<Quotation>();
        quotation.Subject = "Verbouwing";
        var row = objectSpace.CreateObject<QuotationRow>();
        quotation.Rows.Add(row);
        row.PriceExcludingVat = 1000m;
        objectSpace.CommitChanges();

        // The first ok assigns only 50% and must fail; the popup stays open, the second half is
        // set, and the next ok splits the quotation.
        var output = fixture.RunShell("do zzpfact_QuotationToInvoiceAction\nset InvoicePercentage1 0.5\nok\nset InvoicePercentage2 0.5\nok\nquit\n",
            fixture.Application.CreateDetailView(objectSpace, quotation));

        Assert.Contains("[Error] Maak het totaal van de verdeling 100%.", output);
        var invoices = NewObjectSpace().GetObjects<Invoice>().Where(invoice => invoice.Subject?.StartsWith("Verbouwing") == true).ToList();
        Assert.Equal(2, invoices.Count);
        // Each half is 500 excluding VAT, which is 605 including at the 1.21 factor.
        Assert.All(invoices, invoice => Assert.Equal(605m, invoice.PriceTotalIncludingVat));
    }

    [Fact]
    public void Project_hours_of_the_chosen_days_become_an_invoice_once_the_period_has_an_end()
    {
        var list = fixture.Application.CreateListView(typeof(Project), true);
        var project = list.ObjectSpace.CreateObject<Project>();
        project.HourlyRate = 80m;
        // 2.5 hours at 80 on each of 1 to 3 December 2026.
        for (var day = 1; day <= 3; day++)
        {
            var entry = list.ObjectSpace.CreateObject<TimeEntry>();
            project.TimeEntries.Add(entry);
            entry.Date = new DateTime(2026, 12, day);
            entry.HoursWorked = 2.5m;
        }
        list.ObjectSpace.CommitChanges();
        list.CurrentObject = project;

        // The first ok has no end date and must fail; then only 1 and 2 December are chosen, in
        // one row.
        var output = fixture.RunShell("do dorvovik_Project_CreateInvoice\nok\nset PeriodStart 2026-12-01\nset PeriodEnd 2026-12-02\nset Format SingleRow\nok\nquit\n", list);

        Assert.Contains("[Error] Vul de einddatum in.", output);
        var invoice = NewObjectSpace().GetObjects<Invoice>().Single(invoice => invoice.Project != null && invoice.Project.ID == project.ID);
        // Two days at 2.5 hours and 80 give 400, because the third day falls outside the period;
        // the single row is named after the period.
        Assert.Equal(400m, invoice.PriceTotalExcludingVat);
        Assert.Equal("2026-12-01 - 2026-12-02", invoice.Rows.Single().Name);
    }

    [Fact]
    public void Duplicate_and_clone_copy_the_selected_item()
    {
        var list = fixture.Application.CreateListView(typeof(Offering), true);
        // Keeps at most ten stored offerings before one is added.
        foreach (var extra in list.ObjectSpace.GetObjects<Offering>().Skip(10).ToList())
            list.ObjectSpace.Delete(extra);
        var offering = list.ObjectSpace.CreateObject<Offering>();
        offering.Name = "Fotoshoot";
        list.ObjectSpace.CommitChanges();
        list.CurrentObject = offering;
        // Duplicating must add an offering named with the suffix Kopie, and cloning the first
        // template must add one template.
        fixture.RunShell("do zzpfact_OfferingDuplicateAction\nquit\n", list);
        var templates = fixture.Application.CreateListView(typeof(InvoiceTemplate), true);
        var count = templates.ObjectSpace.GetObjectsCount(typeof(InvoiceTemplate));
        templates.CurrentObject = templates.ObjectSpace.GetObjects<InvoiceTemplate>()[0];
        fixture.RunShell("do dorvovik_CloneInvoiceTemplateAction\nquit\n", templates);

        Assert.Contains(NewObjectSpace().GetObjects<Offering>(), copy => copy.Name == "Fotoshoot Kopie");
        Assert.Equal(count + 1, NewObjectSpace().GetObjectsCount(typeof(InvoiceTemplate)));

        using var objectSpace = NewObjectSpace();
        var quotation = objectSpace.CreateObject<Quotation>();
        quotation.ValidityInDays = 45;
        var quotationCopy = objectSpace.CreateObject<Quotation>();
        quotation.Clone(quotationCopy);
        Assert.Equal(45, quotationCopy.ValidityInDays);
    }

    [Fact]
    public void The_tool_screens_hide_the_standard_actions()
    {
        // Lists the actions of four tool screens: Financieel Overzicht must appear, and no save or
        // new action may appear on any of them.
        var output = fixture.RunShell("nav StartupAssistant_DetailView\nactions\nnav ExcelReportsDetail_DetailView\nactions\nnav AiUserCommand_DetailView\nactions\nnav DebugDetail_DetailView\nactions\nquit\n");

        Assert.Contains("Financieel Overzicht", output);
        Assert.DoesNotContain("(Opslaan)", output);
        Assert.DoesNotContain("(Nieuw)", output);
    }
}
