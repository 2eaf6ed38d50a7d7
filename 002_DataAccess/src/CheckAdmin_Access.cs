/*
 * Reads the is_admin value of the user row matching the given username and returns true only when
 * its text is exactly "Admin".
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace DataAccess{
    public class CheckAdmin_Access
    {
        public bool Check_Admin(Data.CheckAdmin_Data obj)
        {

            string admin = string.Empty;
            CreateConnection connect = new CreateConnection();
            try
            {
                // === Create Queery Statement ====
                string sqlCheckUser = "SELECT is_admin FROM Users WHERE (username = @username)";
                
                // === Create DataTable ====
                DataTable dt = connect.CreateDataTable(sqlCheckUser, new SqlParameter("@username", (object)obj.UserName ?? string.Empty));
                // Only the first row is read; with no match or a null table the lookup throws, the
                // catch logs it, and admin stays empty, giving false.
                admin = dt.Rows[0]["is_admin"].ToString();
                
            }
            catch (Exception e) {
                System.Console.Write("Err msg:" + e.Message);
            }

            // *** Check user admin - staff ***
            if (admin.Equals("Admin"))
                return true;
            else return false;

        }
    }
}
