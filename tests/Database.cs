using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A database made from the schema in a folder of its own, served by the SQL Server stand-in on the
/// port of the tests' App.config.
/// </summary>
public sealed class Database : IDisposable
{
    public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../.."));
    public readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
    public string File => Path.Combine(Folder, "DatabaseEsempio.mdf");
    private readonly Process server;

    public Database()
    {
        // Mono's settings provider reads the entry assembly's config, and a test domain has none: hand the
        // data context the tests' own.
        var settings = (ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/CL_Adapter.Properties.Settings");
        CL_Adapter.Properties.Settings.Default["DatabaseEsempioConnectionString"] = settings.Settings.Get("DatabaseEsempioConnectionString").Value.ValueXml.InnerText;
        Directory.CreateDirectory(Folder);
        Execute(System.IO.File.ReadAllText(Path.Combine(Root, "WebEsempioMVC/App_Data/DatabaseEsempio.sql")));
        server = Process.Start("mono", $"\"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServer.exe")}\" \"{File}\" 14330");
        WaitForPort(14330);
    }

    public void Execute(string sql)
    {
        using (var connection = new SqliteConnection("Data Source=" + File))
        {
            connection.Open();
            new SqliteCommand(sql, connection).ExecuteNonQuery();
        }
    }

    public static void WaitForPort(int port)
    {
        for (int tries = 1; ; tries++)
        {
            try
            {
                new TcpClient("127.0.0.1", port).Close();
                return;
            }
            catch (SocketException)
            {
                if (tries == 300)
                    throw;
                Thread.Sleep(200);
            }
        }
    }

    public void Dispose()
    {
        server.Kill();
        server.WaitForExit();
        Directory.Delete(Folder, true);
    }
}

[CollectionDefinition("Database")]
public class DatabaseCollection : ICollectionFixture<Database>
{
}
