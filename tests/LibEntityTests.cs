/*
 * Checks LibEntity over the collection's database. AdapterEF reads all three customers, a customer
 * added through ESEMPIOEntities reaches the table only on SaveChanges, and the second model,
 * reached through the EntityMVC alias, reads the same Clienti table.
 */
extern alias EntityMVC;
using System.Linq;
using LibEntity;
using Xunit;

[Collection("Database")]
public class LibEntityTests
{
    private readonly Database database;

    public LibEntityTests(Database database)
    {
        this.database = database;
    }

    [Fact]
    public void AdapterEFReadsEveryCustomer()
    {
        var customers = new AdapterEF().GetFullData();
        Assert.Equal(new[] { 1, 2, 3 }, customers.Select(c => c.Id));
        var c2 = customers[1];
        Assert.Equal("Giulia Bianchi, Corso Italia 12, 20122 Milano, Azienda", $"{c2.Nome} {c2.Cognome}, {c2.Indirizzo}, {c2.Cap} {c2.Citta}, {c2.Tipologia}");
    }

    [Fact]
    public void AddedCustomerIsWrittenBySaveChanges()
    {
        var context = new ESEMPIOEntities();
        var customer = Clienti.CreateClienti(4);
        customer.Cognome = "Neri";
        context.AddToClienti(customer);
        // Until SaveChanges the added customer is absent from a fresh read of Clienti.
        Assert.DoesNotContain(context.Clienti, c => c.Id == 4);
        try
        {
            Assert.Equal(1, context.SaveChanges());
            var saved = context.Clienti.Single(c => c.Id == 4);
            Assert.Equal("Neri", saved.Cognome);
            // Nome was never set, so it is stored and read back as null.
            Assert.Null(saved.Nome);
        }
        finally
        {
            // The row is deleted even if an assertion fails, so the other tests still find three
            // customers.
            database.Execute("DELETE FROM Clienti WHERE Id = 4");
        }
    }

    [Fact]
    public void DatabaseEsempioEntitiesReadsTheSameTable()
    {
        Assert.Equal(new[] { "Rossi", "Bianchi", "Verdi" }, new EntityMVC::LibEntity.DatabaseEsempioEntities().Clienti.Select(c => c.Cognome));
    }
}
