/*
 * Checks sign-in, the admin and role checks, the password change, the user and client lookups and
 * the CreateConnection helper against the database with xUnit. The login classes are handed the
 * password already encrypted, while updatepsw takes plain text, and the asserts expect both paths
 * to agree on the stored form. CreateConnection is expected to throw from RunCommand but to return
 * null from its query methods when the SQL fails.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using Business;
using Data;
using DataAccess;
using Xunit;

public class SignInTests
{
    static string Stored(string password)
    {
        return new Encryption().EncryptString(password);
    }

    [Fact]
    public void UserSignsInWithTheRightPasswordOnly()
    {
        Db.User(Db.Client("signin"), "sue", "pw1", "", "Staff");
        UserLogin_Business login = new UserLogin_Business();
        // One row gives three outcomes: the right password signs in, and another password or an
        // unknown name does not.
        Assert.True(login.UserLogin(new UserLogin_Data { UserName = "sue", Password = Stored("pw1") }));
        Assert.False(login.UserLogin(new UserLogin_Data { UserName = "sue", Password = Stored("pw2") }));
        Assert.False(login.UserLogin(new UserLogin_Data { UserName = "nobody", Password = Stored("pw1") }));
    }

    [Fact]
    public void OnlyAnAdminSignsInAsAdmin()
    {
        int client = Db.Client("admins");
        Db.User(client, "boss", "pw", "Admin", "Admin");
        Db.User(client, "clerk", "pw", "", "Staff");
        AdminLogin_Business login = new AdminLogin_Business();
        // boss has Admin in both of its last two arguments. clerk has the right password but
        // neither, and is still refused.
        Assert.True(login.AdminLogin(new AdminLogin_Data { UserName = "boss", Password = Stored("pw") }));
        Assert.False(login.AdminLogin(new AdminLogin_Data { UserName = "boss", Password = Stored("px") }));
        Assert.False(login.AdminLogin(new AdminLogin_Data { UserName = "clerk", Password = Stored("pw") }));
    }

    [Fact]
    public void AdminChecksReadIsAdminAndRole()
    {
        int client = Db.Client("checks");
        // chief has Admin only in the fourth argument and lead only in the fifth, so the asserts
        // expect CheckAdmin to follow the Is_admin value and CheckUser the Role value. An unknown
        // name gives false.
        Db.User(client, "chief", "pw", "Admin", "Staff");
        Db.User(client, "lead", "pw", "", "Admin");
        Assert.True(new CheckAdmin_Business().CheckAdmin(new CheckAdmin_Data { UserName = "chief" }));
        Assert.False(new CheckAdmin_Business().CheckAdmin(new CheckAdmin_Data { UserName = "lead" }));
        Assert.True(new CheckUser_Business().CheckUser(new CheckUser_Data { UserName = "lead" }));
        Assert.False(new CheckUser_Business().CheckUser(new CheckUser_Data { UserName = "chief" }));
        Assert.False(new CheckUser_Business().CheckUser(new CheckUser_Data { UserName = "ghost" }));
    }
}

public class UserServicesTests
{
    [Fact]
    public void PasswordChangesOnlyWithTheOldPassword()
    {
        // The quote in the name makes the update and the later sign-in fail unless each passes the
        // name to SQL escaped or as a parameter.
        Db.User(Db.Client("pwchange"), "o'neil", "old", "", "Staff");
        UserServices users = new UserServices();
        // The wrong old password must be refused before the real change. Afterwards only the new
        // password signs in.
        Assert.False(users.updatepsw("o'neil", "wrong", "new"));
        Assert.True(users.updatepsw("o'neil", "old", "new"));
        UserLogin_Business login = new UserLogin_Business();
        Assert.True(login.UserLogin(new UserLogin_Data { UserName = "o'neil", Password = new Encryption().EncryptString("new") }));
        Assert.False(login.UserLogin(new UserLogin_Data { UserName = "o'neil", Password = new Encryption().EncryptString("old") }));
    }

    [Fact]
    public void UserAndClientDetailsComeFromTheirRows()
    {
        int client = Db.Client("Acme Mining");
        Db.User(client, "ann", "pw", "Admin", "Staff");
        // The spaces around the name expect GetUserByName to trim it before the lookup.
        Models.User user = new UserServices().GetUserByName(" ann ");
        Assert.Equal(client, user.ClientID);
        Assert.Equal("Name of ann", user.Name);
        Assert.Equal("ann@example.com", user.Email);
        Assert.Equal("Admin", user.Is_admin);
        Assert.Equal("Staff", user.Role);
        Models.Client details = new UserServices().getClientByID(client);
        Assert.Equal("Acme Mining", details.ClientName);
        Assert.Equal("Ann", details.ContactPerson);
        Assert.Equal("Acme Mining@example.com", details.Email);
        Assert.Equal(0, details.ParentClientID);
        Assert.Equal(client, details.ClientID);
    }
}

public class CreateConnectionTests
{
    [Fact]
    public void TablesCommandsAndDataSets()
    {
        CreateConnection connection = new CreateConnection();
        int a = Db.Client("dal-a"), b = Db.Client("dal-b");
        connection.RunCommand("UPDATE Clients SET fax = '555' WHERE client_id = " + a);
        Assert.Equal("555", connection.CreateDataTable("SELECT fax FROM Clients WHERE client_id = " + a).Rows[0]["fax"]);
        DataTable named = connection.CreateDataTable("SELECT client_id FROM Clients WHERE clientName = @name", new SqlParameter("@name", "dal-b"));
        Assert.Equal(b, named.Rows[0]["client_id"]);

        // The tables are expected to be named "table 0" and "table 1", in the order of the queries
        // in the list.
        DataSet both = connection.CreateDataSet(new ArrayList { "SELECT clientName FROM Clients WHERE client_id = " + a, "SELECT clientName FROM Clients WHERE client_id = " + b });
        Assert.Equal(2, both.Tables.Count);
        Assert.Equal("dal-a", both.Tables["table 0"].Rows[0][0]);
        Assert.Equal("dal-b", both.Tables["table 1"].Rows[0][0]);
    }

    [Fact]
    public void FailuresAreReportedAndProceduresComeBackOpen()
    {
        CreateConnection connection = new CreateConnection();
        int a = Db.Client("dal-twice");
        // client_id a already exists, so this insert fails and RunCommand lets the SqlException
        // out. The three query calls below are expected to swallow their failures and return null,
        // and the data set is null even when only its second query fails.
        Assert.Throws<SqlException>(() => connection.RunCommand("INSERT INTO Clients (client_id, clientName) VALUES (" + a + ", 'again')"));
        Assert.Null(connection.CreateDataTable("SELECT nothing FROM NoSuchTable"));
        Assert.Null(connection.CreateDataTable("SELECT nothing FROM NoSuchTable WHERE x = @x", new SqlParameter("@x", 1)));
        Assert.Null(connection.CreateDataSet(new ArrayList { "SELECT 1", "SELECT nothing FROM NoSuchTable" }));
        using (SqlCommand command = connection.RunStoreProcedure("sp_who"))
        {
            Assert.Equal(ConnectionState.Open, command.Connection.State);
            Assert.Equal(CommandType.StoredProcedure, command.CommandType);
            // Disposing the command does not close its connection, so the test closes it here.
            command.Connection.Close();
        }
    }
}
