/*
 * Drives the two export actions the way a user would and checks the files they write. Each test
 * builds invoices through NewInvoice in one object space and commits them. It then runs the action
 * in a frame built by Ui.Show, while Ui.AnsweringSaveDialog supplies the save path through the
 * console. The UBL test reads the written XML back with namespace-aware XPath, and the overview
 * test reopens the workbook with ClosedXML and reads fixed cells.
 */
using System.Globalization;
using System.Xml.Linq;
using System.Xml.XPath;
using ClosedXML.Excel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using Microsoft.Extensions.DependencyInjection;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Tests;

[Collection("app")]
public class ExportTests(AppFixture fixture)
{
    [Fact]
    public void The_UBL_file_carries_supplier_customer_lines_vat_subtotals_and_totals()
    {
        var application = fixture.Application;
        var objectSpace = application.CreateObjectSpace(typeof(Invoice));
        var settings = objectSpace.GetObjects<Settings>().First();
        settings.CompanyName1 = "Zonnig Advies";
        // The lines are 1×100 at 9 % and 2×50 at 21 %, giving 200 excluding VAT, 9 + 21 VAT and
        // 230 payable, the figures asserted below.
        var invoice = NewInvoice(objectSpace, "Bakker BV", new DateTime(2024, 3, 5), ("Boek", 1, 100m, 0.09m), ("Advies", 2, 50m, 0.21m));
        objectSpace.CommitChanges();
        // GetTempFileName creates an empty file, which the action overwrites; the same path is
        // reused at the end of the test as something that is not a directory.
        var file = Path.GetTempFileName();

        // The save path is queued on the console before DoExecute runs, so the dialog the action
        // opens reads it instead of waiting for a user.
        Ui.AnsweringSaveDialog(file, () => Ui.Action<SimpleAction>(Ui.Show(application, application.CreateDetailView(objectSpace, invoice)), "zzpfact_DownloadUblAction").DoExecute());

        var ubl = XDocument.Load(file);
        var ns = new System.Xml.XmlNamespaceManager(new System.Xml.NameTable());
        ns.AddNamespace("i", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2");
        ns.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
        ns.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
        // At returns the text of every match under the Invoice root in document order, so the
        // array asserts check both count and order; Amounts parses with the invariant culture
        // because XML decimals use a dot.
        string[] At(string path) => ubl.XPathSelectElements("/i:Invoice/" + path, ns).Select(e => e.Value).ToArray();
        decimal[] Amounts(string path) => At(path).Select(v => decimal.Parse(v, CultureInfo.InvariantCulture)).ToArray();
        Assert.Equal([invoice.InvoiceNumber], At("cbc:ID"));
        // 2024-03-05 plus 30 days is 2024-04-04, so the expected due date lies thirty days after
        // the invoice date.
        Assert.Equal(["2024-04-04"], At("cac:PaymentTerms/cbc:PaymentDueDate"));
        Assert.Equal(["Zonnig Advies"], At("cac:AccountingSupplierParty/cac:Party/cac:PartyName/cbc:Name"));
        Assert.Equal(["Bakker BV"], At("cac:AccountingCustomerParty/cac:Party/cac:PartyName/cbc:Name"));
        Assert.Equal(["Boek", "Advies"], At("cac:InvoiceLine/cac:Item/cbc:Name"));
        Assert.Equal([100m, 100m], Amounts("cac:InvoiceLine/cbc:LineExtensionAmount"));
        Assert.Equal([9m, 21m], Amounts("cac:TaxTotal/cac:TaxSubtotal/cbc:TaxAmount"));
        // Percent holds whole percentages, 9 and 21, while the invoice was built from the
        // fractions 0.09 and 0.21.
        Assert.Equal([9m, 21m], Amounts("cac:TaxTotal/cac:TaxSubtotal/cac:TaxCategory/cbc:Percent"));
        Assert.Equal([200m], Amounts("cac:LegalMonetaryTotal/cbc:TaxExclusiveAmount"));
        Assert.Equal([230m], Amounts("cac:LegalMonetaryTotal/cbc:PayableAmount"));

        invoice.IsDraft = true;
        // Calls the creator directly, without the action, to check that a draft carries CONCEPT in
        // place of its number.
        Assert.Contains("<cbc:ID>CONCEPT</cbc:ID>", application.ServiceProvider.GetRequiredService<IUblCreator>().Create(invoice, settings));

        // The answer is a path below the temporary file, which exists as a file, so the write
        // fails and the action must show its error message instead of throwing.
        Ui.AnsweringSaveDialog(Path.Combine(file, "x.ubl"), () => Ui.Action<SimpleAction>(Ui.Show(application, application.CreateDetailView(objectSpace, invoice)), "zzpfact_DownloadUblAction").DoExecute());
        Assert.StartsWith("Er is iets misgegaan", application.ShowViewStrategy.Messages.Last().Message);
    }

    [Fact]
    public void The_financial_overview_holds_two_invoices_of_one_month_with_month_quarter_and_year_totals_and_starts_each_year_anew()
    {
        var application = fixture.Application;
        var objectSpace = application.CreateObjectSpace(typeof(Invoice));
        NewInvoice(objectSpace, "Visser", new DateTime(2019, 6, 3), ("Boek", 1, 200m, 0.09m));
        // The 15:00 time on the filter's last day checks that End 2019-06-30 still takes in
        // invoices from later that day.
        NewInvoice(objectSpace, "Bakker BV", new DateTime(2019, 6, 30, 15, 0, 0), ("Advies", 2, 50m, 0.21m));
        // Smit falls a year later, outside the first export's period, and appears only in the
        // second export.
        NewInvoice(objectSpace, "Smit", new DateTime(2020, 6, 10), ("Advies", 1, 100m, 0.21m));
        objectSpace.CommitChanges();
        // Export opens the financial overview popup from the Excel reports view, sets the filter
        // period, accepts the popup while the save dialog gets an .xlsx path, and loads the
        // written workbook.
        XLWorkbook Export(DateTime start, DateTime end)
        {
            var popup = Ui.Action<PopupWindowShowAction>(Ui.Show(application, application.CreateView("ExcelReportsDetail_DetailView")), "dorvovik_ShowFinancialOverviewAction").ShowPopup();
            var filter = (FinancialOverviewFilter)popup.View.CurrentObject;
            filter.Start = start;
            filter.End = end;
            // ChangeExtension only changes the string; the temp file created under the old name
            // stays behind.
            var file = Path.ChangeExtension(Path.GetTempFileName(), ".xlsx");
            Ui.AnsweringSaveDialog(file, () => popup.Accept());
            return new XLWorkbook(file);
        }

        using var workbook = Export(new DateTime(2019, 6, 1), new DateTime(2019, 6, 30));
        var invoices = workbook.Worksheet("Facturen");
        Assert.Equal(["Visser", "Bakker BV"], new[] { invoices.Cell("B8").GetString(), invoices.Cell("B9").GetString() });
        // Bakker BV's row is 2×50 plus 21 % VAT, which is 121 including VAT in column F.
        Assert.Equal(121m, invoices.Cell("F9").GetValue<decimal>());
        foreach (var (row, caption) in new[] { (10, "Totaal juni"), (12, "Totaal Kwartaal 2"), (14, "Totaal 2019") })
        {
            Assert.Equal(caption, invoices.Cell(row, 1).GetString());
            // Columns E, F and G hold 300 excluding VAT (200 + 100), 339 including VAT and 39 VAT
            // (18 + 21); month, quarter and year totals agree because only June 2019 has invoices.
            Assert.Equal([300m, 339m, 39m], new[] { 5, 6, 7 }.Select(column => invoices.Cell(row, column).GetValue<decimal>()));
        }
        var vatReturn = workbook.Worksheet("Omzetbelasting");
        // CellRight(2) reads the cell two columns to the right of the label, where the VAT total
        // of 39 must stand.
        Assert.Equal(39m, vatReturn.Search("Nederlandse omzetbelasting").Single().CellRight(2).GetValue<decimal>());
        // ClosedXML numbers worksheets from 1, so the expenses sheet must be the second one.
        Assert.Equal("Uitgaven", workbook.Worksheet(2).Name);

        // The same month a year later opens its own year, quarter and month.
        using var twoYears = Export(new DateTime(2019, 6, 1), new DateTime(2020, 6, 30));
        var sheet = twoYears.Worksheet("Facturen");
        // Column E showing 100 on the 2020 month, quarter and year rows proves those totals hold
        // Smit alone and none of the 2019 amounts.
        Assert.Equal("Smit", sheet.Cell("B20").GetString());
        foreach (var (row, caption) in new[] { (21, "Totaal juni"), (23, "Totaal Kwartaal 2"), (25, "Totaal 2020") })
        {
            Assert.Equal(caption, sheet.Cell(row, 1).GetString());
            Assert.Equal(100m, sheet.Cell(row, 5).GetValue<decimal>());
        }
    }

    /// <summary>The last row's rate becomes the default VAT rate (as in the program); 21 % keeps the seeded default.</summary>
    private static Invoice NewInvoice(IObjectSpace objectSpace, string name, DateTime date, params (string Name, decimal Quantity, decimal Price, decimal Rate)[] rows)
    {
        var invoice = objectSpace.CreateObject<Invoice>();
        invoice.Name1 = name;
        invoice.InvoiceDate = date;
        foreach (var (rowName, quantity, price, rate) in rows)
        {
            var row = objectSpace.CreateObject<InvoiceRow>();
            row.Name = rowName;
            row.Quantity = quantity;
            // First throws when no seeded VAT rate has exactly that fraction, so callers may only
            // pass existing rates such as 0.09 and 0.21.
            row.VatRate = objectSpace.GetObjects<VatRate>().First(vatRate => vatRate.Rate == rate);
            row.PriceExcludingVat = price;
            invoice.Rows.Add(row);
        }
        // A non-draft invoice exports its own number, whereas a draft's UBL ID becomes CONCEPT, as
        // the first test shows.
        invoice.IsDraft = false;
        return invoice;
    }
}
