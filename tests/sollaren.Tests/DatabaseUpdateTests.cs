using DevExpress.Persistent.BaseImpl.EF;
using sollaren.Module.BusinessObjects;

namespace sollaren.Tests;

[Collection("app")]
public class DatabaseUpdateTests(AppFixture fixture)
{
    [Fact]
    public void A_fresh_database_gets_its_initial_data()
    {
        using var objectSpace = fixture.Application.CreateObjectSpace(typeof(Settings));

        var settings = objectSpace.GetObjects<Settings>().Single();
        Assert.Equal("BTW 21%", settings.DefaultVatRate.Name);
        Assert.Equal("NL", settings.CompanyCountry.Code);
        Assert.Equal(5, objectSpace.GetObjects<VatRate>().Count);
        Assert.NotEmpty(objectSpace.GetObjects<PaymentType>());
        var countries = objectSpace.GetObjects<Country>();
        Assert.True(countries.Count > 100);
        Assert.All(countries, country => Assert.NotNull(country.Continent));
        Assert.Equal(countries.Count, countries.Select(country => country.Code).Distinct().Count());
        Assert.Equal(2, objectSpace.GetObjects<InvoiceTemplate>().Count);
        Assert.Equal(2, objectSpace.GetObjects<QuotationTemplate>().Count);
        Assert.Equal(2, objectSpace.GetObjects<ReminderTemplate>().Count);
        Assert.Equal(6, objectSpace.GetObjects<ReportDataV2>().Count);
    }
}
