/*
 * Reads user and client records from the Users and Clients tables and changes a user's password,
 * building SQL text and running it through CreateConnection. Each lookup returns a new object even
 * when no row matches, and if several rows match the fields come from the last one.
 */
using Models;
using System;
using System.Data;
using System.Linq;
using DataAccess;

namespace Business
{
    public class UserServices
    {
        public UserServices()
        {
        }

        /// <summary>
        /// Only the empty string maps to 0, so "12" gives 12 and "" gives 0; any other non-numeric
        /// text, or null, makes int.Parse throw.
        /// </summary>
        public int ToInt(string input)
        {
            if (input != "")
                return int.Parse(input);
            return 0;

        }
        /// <summary>
        /// The name is trimmed, so a null argument throws. When no row matches, a default User
        /// comes back, and a client_id that is not integer text makes int.Parse throw.
        /// </summary>
        public User GetUserByName(string USERNAME)
        {
            User user = new User();
            string strSql = "select client_id, name, email, is_admin,role from Users where username = '" + SqlQuote(USERNAME.Trim()) + "';";
            CreateConnection cn = new CreateConnection();
            DataTable dt = cn.CreateDataTable(strSql);
            foreach (DataRow dr in dt.Rows)
            {
                user.ClientID = int.Parse(dr["client_id"].ToString());
                user.Name = dr["name"].ToString();
                user.Email = dr["email"].ToString();
                user.Role = dr["role"].ToString();
                user.Is_admin = dr["is_admin"].ToString();
            }

            return user;
        }

        /// <summary>
        /// The integer ID is inserted without quotes; ClientID is set only when a row is found.
        /// </summary>
        public Client getClientByID(int clientID)
        {
            String strSql = "SELECT parent_client_id, clientName, contactPerson, phoneMobile, fax, email, address,distributionEmail FROM  Clients WHERE (client_id =" + clientID + ")";
            CreateConnection cn = new CreateConnection();
            DataTable dt = cn.CreateDataTable(strSql);
            Client client = new Client();
            foreach (DataRow dr in dt.Rows)
            {
                client.ClientName = dr["clientName"].ToString();
                client.ContactPerson = dr["contactPerson"].ToString();
                client.PhoneMobile = dr["phoneMobile"].ToString();
                client.Fax = dr["fax"].ToString();
                client.Email = dr["email"].ToString();
                client.Address = dr["address"].ToString();
                client.DistributedEmail = dr["distributionEmail"].ToString();
                // A NULL parent_client_id turns into an empty string through ToString, which ToInt
                // maps to 0.
                client.ParentClientID = ToInt(dr["parent_client_id"].ToString());
                client.ClientID = clientID;
            }

            return client;
        }
        /// <summary>
        /// Returns true when the stored value equals EncryptString(oldpsw), which requires
        /// EncryptString to give the same output for the same input. On a match, the encrypted new
        /// password is written back. All exceptions are caught and leave the result false.
        /// </summary>
        public bool updatepsw(string username, string oldpsw, string newpsw)
        {
            bool returnvalue = false;
            Encryption encrypt = new Encryption();
            string sqlquery = "select password from Users where username = '" + SqlQuote(username.Trim()) + "';";
            CreateConnection conn = new CreateConnection();
            try
            {
                DataTable dt = conn.CreateDataTable(sqlquery);
                foreach (DataRow dr in dt.Rows)
                {
                    string flag = dr["password"].ToString();
                    try
                    {
                        if (flag.Equals(encrypt.EncryptString(oldpsw)))
                        {
                            dr.BeginEdit();
                            
                            string newpswstr = encrypt.EncryptString(newpsw);

                            //update the password in database
                            string updatecommand = "update Users set password='" + newpswstr + "'where username='" + SqlQuote(username.Trim()) + "'";
                            CreateConnection cnn2 = new CreateConnection();
                            //Write the command into SQL.
                            cnn2.CreateDataTable(updatecommand);
                            returnvalue = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        string wrongMsg = ex.ToString();
                    }
                }
                // Touches only the in-memory DataTable; the database was already changed by the
                // UPDATE command.
                dt.AcceptChanges();
            }
            catch (Exception ex)
            {
                string wrongMsg = ex.ToString();
            }
            return returnvalue;
        }

        //escape single quotes of a value written into a SQL string literal.
        private static string SqlQuote(string value)
        {
            // Same quoting as in OilReport: single quotes are doubled and null passes through.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
