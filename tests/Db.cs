/*
 * Inserts and reads test rows through SqlClient, using the connection string named
 * "ConnectionString" from the config file. Add, Client and User take ids from one process-wide
 * counter, so rows made in one run get distinct ids. They pass every value to Query as a
 * positional parameter, @p0 upward. The assembly attribute turns off test parallelization, so
 * tests run one at a time against the same database.
 */
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Threading;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Test rows for the SQL Server stand-in: each test makes its own, with ids of its own.
static class Db
{
    /// <summary>
    /// The first id handed out is 1001; Interlocked keeps two callers from getting the same number.
    /// </summary>
    static int next = 1000;

    public static int NextId()
    {
        return Interlocked.Increment(ref next);
    }

    public static DataTable Query(string sql, params object[] values)
    {
        using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString))
        using (SqlCommand command = new SqlCommand(sql, connection))
        {
            // Binding is by position: values[0] binds to @p0, values[1] to @p1, so the SQL text
            // must use those names.
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i]);
            DataTable table = new DataTable();
            // Fill opens and closes the connection itself; a statement with no result set, such as
            // an INSERT, leaves the table empty.
            new SqlDataAdapter(command).Fill(table);
            return table;
        }
    }

    // a row whose first column is its id: the id comes first in columns and is made here.
    public static int Add(string table, string columns, params object[] values)
    {
        int id = NextId();
        // The new id is placed at @p0, ahead of the caller's values; for example, Add("Category",
        // "category_id, category_Name", "Pumps") sends [1001, "Pumps"] with names "@p0, @p1".
        object[] all = new object[values.Length + 1];
        all[0] = id;
        values.CopyTo(all, 1);
        string names = "@p0";
        for (int i = 1; i < all.Length; i++)
            names += ", @p" + i;
        // The table and column names go into the SQL text as written; only the values are sent as
        // parameters.
        Query("INSERT INTO " + table + " (" + columns + ") VALUES (" + names + ")", all);
        return id;
    }

    /// <summary>
    /// Builds a one-column table holding the given ids, one row each, which the services take as a
    /// selection; with no ids it has no rows.
    /// </summary>
    public static DataTable Ids(string column, params int[] ids)
    {
        DataTable table = new DataTable();
        table.Columns.Add(column);
        foreach (int id in ids)
            table.Rows.Add(id);
        return table;
    }

    public static int Client(string name)
    {
        int id = NextId();
        // The parent id is 0 and the contact and licence start are fixed; the email is the name
        // plus "@example.com".
        Query("INSERT INTO Clients (client_id, parent_client_id, clientName, contactPerson, email, licenced_start) VALUES (@p0, 0, @p1, 'Ann', @p2, '2026-01-15 00:00:00')", id, name, name + "@example.com");
        return id;
    }

    public static int User(int client, string name, string password, string isAdmin, string role)
    {
        int id = NextId();
        // The password is stored as EncryptString output, and the display name is "Name of " plus
        // the username, which the mail and web tests look for.
        Query("INSERT INTO Users (user_id, username, password, name, email, is_admin, role, client_id) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
            id, name, new Business.Encryption().EncryptString(password), "Name of " + name, name + "@example.com", isAdmin, role, client);
        return id;
    }
}
