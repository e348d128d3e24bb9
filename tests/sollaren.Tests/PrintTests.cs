/*
 * Prints invoices, reminders and quotations by running their print actions on a detail view in a
 * new frame. It reads the PDF path from the last message and extracts the words with PdfPig, then
 * asserts on the company, relation, rows and totals. NewDocument gives every document the same two
 * rows, so the totals are fixed: 3 × 40 = 120 at 9% adds 10,80 VAT, and 2 × 12,50 = 25 at 21% adds
 * 5,25. That makes 145,00 excluding VAT and 161,05 including VAT. A separate test exports a report
 * straight to PDF to check the watermark for an unregistered licence.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using Microsoft.Extensions.DependencyInjection;
using sollaren.Module;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;
using UglyToad.PdfPig;

namespace sollaren.Tests;

[Collection("app")]
public class PrintTests(AppFixture fixture)
{
    [Fact]
    public async Task Print_invoice_numbers_the_invoice_and_shows_company_relation_rows_and_totals()
    {
        using var objectSpace = fixture.Application.CreateObjectSpace(typeof(Invoice));
        // Set in the same object space, so the commit in NewDocument saves it and the printed
        // header shows this name.
        objectSpace.GetObjects<Settings>().Single().CompanyName1 = "Bakkerij Zon";
        var invoice = NewDocument<Invoice, InvoiceRow>(objectSpace, invoice => invoice.Rows);

        var text = await Print(objectSpace, invoice, "zzpfact_ShowInvoiceAction");

        Assert.False(invoice.IsDraft);
        // Header and footer are compared word by word, because the extracted PDF text joins words
        // with single spaces.
        foreach (var part in new[] { "Bakkerij Zon", "Klant Noord", invoice.InvoiceNumber, $"{invoice.InvoiceDate:dd-MM-yyyy}", "Appeltaart",
                     "Broodjes bezorgen", "5,25", "10,80", "145,00", "161,05", Words(invoice.FinalReportHeader), Words(invoice.FinalReportFooter) })
            Assert.Contains(part, text);
    }

    [Fact]
    public async Task Print_reminder_shows_the_amount_paid_and_the_amount_due()
    {
        using var objectSpace = fixture.Application.CreateObjectSpace(typeof(Invoice));
        var invoice = NewDocument<Invoice, InvoiceRow>(objectSpace, invoice => invoice.Rows);
        var payment = objectSpace.CreateObject<InvoicePaymentRow>();
        // Pays 81,05 of the 161,05 total, which leaves 80,00 due.
        payment.Amount = 81.05m;
        invoice.InvoicePaymentRows.Add(payment);

        var text = await Print(objectSpace, invoice, "zzpfact_ShowReminderAction");

        foreach (var part in new[] { invoice.InvoiceNumber, "Broodjes bezorgen", "161,05", "Reeds", "€ 81,05", "Te Betalen", "€ 80,00",
                     Words(invoice.FinalReminderReportHeader) })
            Assert.Contains(part, text);
        // Each row prints its quantity with one decimal, followed by the line total excluding VAT;
        // 3 × 40 gives "3,0 € 120,00".
        Assert.Contains("3,0 € 120,00", text);
        Assert.Contains("2,0 € 25,00", text);
    }

    [Fact]
    public async Task Print_quotation_with_a_template_without_report_takes_the_default_report()
    {
        using var objectSpace = fixture.Application.CreateObjectSpace(typeof(Quotation));
        var quotation = NewDocument<Quotation, QuotationRow>(objectSpace, quotation => quotation.Rows);
        var report = quotation.QuotationTemplate.Report;
        // With no report on the template, the print action must use the default report. The
        // original report is put back and committed after printing, so the template keeps it for
        // the other tests.
        quotation.QuotationTemplate.Report = null;

        var text = await Print(objectSpace, quotation, "zzpfact_ShowQuotationAction");
        quotation.QuotationTemplate.Report = report;
        objectSpace.CommitChanges();

        Assert.False(quotation.IsDraft);
        foreach (var part in new[] { quotation.QuotationNumber, "Appeltaart", "161,05" })
            Assert.Contains(part, text);
    }

    [Fact]
    public async Task An_unregistered_licence_prints_the_watermark()
    {
        using var objectSpace = fixture.Application.CreateObjectSpace(typeof(Invoice));
        // Exports the English default invoice report directly, with one unsaved, empty invoice as
        // its data and no print action involved.
        var report = new Module.Reports.invoices.DefaultEn { DataSource = new[] { objectSpace.CreateObject<Invoice>() } };
        using var pdf = new MemoryStream();

        report.ExportToPdf(pdf);

        // Asserts the licence state under which the watermark is expected.
        Assert.Equal(LicenseStatus.Unregistered, Dependencies.Get<ILicensingService>().GetLicenseInfoCached().LicenseStatus);
        Assert.Contains(Words(AppStaticConfiguration.WatermarkTextReport), Text(pdf.ToArray()));
    }

    /// <summary>A document for a new relation with 3 × 40 at 9% and 2 × 12.50 at 21% VAT (the default rate, chosen last).</summary>
    private static TDocument NewDocument<TDocument, TRow>(IObjectSpace objectSpace, Func<TDocument, IList<TRow>> rows)
        where TDocument : InvoiceQuotationBase where TRow : InvoiceQuotationRowBase
    {
        var document = objectSpace.CreateObject<TDocument>();
        var relation = objectSpace.CreateObject<Relation>();
        relation.Name1 = "Klant Noord";
        document.Relation = relation;
        foreach (var (name, quantity, price, rate) in new[] { ("Broodjes bezorgen", 3m, 40m, 0.09m), ("Appeltaart", 2m, 12.50m, 0.21m) })
        {
            var row = objectSpace.CreateObject<TRow>();
            row.Name = name;
            row.Quantity = quantity;
            // Looks the VAT rate up by its fraction, so exactly one seeded rate must be 0.09 and
            // exactly one 0.21; Single throws otherwise.
            row.VatRate = objectSpace.GetObjects<VatRate>().Single(vat => vat.Rate == rate);
            row.PriceExcludingVat = price;
            rows(document).Add(row);
        }
        objectSpace.CommitChanges();
        return document;
    }

    /// <summary>Runs the print action on the document's detail view; the text of the PDF whose path it shows.</summary>
    private async Task<string> Print(IObjectSpace objectSpace, object document, string actionId)
    {
        var window = new Frame(fixture.Application);
        window.SetView(fixture.Application.CreateDetailView(objectSpace, document));

        // The action must report that it ran, otherwise the test stops here.
        Assert.True(((SimpleAction)window.Actions.Single(action => action.Id == actionId)).DoExecute());

        // The print action reports the written file as "PDF: " followed by its path; the prefix is
        // cut off before the file is read.
        var message = fixture.Application.ShowViewStrategy.Messages.Last().Message;
        Assert.StartsWith("PDF: ", message);
        return Text(File.ReadAllBytes(message["PDF: ".Length..]));
    }

    private static string Text(byte[] pdf)
    {
        using var document = PdfDocument.Open(pdf);
        // Words from all pages are joined with single spaces, so the assertions do not depend on
        // the PDF's line breaks or layout.
        return string.Join(" ", document.GetPages().SelectMany(page => page.GetWords()).Select(word => word.Text));
    }

    /// <summary>
    /// A null separator array splits on any whitespace and empty pieces are dropped, so "a \n  b"
    /// becomes "a b", matching the output of Text.
    /// </summary>
    private static string Words(string text) => string.Join(" ", text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
}
