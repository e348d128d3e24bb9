using ZZPFacturerenBL.Models;
using ZZPFacturerenBL.Repositories;
using ZZPFacturerenBL.Services;

namespace sollaren.Tests;

public class OldDatabaseTests
{
    [Fact]
    public void Repositories_read_what_was_written_to_an_old_file()
    {
        var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sfb");
        var writer = new LiteDatabaseService(file);
        writer.Database.GetCollection<Customer>().Insert(new Customer { Id = Guid.NewGuid(), CompanyName1 = "Bakker BV", Notes = "n" });
        writer.Database.GetCollection<Invoice>().Insert(new Invoice
        {
            Id = Guid.NewGuid(), DocumentNumber = "20240001", InvoiceStatusId = InvoiceStatusRepository.FactuurVerstuurd,
            DocumentRows = new List<InvoiceRow> { new() { Id = Guid.NewGuid(), ProductServiceName = "Uren", Number = 2, PriceEx = 50 } }
        });
        writer.Database.GetCollection<ProductService>().Insert(new ProductService { Id = Guid.NewGuid(), ProductServiceName = "Advies", TypeId = ProductServiceTypeRepository.Service });
        writer.Disconnect();

        var reader = new LiteDatabaseService(file);
        try
        {
            Assert.Equal("Bakker BV", new CustomerRepository(reader).GetAll().Single().CompanyName1);
            var invoice = new InvoiceRepository(reader).GetAll().Single();
            Assert.Equal(InvoiceStatusRepository.FactuurVerstuurd, invoice.InvoiceStatusId);
            Assert.Equal(50, invoice.DocumentRows!.Single().PriceEx);
            var product = new ProductServiceRepository(reader).GetAll().Single();
            Assert.Equal("Dienst", new ProductServiceTypeRepository().GetSingle(product.TypeId!.Value)!.Name);
            Assert.Empty(new BankAccountRepository(reader).GetAll());
        }
        finally
        {
            reader.Disconnect();
            File.Delete(file);
        }
    }
}
