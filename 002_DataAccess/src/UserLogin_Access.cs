/*
 * Checks a user login by counting Users rows whose username and password both match, with no role
 * filter, and returns true for a count above zero.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace DataAccess{
    public class UserLogin_Access
    {
        public bool User_Login(Data.UserLogin_Data obj)
        {

            int found = 0;
            CreateConnection connect = new CreateConnection();
            // A null obj or any database error ends in the catch below, which leaves found at 0
            // and so returns false.
            try
            {
                // === Create Queery Statement ====
                string sqlUserLogin = "SELECT COUNT(*) AS found FROM Users WHERE (username = @username) AND (password = @password)";

                // === Create DataTable ====
                DataTable dt = connect.CreateDataTable(sqlUserLogin, new SqlParameter("@username", (object)obj.UserName ?? string.Empty), new SqlParameter("@password", (object)obj.Password ?? string.Empty));
                found = Convert.ToInt32(dt.Rows[0]["found"]);

            }
            catch (Exception e) {
                System.Console.Write("Err msg:" + e.Message);
            }

            // *** Check user name - password ***
            return found > 0;

        }
    }
}
