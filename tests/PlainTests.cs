/*
 * Tests of Business and Data classes that run without a web host. They cover encryption round
 * trips and rejection of a forged URL token, fitting images into a box, the string validators, and
 * the typed dataset's relations and null handling. The encryption tests reset the HTTP encoder in
 * their constructor, which xUnit runs before each test.
 */
using System;
using System.Data;
using System.Drawing;
using Business;
using Data;
using Xunit;

public class EncryptionTests
{
    // Outside a web host, Mono reads the encoder from the web configuration, which then takes the
    // place of the test's own config file; a plain encoder keeps the test's connection string.
    public EncryptionTests()
    {
        System.Web.Util.HttpEncoder.Current = new System.Web.Util.HttpEncoder();
    }

    [Fact]
    public void PasswordAndUrlTokensRoundTrip()
    {
        string stored = new Encryption().EncryptString("s3cret pass");
        // The stored form must differ from the input, and DecryptString must recover the input.
        Assert.NotEqual("s3cret pass", stored);
        Assert.Equal("s3cret pass", new Decryption().DecryptString(stored));

        string token = new Encryption().EncodeUrl("machine=42");
        Assert.Equal("machine=42", new Decryption().DecodeUrl(token));
    }

    [Fact]
    public void TamperedUrlTokenGivesNull()
    {
        // The URL-encoded token is decoded, its part before the first '-' is kept, and the rest is
        // replaced with Base64 of a different payload.
        string decoded = System.Web.HttpUtility.UrlDecode(new Encryption().EncodeUrl("machine=42"));
        string forged = decoded.Split('-')[0] + "-" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("machine=43"));
        // DecodeUrl must return null here, so a changed payload must fail the check against the
        // kept leading part.
        Assert.Null(new Decryption().DecodeUrl(System.Web.HttpUtility.UrlEncode(forged)));
    }
}

public class ImageEditorTests
{
    [Fact]
    public void PhotosFitTheBoxKeepingTheirShape()
    {
        ImageEditor editor = new ImageEditor();
        using (Bitmap wide = new Bitmap(400, 200))
        using (Bitmap tall = new Bitmap(200, 400))
        {
            // A 400x200 image in a 100x100 box scales by its longer side (factor 0.25) to 100x50;
            // the 200x400 image gives 50x100.
            Bitmap w = editor.ResizeThisImage(100, 100, wide);
            Assert.Equal(new Size(100, 50), w.Size);
            Bitmap t = editor.ResizeThisImage(100, 100, tall);
            Assert.Equal(new Size(50, 100), t.Size);
            // isPortrait is false for the wide image and true for the tall one.
            Assert.False(editor.isPortrait(wide));
            Assert.True(editor.isPortrait(tall));
        }
    }
}

public class ValidationTests
{
    [Fact]
    public void EachCheckPassesAndFails()
    {
        Validation v = new Validation();
        // CheckEmpty returns true when the text has content, and false for empty text and for
        // null.
        Assert.True(v.CheckEmpty("x"));
        Assert.False(v.CheckEmpty(""));
        Assert.False(v.CheckEmpty(null));
        Assert.True(v.CheckAlphaNum("Pump7"));
        // A space fails the alphanumeric check; digits fail the letters-only check in the next
        // pair.
        Assert.False(v.CheckAlphaNum("Pump 7"));
        Assert.True(v.CheckAlpha("Pump"));
        Assert.False(v.CheckAlpha("Pump7"));
        Assert.True(v.CheckNum("2026"));
        Assert.False(v.CheckNum("20a6"));
        // A year-month-day string is accepted as a date.
        Assert.True(v.CheckDate("2026-12-13"));
        Assert.False(v.CheckDate("not a date"));
    }
}

public class TypedDataSetTests
{
    [Fact]
    public void ClientSitesAndMachinesAreRelatedBothWays()
    {
        cysaVel ds = new cysaVel();
        // NewRow returns a plain DataRow, so each row is cast to its typed row class.
        cysaVel.ClientsRow client = (cysaVel.ClientsRow)ds.Clients.NewRow();
        client["client_id"] = 1;
        ds.Clients.Rows.Add(client);
        cysaVel.ComponentForClientRow owner = (cysaVel.ComponentForClientRow)ds.ComponentForClient.NewRow();
        owner.client_id = 1;
        ds.ComponentForClient.Rows.Add(owner);
        // The site links to both the client and the ComponentForClient row through client_id 1,
        // and each machine links to the site through site_id 10.
        cysaVel.SitesRow site = (cysaVel.SitesRow)ds.Sites.NewRow();
        site.site_id = 10;
        site.client_id = 1;
        site.siteName = "North";
        ds.Sites.Rows.Add(site);
        foreach (int id in new[] { 100, 101 })
        {
            cysaVel.MachinesRow machine = (cysaVel.MachinesRow)ds.Machines.NewRow();
            machine.machine_id = id;
            machine.site_id = 10;
            ds.Machines.Rows.Add(machine);
        }

        Assert.Same(client, site.ClientsRow);
        Assert.Same(owner, site.ComponentForClientRow);
        Assert.Same(site, owner.GetSitesRows()[0]);
        Assert.Equal(2, site.GetMachinesRows().Length);
        Assert.Same(site, site.GetMachinesRows()[1].SitesRow);
        // A relation with no child rows gives an empty array rather than null.
        Assert.Empty(site.GetTestInterValRows());
        int count = 0;
        // Enumerating the typed table yields the two machine rows, the same rows as the relation
        // returns.
        foreach (cysaVel.MachinesRow m in ds.Machines) count++;
        Assert.Equal(2, count);
    }

    [Fact]
    public void NullColumnsAreCheckedSetAndRefused()
    {
        cysaVel ds = new cysaVel();
        cysaVel.SitesRow site = (cysaVel.SitesRow)ds.Sites.NewRow();
        site.siteName = "North";
        Assert.False(site.IssiteNameNull());
        site.SetsiteNameNull();
        Assert.True(site.IssiteNameNull());
        // status was never set on the new row, so it reads as null.
        Assert.True(site.IsstatusNull());
        // The typed getter throws StrongTypingException once the column holds DBNull.
        Assert.Throws<StrongTypingException>(() => site.siteName);
    }
}
