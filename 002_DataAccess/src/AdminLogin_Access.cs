/*
 * Checks an administrator login by counting Users rows whose username and password match and whose
 * is_admin column holds 'Admin', and answers true when that count is above zero.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace DataAccess{
    public class AdminLogin_Access
    {
        public bool Admin_Login(Data.AdminLogin_Data obj)
        {

            int found = 0;
            CreateConnection connect = new CreateConnection();
            try
            {
                // === Create Queery Statement ====
                string sqlAdminLogin = "SELECT COUNT(*) AS found FROM Users WHERE (username = @username) AND (password = @password) AND (is_admin = 'Admin')";

                // === Create DataTable ====
                DataTable dt = connect.CreateDataTable(sqlAdminLogin, new SqlParameter("@username", (object)obj.UserName ?? string.Empty), new SqlParameter("@password", (object)obj.Password ?? string.Empty));
                // COUNT(*) yields exactly one row, so row 0 exists whenever the query succeeds.
                found = Convert.ToInt32(dt.Rows[0]["found"]);

            }
            catch (Exception e) {
                // Any failure, a null obj included, leaves found at 0, so the method returns
                // false.
                System.Console.Write("Err msg:" + e.Message);
            }

            // *** Check admin name - password ***
            return found > 0;

        }
    }
}
