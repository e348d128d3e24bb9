/*
 * Checks that an uncommitted invoice derives its row totals, overall totals and per-rate VAT
 * totals from its rows, and its amount due from its payments, using the seeded 21 % and 9 % rates.
 */
using sollaren.Module.BusinessObjects;

namespace sollaren.Tests;

[Collection("app")]
public class InvoiceTotalsTests(AppFixture fixture)
{
    [Fact]
    public void Row_document_and_vat_totals_follow_the_rows_and_payments()
    {
        using var objectSpace = fixture.Application.CreateObjectSpace(typeof(Invoice));
        // Single throws unless exactly one seeded rate has each fraction.
        var vat21 = objectSpace.GetObjects<VatRate>().Single(rate => rate.Rate == 0.21m);
        var vat9 = objectSpace.GetObjects<VatRate>().Single(rate => rate.Rate == 0.09m);
        var invoice = objectSpace.CreateObject<Invoice>();
        AddRow(objectSpace, invoice, 2, 50m, vat21);
        AddRow(objectSpace, invoice, 1, 100m, vat9);

        // 2×50 = 100 plus 21 % gives 121; the 1×100 row plus 9 % gives 109, for 230 including and
        // 200 excluding VAT.
        Assert.Equal(121m, invoice.Rows[0].PriceTotalIncludingVat);
        Assert.Equal(200m, invoice.PriceTotalExcludingVat);
        Assert.Equal(230m, invoice.PriceTotalIncludingVat);
        Assert.Equal(21m, invoice.VatTotals.Single(row => row.VatRate == vat21).VatTotal);
        Assert.Equal(9m, invoice.VatTotals.Single(row => row.VatRate == vat9).VatTotal);

        var payment = objectSpace.CreateObject<InvoicePaymentRow>();
        payment.Amount = 30m;
        invoice.InvoicePaymentRows.Add(payment);
        // Adding the payment to the invoice's collection sets its Invoice back-reference.
        Assert.Same(invoice, payment.Invoice);
        // 230 minus the payment of 30 leaves 200 due.
        Assert.Equal(200m, invoice.TotalAmountDue);
        Assert.False(invoice.IsPaid);

        invoice.IsPaid = true;
        // Marking the invoice paid brings the amount due to zero even though the payments cover
        // only 30.
        Assert.Equal((true, 0m), (invoice.IsPaid, invoice.TotalAmountDue));
    }

    private static void AddRow(DevExpress.ExpressApp.IObjectSpace objectSpace, Invoice invoice, decimal quantity, decimal price, VatRate vatRate)
    {
        var row = objectSpace.CreateObject<InvoiceRow>();
        row.Quantity = quantity;
        row.VatRate = vatRate;
        row.PriceExcludingVat = price;
        invoice.Rows.Add(row);
    }
}
