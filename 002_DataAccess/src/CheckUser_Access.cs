/*
 * Reads the role value of the user row matching the given username and returns true only when that
 * role's text is exactly "Admin".
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace DataAccess{
    public class CheckUser_Access
    {
        public bool Check_User(Data.CheckUser_Data obj)
        {

            string user = string.Empty;
            CreateConnection connect = new CreateConnection();
            try
            {
                // === Create Queery Statement ====
                string sqlCheckUser = "SELECT role FROM Users WHERE (username = @username)";
                
                // === Create DataTable ====
                DataTable dt = connect.CreateDataTable(sqlCheckUser, new SqlParameter("@username", (object)obj.UserName ?? string.Empty));
                // Only the first row counts; a missing row or null table throws, gets logged
                // below, and leaves user empty, so the result is false.
                user = dt.Rows[0]["role"].ToString();
                
            }
            catch (Exception e) {
                System.Console.Write("Err msg:" + e.Message);
            }

            // *** Check user admin - staff ***
            if (user.Equals("Admin"))
                return true;
            else return false;

        }
    }
}
