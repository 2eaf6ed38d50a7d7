/*
 * Integration tests that create their own rows through Db, call a Business service, and check the
 * rows or values it returns. ServiceTestBase sets the en-AU culture in each test's constructor and
 * supplies Plant and Report for the usual client, site, machine and component fixtures. Dates go
 * into SQL as ISO text. Several services return dates as dd/MM/yy text or take them that way.
 * Selections of machines, sites and statuses are passed as one-column tables built by Db.Ids.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Business;
using Xunit;

// The web application runs under en-AU (Web.config), and the services write dates in dd/mm order.
public class ServiceTestBase
{
    protected ServiceTestBase()
    {
        // The culture decides how services turn a DateTime into text; en-AU puts the day first, as
        // the expected strings like "21/11/26" do.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-AU");
    }

    // a client with an activated site, an activated machine of a type, and a component on it.
    protected static int[] Plant(string name)
    {
        int client = Db.Client(name);
        int site = Db.Add("Sites", "site_id, siteName, client_id, status", name + " site", client, "Activated");
        int type = Db.Add("MachineType", "machineType_id, MachineType_name", name + " type");
        int machine = Db.Add("Machines", "machine_id, machineName, site_id, status, machineType_id", name + " machine", site, "Activated", type);
        int component = Db.Add("Components", "component_id, componentName, machine_id", name + " gearbox", machine);
        // Tests index the result as plant[0] client, plant[1] site, plant[2] machine and plant[3]
        // component.
        return new[] { client, site, machine, component };
    }

    protected static int Report(int component, string sample, string tested, string status)
    {
        // The report link is the sample id plus ".pdf", which later assertions compare against.
        return Db.Add("OilReports", "id, Component_id, sample_id, tested_date, reportlink, status", component, sample, tested, sample + ".pdf", status);
    }
}

public class DataSheetTests : ServiceTestBase
{
    [Fact]
    public void ComponentDataIsReadUpdatedAndReplaced()
    {
        int category = Db.Add("Category", "category_id, category_Name", "Pumps");
        int component = Plant("sheet")[3];
        // Plant creates components without a category, so it is set here for getComponentType to
        // find.
        Db.Query("UPDATE Components SET category_id = @p0 WHERE component_id = @p1", category, component);
        Db.Add("ComponentTechnicalData", "componenttech_id, Component_id, Attribute, Value", component, "Make", "Acme");
        Db.Add("ComponentTechnicalData", "componenttech_id, Component_id, Attribute, Value", component, "UIN", "111");
        DataSheetService sheets = new DataSheetService();

        DataTable data = sheets.getDataByComponentID(component.ToString());
        // The attributes are expected in the order they were inserted, Make then UIN.
        Assert.Equal(new[] { "Make", "UIN" }, data.Rows.Cast<DataRow>().Select(r => r["Attribute"].ToString()));
        // The table overload returns rows for each listed component; the unknown id 999999 adds
        // none.
        Assert.Equal(2, sheets.getDataByComponentID(Db.Ids("component_id", component, 999999)).Rows.Count);
        Assert.Equal(category.ToString(), sheets.getComponentType(component.ToString()));
        // An unknown component gives the string "0", not null.
        Assert.Equal("0", sheets.getComponentType("999999"));

        DataTable changes = new DataTable();
        // The change table uses the column names Attributes and Values, not the stored Attribute
        // and Value.
        changes.Columns.Add("component_id"); changes.Columns.Add("Attributes"); changes.Columns.Add("Values");
        changes.Rows.Add(component, "Make", "O'Brien Pumps");
        sheets.updateDataByID(changes);
        // The quote in "O'Brien Pumps" must come back unchanged.
        Assert.Equal("O'Brien Pumps", sheets.getDataByComponentID(component.ToString()).Rows[0]["Value"]);

        DataTable replacement = new DataTable();
        replacement.Columns.Add("Attribute"); replacement.Columns.Add("Value");
        replacement.Rows.Add("Model", "X1");
        // Replacement removes the old Make and UIN rows, so only Model remains.
        sheets.updateComponentTechnicalData(replacement, component.ToString());
        data = sheets.getDataByComponentID(component.ToString());
        Assert.Single(data.Rows);
        Assert.Equal("X1", data.Rows[0]["Value"]);
    }

    [Fact]
    public void CategoryTemplatesAreListedAndReplaced()
    {
        int category = Db.Add("Category", "category_id, category_Name", "Fans");
        // CategoryData is filled directly because it has no id column for Db.Add.
        Db.Query("INSERT INTO CategoryData (category_id, attribute) VALUES (@p0, 'Blades')", category);
        DataSheetService sheets = new DataSheetService();
        Assert.Contains(sheets.getCategory().Rows.Cast<DataRow>(), r => r["category_Name"].ToString() == "Fans");
        Assert.Equal("Blades", sheets.getDataByTypeID(category.ToString()).Rows[0]["attribute"]);

        DataTable template = new DataTable();
        template.Columns.Add("Attribute");
        template.Rows.Add("Speed");
        template.Rows.Add("Power");
        sheets.updateCategoryData(template, category.ToString());
        // The new template replaces Blades and keeps the given order, Speed then Power.
        Assert.Equal(new[] { "Speed", "Power" }, sheets.getCategoryTemplateByID(category).Rows.Cast<DataRow>().Select(r => r["attribute"].ToString()));
    }
}

public class OilReportServiceTests : ServiceTestBase
{
    [Fact]
    public void ReportsAreFoundByMachinesSitesStatusAndDate()
    {
        int[] plant = Plant("oil");
        Report(plant[3], "S1", "2026-11-20 00:00:00", "Critical");
        Report(plant[3], "S2", "2026-11-20 00:00:00", "Normal");
        Report(plant[3], "S3", "2026-11-21 00:00:00", "Critical");
        Report(plant[3], "S4", "2026-11-21 00:00:00", "Normal");
        OilReportService oil = new OilReportService();

        // The DateTime overload with status ids 3 and 4 returns only S1 of the 20th; the Normal S2
        // of the same day is left out.
        DataTable byMachine = oil.getComponentsByMachinesAndStatusByDate(Db.Ids("machine_id", plant[2]), Db.Ids("status_id", 3, 4), new DateTime(2026, 11, 20));
        Assert.Equal("S1.pdf", byMachine.Rows.Cast<DataRow>().Single()["reportlink"]);

        // The string overload takes the date as dd/MM/yy; status 4 on the 21st yields only S3,
        // joined to its machine name.
        DataTable bySite = oil.getComponentsBySitesAndStatusByDate(Db.Ids("site_id", plant[1]), Db.Ids("status_id", 4), "21/11/26");
        Assert.Equal("S3.pdf", bySite.Rows.Cast<DataRow>().Single()["reportlink"]);
        Assert.Equal("oil machine", bySite.Rows[0]["machineName"]);
        Assert.Empty(oil.getComponentsBySitesAndStatusByDate(Db.Ids("site_id", plant[1]), Db.Ids("status_id", 4), "22/11/26").Rows);
        // An empty site selection yields an empty table rather than an error.
        Assert.Empty(oil.getComponentsBySitesAndStatusByDate(Db.Ids("site_id"), Db.Ids("status_id", 4), "21/11/26").Rows);

        Assert.Equal(4, oil.getOilReportByComponentId(plant[3].ToString()).Rows.Count);
        // The latest tested date comes back in an unnamed column, Expr1, as dd/MM/yy text.
        Assert.Equal("21/11/26", oil.getLatestdate(plant[0]).Rows[0]["Expr1"]);
        Assert.Equal(4, oil.getSeverity().Rows.Count);
        Assert.DoesNotContain(oil.getExceptionSeverity().Rows.Cast<DataRow>(), r => r["statusName"].ToString() == "Normal");
        // Exception severities are the severity list without Normal, 3 of its 4 rows.
        Assert.Equal(3, oil.getExceptionSeverity().Rows.Count);
    }

    [Fact]
    public void MachineStatusIsTheWorstLatestReport()
    {
        int[] plant = Plant("status");
        int second = Db.Add("Components", "component_id, componentName, machine_id", "pump", plant[2]);
        Report(plant[3], "A1", "2026-10-01 00:00:00", "Critical");
        Report(plant[3], "A2", "2026-11-01 00:00:00", "Requires attention");
        // The second component's only report is Checked.
        Report(second, "B1", "2026-11-05 00:00:00", "Checked");
        OilReportService oil = new OilReportService();
        // Each component's latest report counts, so A1's older Critical is ignored; Requires
        // attention and Checked give 3.
        Assert.Equal(3, oil.GetOilStatusByMachineID(plant[2], null));
        // A machine with no reports gives 0.
        Assert.Equal(0, oil.GetOilStatusByMachineID(Plant("quiet")[2], null));
    }
}

public class ReportServicesTests : ServiceTestBase
{
    [Fact]
    public void ClientsSitesMachinesAndDates()
    {
        int[] plant = Plant("cond");
        // The child's parent_client_id is the plant client, which getChildrenClientByClientID and
        // getClientsByParent look up.
        int child = Db.Add("Clients", "client_id, parent_client_id, clientName", plant[0], "cond child");
        // Deactivated sites and machines must be left out; the site and machine lists expect only
        // the activated ones.
        Db.Add("Sites", "site_id, siteName, client_id, status", "closed", plant[0], "Deactivated");
        int site2 = Db.Add("Sites", "site_id, siteName, client_id, status", "cond second", plant[0], "Activated");
        int type = Db.Add("MachineType", "machineType_id, MachineType_name", "A type");
        int machine2 = Db.Add("Machines", "machine_id, machineName, site_id, status, machineType_id", "cond second machine", site2, "Activated", type);
        Db.Add("Machines", "machine_id, machineName, site_id, status, machineType_id", "retired", site2, "Deactivated", type);
        // Three status rows on two distinct dates: getDateByMachine returns 2 rows, and
        // getDateByMachineID returns the 22nd.
        Db.Query("INSERT INTO ComponentStatus (component_id, dateRecorded) VALUES (@p0, '2026-11-20 00:00:00'), (@p0, '2026-11-20 00:00:00'), (@p0, '2026-11-22 00:00:00')", plant[3]);
        ReportServices reports = new ReportServices();

        Assert.Equal("cond child", reports.getChildrenClientByClientID(plant[0]).Rows[0]["clientName"]);
        Assert.Equal(child, reports.getClientsByParent(plant[0]).Rows[0]["client_id"]);
        // The expected date matches the licenced_start that Db.Client writes.
        Assert.Equal("15/01/26", reports.getLatestDateByClientID(plant[0]).Rows[0]["Expr1"]);
        Assert.Equal(new[] { "cond second", "cond site" }, reports.getSiteByCLientID(plant[0]).Rows.Cast<DataRow>().Select(r => r["siteName"].ToString()).OrderBy(n => n));
        Assert.Equal("cond machine", reports.getMachineNamebyID(plant[2]));
        Assert.Equal("cond gearbox", reports.getcomponentsByMachine(plant[2]).Rows[0]["componentName"]);
        Assert.Equal(2, reports.getDateByMachine(plant[2]).Rows.Count);
        Assert.Equal(new DateTime(2026, 11, 22), reports.getDateByMachineID(plant[2]).Rows[0]["dateRecorded"]);
        Assert.Equal(4, reports.getSeverity().Rows.Count);

        DataTable sites = Db.Ids("site_id", plant[1], site2);
        // Both variants return one table per site in the order of the site table, each with that
        // site's single activated machine.
        foreach (DataSet set in new[] { reports.getMachinesBySites(sites), reports.getMachinesBySites1(sites) })
        {
            Assert.Equal(2, set.Tables.Count);
            Assert.Equal("cond machine", set.Tables[0].Rows.Cast<DataRow>().Single()["machineName"]);
            Assert.Equal("cond second machine", set.Tables[1].Rows.Cast<DataRow>().Single()["machineName"]);
        }
        Assert.Equal(new[] { plant[2], machine2 }, reports.getMachineOfSites(sites).Rows.Cast<DataRow>().Select(r => (int)r["machine_id"]).OrderBy(i => i));
        // An empty site selection gives no machines.
        Assert.Empty(reports.getMachineOfSites(Db.Ids("site_id")).Rows);
    }

    [Fact]
    public void FaultyComponentsByMachinesStatusAndDate()
    {
        int[] plant = Plant("fault");
        int other = Db.Add("Components", "component_id, componentName, machine_id", "fault motor", plant[2]);
        int fault = Db.Add("FaultsCondition", "fault_id, faultName", "Misalignment");
        // The recommendation ties the fault to status id 3; the status rows point at it through
        // recommendID_2.
        int recommend = Db.Add("FaultRecommendation", "recommend_id, fault_id, status_id", fault, 3);
        // The other component's row is on the 21st, so only plant[3]'s row of the 20th should
        // match.
        Db.Query("INSERT INTO ComponentStatus (component_id, dateRecorded, comments, recommendID_2) VALUES (@p0, '2026-11-20 00:00:00', 'loose', @p1), (@p2, '2026-11-21 00:00:00', 'later', @p1)", plant[3], recommend, other);
        ReportServices reports = new ReportServices();
        DataTable machines = Db.Ids("machine_id", plant[2]);

        // Three date forms are checked: dd/MM/yy text, dd/MM/yyyy text and a DateTime; each must
        // return the same single row.
        foreach (DataTable found in new[] {
            reports.getComponentsByMachinesAndStatusByDate(machines, Db.Ids("status_id", 3, 4), "20/11/26"),
            reports.getComponentsByMachinesAndStatusByDateyear(machines, Db.Ids("status_id", 3), "20/11/2026"),
            reports.getComponentsByMachinesAndStatusByDate(machines, Db.Ids("status_id", 3), new DateTime(2026, 11, 20)) })
        {
            DataRow row = found.Rows.Cast<DataRow>().Single();
            Assert.Equal(plant[3], row["component_id"]);
            Assert.Equal("Misalignment", row["faultName"]);
            Assert.Equal("loose", row["comments"]);
            Assert.Equal(3, row["status_id"]);
        }
        // Status 4 does not match the recommendation's status 3, and the 19th has no rows.
        Assert.Empty(reports.getComponentsByMachinesAndStatusByDate(machines, Db.Ids("status_id", 4), "20/11/26").Rows);
        Assert.Empty(reports.getComponentsByMachinesAndStatusByDateyear(machines, Db.Ids("status_id", 3), "19/11/2026").Rows);
        // nothing selected
        Assert.Empty(reports.getComponentsByMachinesAndStatusByDate(Db.Ids("machine_id"), Db.Ids("status_id", 3), "20/11/26").Rows);
        Assert.Empty(reports.getComponentsByMachinesAndStatusByDate(machines, Db.Ids("status_id"), "20/11/26").Rows);
        // a server culture that writes month/day
        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        // After switching to month-first formatting, the DateTime overload must still find the row
        // of 20 November.
        Assert.Single(reports.getComponentsByMachinesAndStatusByDate(machines, Db.Ids("status_id", 3), new DateTime(2026, 11, 20)).Rows);
    }
}

public class TrendReportTests : ServiceTestBase
{
    /// <summary>
    /// Takes values in x, y pairs: Points("a", "b", "c", "d") gives the rows (a, b) and (c, d).
    /// </summary>
    static DataTable Points(params string[] xy)
    {
        DataTable table = new DataTable();
        table.Columns.Add("x"); table.Columns.Add("y");
        for (int i = 0; i < xy.Length; i += 2)
            table.Rows.Add(xy[i], xy[i + 1]);
        return table;
    }

    static string[] Matrix(int machine)
    {
        // Each matrix row is rendered as "date=matrix_no", in the order the service returns them.
        return new TrendReportService().getMachineMatrixByMachineID(machine).Rows.Cast<DataRow>().Select(r => r["date"] + "=" + r["matrix_no"]).ToArray();
    }

    [Fact]
    public void MatrixIsAddedListedReplacedUpdatedAndDeleted()
    {
        int machine = Plant("trend")[2];
        TrendReportService trend = new TrendReportService();
        // Dates go in as dd/MM/yyyy, come back as dd/MM/yy, and are listed newest first.
        trend.addNewMatrix(machine, "20/11/2026", "M1");
        trend.addNewMatrix(machine, "05/12/2026", "M2");
        Assert.Equal(new[] { "05/12/26=M2", "20/11/26=M1" }, Matrix(machine));

        // Entries on the first table's dates are removed and the second table's entries are added,
        // leaving only M3 on the 21st.
        trend.updateMatrixInDateperiod(Points("20/11/26", "", "05/12/26", ""), Points("21/11/26", "M3"), machine);
        Assert.Equal(new[] { "21/11/26=M3" }, Matrix(machine));

        // The 21st changes from M3 to M4, and the 22nd is added with M5.
        trend.updateMatrix(Points("21/11/26", "M4", "22/11/26", "M5"), machine);
        Assert.Equal(new[] { "22/11/26=M5", "21/11/26=M4" }, Matrix(machine));

        // Deletion goes by date; the empty y values play no part.
        trend.deleteMatrix(Points("21/11/26", "", "22/11/26", ""), machine);
        Assert.Empty(Matrix(machine));
    }
}

public class EmailTests
{
    static string Delivered(string to)
    {
        // SMTP_MAILBOX names a maildir; delivered messages are read from its "new" folder.
        string box = Path.Combine(Environment.GetEnvironmentVariable("SMTP_MAILBOX"), "new");
        foreach (string file in Directory.GetFiles(box))
        {
            MimeKit.MimeMessage message = MimeKit.MimeMessage.Load(file);
            // The first message addressed to the given recipient is returned as subject, "|", then
            // HTML body; null if none matches.
            if (message.To.ToString() == to)
                return message.Subject + "|" + message.HtmlBody;
        }
        return null;
    }

    [Fact]
    public void HtmlMailGreetsTheUserOrTheAddress()
    {
        Db.User(Db.Client("mailer"), "eve", "pw", "", "Staff");
        Email email = new Email();
        Assert.True(email.SendEmail("eve@example.com", "Oil alert", "<p>Gearbox critical</p>"));
        Assert.True(email.SendEmail("stranger@example.com", "Welcome", "<p>Hello</p>"));
        string first = Delivered("eve@example.com"), second = Delivered("stranger@example.com");
        Assert.StartsWith("Oil alert|", first);
        // A known address is greeted by the user's name; an unknown one by the part before the
        // '@'.
        Assert.Contains("G' Day, Name of eve</div>", first);
        Assert.Contains("<p>Gearbox critical</p>", first);
        Assert.Contains("G' Day, stranger</div>", second);
    }
}
