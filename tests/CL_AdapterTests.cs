/*
 * Checks Adapter and AdapterLinq against the three customers in the collection's database. It
 * covers the columns and their order that each adapter returns, lookup by id including an unknown
 * id, and the conversion of any sequence into a DataTable. It also checks that Adapter's queries
 * throw once its connection is closed and work again after it is reopened.
 */
using System;
using System.Data;
using System.Linq;
using CL_Adapter;
using Xunit;

[Collection("Database")]
public class CL_AdapterTests
{
    public CL_AdapterTests(Database database)
    {
        AppDomain.CurrentDomain.SetData("DataDirectory", database.Folder);
    }

    /// <summary>
    /// The header line joins the column names with '|' and each row follows as one line; a table
    /// with no columns gives one empty string.
    /// </summary>
    static string[] Rows(DataTable table)
    {
        return new[] { string.Join("|", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)) }
            .Concat(table.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray))).ToArray();
    }

    [Fact]
    public void ObtainDataTableFromIEnumerableMakesColumnsOfPropertiesAndRowsOfObjects()
    {
        var adapter = new AdapterLinq();
        // Columns follow the anonymous type's property order, Id then Nome, and keep their types,
        // so Id stays int.
        var table = adapter.ObtainDataTableFromIEnumerable(new[] { new { Id = 1, Nome = "Anna" }, new { Id = 2, Nome = "Marco" } });
        Assert.Equal(new[] { "Id|Nome", "1|Anna", "2|Marco" }, Rows(table));
        Assert.Equal(typeof(int), table.Columns[0].DataType);
        // An empty sequence yields neither columns nor rows, so only the empty header line
        // remains.
        Assert.Equal(new[] { "" }, Rows(adapter.ObtainDataTableFromIEnumerable(new object[0])));
    }

    [Fact]
    public void AdapterLinqReadsTheCustomers()
    {
        var adapter = new AdapterLinq();
        Assert.Equal(new[] { "Id|Cognome|Nome|Indirizzo|Cap|Citta|Tipologia", "1|Rossi|Mario|Via Roma 1|00184|Roma|Privato",
            "2|Bianchi|Giulia|Corso Italia 12|20122|Milano|Azienda", "3|Verdi|Luca|Piazza Dante 5|80135|Napoli|Privato" }, Rows(adapter.GetFullData()));
        Assert.Equal(new[] { "Id|Cognome|Nome", "1|Rossi|Mario", "2|Bianchi|Giulia", "3|Verdi|Luca" }, Rows(adapter.GetData()));
        Assert.Equal(new[] { "Id|Cognome|Nome", "2|Bianchi|Giulia" }, Rows(adapter.GetDataByID(2)));
        // An unknown id gives a table holding only its header line.
        Assert.Single(Rows(adapter.GetDataByID(99)));
    }

    [Fact]
    public void AdapterReadsTheCustomers()
    {
        var adapter = new Adapter();
        // The comparison ignores case, so both ID and Id match the key column; Adapter puts Nome
        // before Cognome, the reverse of AdapterLinq.
        Assert.Equal(new[] { "ID|Nome|Cognome|Indirizzo|Cap|Citta|Tipologia", "1|Mario|Rossi|Via Roma 1|00184|Roma|Privato",
            "2|Giulia|Bianchi|Corso Italia 12|20122|Milano|Azienda", "3|Luca|Verdi|Piazza Dante 5|80135|Napoli|Privato" }, Rows(adapter.GetFullData()), StringComparer.OrdinalIgnoreCase);
        Assert.Equal(new[] { "ID|Nome|Cognome", "1|Mario|Rossi", "2|Giulia|Bianchi", "3|Luca|Verdi" }, Rows(adapter.GetData()), StringComparer.OrdinalIgnoreCase);
        Assert.Equal(new[] { "ID|Nome|Cognome", "3|Luca|Verdi" }, Rows(adapter.GetDataByID(3)), StringComparer.OrdinalIgnoreCase);
    }

    [Fact]
    public void AdapterQueriesFailWhileTheConnectionIsClosed()
    {
        var adapter = new Adapter();
        adapter.CloseConnectionToDB();
        // xUnit's Throws<Exception> requires the exact type Exception, and the message identifies
        // Adapter's own closed-connection error.
        Assert.Equal("Connessione al DB chiusa!", Assert.Throws<Exception>(() => adapter.GetData()).Message);
        Assert.Equal("Connessione al DB chiusa!", Assert.Throws<Exception>(() => adapter.GetDataByID(1)).Message);
        adapter.OpenConnectionToDB();
        Assert.Equal(3, adapter.GetFullData().Rows.Count);
    }
}
