/*
 * Starts start.sh on the fixture's database file and drives Default.aspx over HTTP. The first page
 * lists the customers with no popup. Posting the grid's DETAIL command for row 1 shows Bianchi's
 * details in pnlUpdate and no other customer's. Clicking the cancel image button then returns the
 * list without the popup.
 */
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

[Collection("Database")]
public class WebPageTests
{
    private readonly Database database;

    public WebPageTests(Database database)
    {
        this.database = database;
    }

    /// <summary>The page's hidden fields, as a browser posts them back, with the given ones.</summary>
    static NameValueCollection Form(string page, params string[] fields)
    {
        var form = new NameValueCollection();
        // The pattern matches hidden inputs only when their attributes come in the order type,
        // name, id, value.
        foreach (Match field in Regex.Matches(page, "type=\"hidden\" name=\"(\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
            form[field.Groups[1].Value] = field.Groups[2].Value;
        // Extra fields come as name, value pairs and override hidden fields of the same name.
        for (int i = 0; i < fields.Length; i += 2)
            form[fields[i]] = fields[i + 1];
        return form;
    }

    [Fact]
    public void PageListsTheCustomersAndShowsTheChosenOneInThePopup()
    {
        var start = new ProcessStartInfo("bash", Path.Combine(Database.Root, "start.sh")) { UseShellExecute = false };
        start.EnvironmentVariables["DB"] = database.File;
        var process = Process.Start(start);
        try
        {
            foreach (int port in new[] { 1433, 9001, 8080 })
                Database.WaitForPort(port);
            var web = new WebClient();
            string page = web.DownloadString("http://127.0.0.1:8080/");
            Assert.Contains("<td>Bianchi</td><td>Giulia</td>", page);
            Assert.DoesNotContain("pnlUpdate", page);

            string detail = Encoding.UTF8.GetString(web.UploadValues("http://127.0.0.1:8080/Default.aspx",
                Form(page, "__EVENTTARGET", "grvCustomer", "__EVENTARGUMENT", "DETAIL$1")));
            Assert.Matches("(?s)pnlUpdate.*Corso Italia 12.*20122.*Milano.*Azienda", detail);
            Assert.DoesNotContain("Via Roma 1", detail);

            string closed = Encoding.UTF8.GetString(web.UploadValues("http://127.0.0.1:8080/Default.aspx",
                Form(detail, "btnCancelUpdate.x", "1", "btnCancelUpdate.y", "1")));
            Assert.Contains("<td>Bianchi</td><td>Giulia</td>", closed);
            Assert.DoesNotContain("pnlUpdate", closed);
        }
        finally
        {
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            process.WaitForExit();
        }
    }
}
