// Prints the customers through Adapter, AdapterLinq and AdapterEF, then the customer whose id is given
// on the command line through Adapter and AdapterLinq. Run it while start.sh runs.
using System;
using System.Data;
using System.IO;
using CL_Adapter;
using LibEntity;

class Program
{
    static void Main(string[] args)
    {
        int id = int.Parse(args[0]);
        AppDomain.CurrentDomain.SetData("DataDirectory", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../WebEsempioMVC/App_Data"));
        var adapter = new Adapter();
        var adapterLinq = new AdapterLinq();
        Print("Adapter.GetFullData", adapter.GetFullData());
        Print("AdapterLinq.GetFullData", adapterLinq.GetFullData());
        Console.WriteLine("AdapterEF.GetFullData");
        foreach (var c in new AdapterEF().GetFullData())
            Console.WriteLine(string.Join("\t", c.Id, c.Nome, c.Cognome, c.Indirizzo, c.Cap, c.Citta, c.Tipologia));
        Print("Adapter.GetDataByID", adapter.GetDataByID(id));
        Print("AdapterLinq.GetDataByID", adapterLinq.GetDataByID(id));
        adapter.CloseConnectionToDB();
    }

    static void Print(string title, DataTable table)
    {
        Console.WriteLine(title);
        foreach (DataRow row in table.Rows)
            Console.WriteLine(string.Join("\t", row.ItemArray));
    }
}
