using System;
using System.Data;
using System.IO;
using System.Net;
using Xunit;

// Over HTTP, as a user uses the site that start.sh serves.
public class WebTests : ServiceTestBase
{
    const string Site = "http://127.0.0.1:8080/";

    static string Post(string page, string form)
    {
        using (WebClient client = new WebClient())
        {
            // The form content type makes the site read the body as posted form fields.
            client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
            return client.UploadString(Site + page, form);
        }
    }

    // a mail of the oil lab, as it arrives in the alert mailbox.
    static void Deliver(DateTimeOffset date, string subject, string uin, string sampled, string pdf)
    {
        MimeKit.MimeMessage message = new MimeKit.MimeMessage();
        message.From.Add(new MimeKit.MailboxAddress("Lab", "lab@example.com"));
        message.To.Add(new MimeKit.MailboxAddress("Alerts", "alerts@example.com"));
        message.Date = date;
        message.Subject = subject;
        MimeKit.BodyBuilder body = new MimeKit.BodyBuilder();
        // The body carries "Compartment UIN:" only when a UIN is given, followed by the sampling
        // date.
        body.HtmlBody = "<p>" + (uin == null ? "" : "Compartment UIN: " + uin + "<br/>") + "Date sampled: " + sampled + "<br/>Severity: see subject</p>";
        // The attachment name is what the site is expected to store as the report link.
        body.Attachments.Add(pdf, new byte[] { 0x25, 0x50, 0x44, 0x46 }, new MimeKit.ContentType("application", "pdf"));
        message.Body = body.ToMessageBody();
        // A fresh GUID name per file keeps mails from overwriting each other.
        message.WriteTo(Path.Combine(Environment.GetEnvironmentVariable("POP3_MAILDIR"), "new", Guid.NewGuid().ToString("N")));
    }

    static void Import()
    {
        using (WebClient client = new WebClient())
            client.DownloadString(Site + "OilReport.aspx");
    }

    [Fact]
    public void AlertMailUpdatesTheOilReportOfItsComponent()
    {
        // ten mails already imported: the mailbox keeps them
        for (int i = 0; i < 10; i++)
            Deliver(new DateTimeOffset(2026, 11, 1, 9, i, 0, TimeSpan.Zero), "[ALERT] [Lab] [Acme] [North] [Fan] [F-" + i + "] [Checked]", "0", "01/11/2026", "old.pdf");
        // This import runs before Plant, so these ten mails are handled before any of this test's
        // rows exist.
        Import();
        int[] plant = Plant("alert");
        Db.Add("ComponentTechnicalData", "componenttech_id, Component_id, Attribute, Value", plant[3], "UIN", "4711");
        // Sample and status start empty, for the matching mail to fill.
        int report = Report(plant[3], "", "2026-11-20 00:00:00", "");
        int other = Db.Add("Components", "component_id, componentName, machine_id", "alert pump", plant[2]);
        Db.Add("ComponentTechnicalData", "componenttech_id, Component_id, Attribute, Value", other, "UIN", "5555");
        // No mail names UIN 5555, so this report must stay as it is.
        int untouched = Report(other, "OLD", "2026-11-20 00:00:00", "Normal");
        // a component known by its sample id, whose mail gives no UIN
        int third = Db.Add("Components", "component_id, componentName, machine_id", "alert fan", plant[2]);
        Db.Add("ComponentTechnicalData", "componenttech_id, Component_id, Attribute, Value", third, "UIN", "6000");
        int bySample = Report(third, "", "2026-11-20 00:00:00", "");
        // The send time is in a +10:00 offset, and the second mail is one second later.
        DateTimeOffset sent = new DateTimeOffset(2026, 11, 21, 9, 0, 0, TimeSpan.FromHours(10));
        Deliver(sent, "[ALERT] [Lab] [Acme] [North] [Pump 7] [S-4711] [Requires attention]", "4711", "20/11/2026", "report4711.pdf");
        // UIN 9999 matches no component, so this mail must change nothing.
        Deliver(sent.AddSeconds(1), "[ALERT] [Lab] [Acme] [North] [Pump 8] [S-0000] [Critical]", "9999", "20/11/2026", "nobody.pdf");
        // No UIN in the body; the subject's sixth field, 6000, must match the third component's
        // UIN.
        Deliver(sent, "[ALERT] [Lab] [Acme] [North] [Fan 2] [6000] [Checked]", null, "20/11/2026", "report6000.pdf");

        Import();

        DataRow row = Db.Query("SELECT sample_id, status, reportlink FROM OilReports WHERE id = @p0", report).Rows[0];
        Assert.Equal("S-4711", row["sample_id"]);
        // The stored status is the subject's status with the space removed.
        Assert.Equal("Requiresattention", row["status"]);
        Assert.Equal("report4711.pdf", row["reportlink"]);
        // The attachment must be saved under web/Mails, found relative to the test's build folder.
        Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../web/Mails/report4711.pdf")));
        row = Db.Query("SELECT sample_id, status, reportlink FROM OilReports WHERE id = @p0", untouched).Rows[0];
        Assert.Equal("OLD|Normal|OLD.pdf", row["sample_id"] + "|" + row["status"] + "|" + row["reportlink"]);
        // After the import, the machine's status is 3.
        Assert.Equal(3, new Business.OilReportService().GetOilStatusByMachineID(plant[2], null));
        row = Db.Query("SELECT o.status, o.reportlink, c.Value FROM OilReports o JOIN ComponentTechnicalData c ON c.Component_id = o.Component_id WHERE o.id = @p0", bySample).Rows[0];
        Assert.Equal("Checked|report6000.pdf|6000", row["status"] + "|" + row["reportlink"] + "|" + row["Value"]);
    }

    [Fact]
    public void ExamplePageSignsInAndShowsTheNames()
    {
        Db.User(Db.Client("Web Client"), "webuser", "pw", "", "Staff");
        Assert.Contains("Welcome, Name of webuser of Web Client.", Post("Default.aspx", "username=webuser&password=pw"));
        // A wrong password must return the failure text instead of the welcome.
        Assert.Contains("Sign-in failed.", Post("Default.aspx", "username=webuser&password=nope"));
    }
}
