/*
 * Checks what the database updater seeds into a fresh database, and that running the update again
 * keeps a user's edit to a seeded VAT rate. Both tests read through object spaces created by the
 * shared fixture's application. The second test also opens the SQLite file directly to read the
 * stored schema version. It restores the edited value in a finally block, so later tests in the
 * same collection still see the seeded data.
 */
using DevExpress.Persistent.BaseImpl.EF;
using Microsoft.Data.Sqlite;
using sollaren.Module;
using sollaren.Module.BusinessObjects;

namespace sollaren.Tests;

/// <summary>
/// Shares the fixture with the other "app" collection tests, so they run one after another against
/// the same application and database.
/// </summary>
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
        // The distinct count equals the total only when no country code repeats.
        Assert.Equal(countries.Count, countries.Select(country => country.Code).Distinct().Count());
        Assert.Equal(2, objectSpace.GetObjects<InvoiceTemplate>().Count);
        Assert.Equal(2, objectSpace.GetObjects<QuotationTemplate>().Count);
        Assert.Equal(2, objectSpace.GetObjects<ReminderTemplate>().Count);
        Assert.Equal(6, objectSpace.GetObjects<ReportDataV2>().Count);
    }

    [Fact]
    public void A_changed_UBL_code_survives_the_next_database_update()
    {
        SetUblCode("BTW 0%", "K");
        try
        {
            fixture.Application.UpdateDatabase();

            using var objectSpace = fixture.Application.CreateObjectSpace(typeof(VatRate));
            Assert.Equal("K", objectSpace.GetObjects<VatRate>().Single(rate => rate.Name == "BTW 0%").UblCode);
            using var connection = new SqliteConnection("Data Source=" + AppStaticConfiguration.SqliteDatabasePath);
            connection.Open();
            using var command = connection.CreateCommand();
            command.CommandText = "SELECT Version FROM __DB_Version";
            // After the update, the version row must equal the module assembly's version.
            Assert.Equal(typeof(sollarenModule).Assembly.GetName().Version!.ToString(), command.ExecuteScalar());
        }
        finally
        {
            // Restores "Z" even when an assertion above fails, which leaves the shared database as
            // the next test expects it.
            SetUblCode("BTW 0%", "Z");
        }
    }

    private void SetUblCode(string vatRateName, string ublCode)
    {
        using var objectSpace = fixture.Application.CreateObjectSpace(typeof(VatRate));
        objectSpace.GetObjects<VatRate>().Single(rate => rate.Name == vatRateName).UblCode = ublCode;
        objectSpace.CommitChanges();
    }
}
