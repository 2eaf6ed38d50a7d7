/*
 * Runs SQL against a SQL Server database using a connection string from the config entry named
 * ConnectionString or from the caller. Each method opens a fresh SqlConnection, so only that
 * string is shared between calls; all but RunStoreProcedure dispose the connection in a finally
 * block, while RunStoreProcedure hands back a stored procedure command still bound to its open
 * connection.
 */
using System;
using System.Data;
using System.Configuration;
using System.Data.SqlClient;
using System.Collections;

namespace  DataAccess
{
    /// <summary>
    /// Thin wrapper over SqlClient. Each call opens its own connection; on a SqlException the
    /// message goes to the console and a null result comes back, so callers must check for null;
    /// RunCommand passes the SqlException on.
    /// </summary>
    public class CreateConnection
    {

        // *** Connection String ***
        private string connectionString;
        
        public CreateConnection()
        {
            // Needs an entry named ConnectionString in the application config; without it the
            // indexer returns null and this line throws NullReferenceException.
            connectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;
        }

        public CreateConnection(string con)
        {

            connectionString = con;

        }

        // *** Create DataSet ***
        public DataSet CreateDataSet(ArrayList queries)
        {

            SqlConnection sqlCon = new SqlConnection(connectionString);

            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();

            int i = 0;


            try
            {


                sqlCon.Open();
                //==========Get Data============
                i = 0;
                // Queries run in list order on one open connection; an empty list returns a
                // DataSet with no tables.
                for (; i < queries.Count; i++)
                {

                    SqlCommand cmd = new SqlCommand(queries[i].ToString(), sqlCon);
                    da.SelectCommand = cmd;
                    // Each result goes into a table named after its index, so two queries give
                    // tables "table 0" and "table 1".
                    da.Fill(ds, "table " + i.ToString());

                    cmd.Dispose();
                }
                //=================================
                da.Dispose();
                sqlCon.Dispose();
                sqlCon.Close();

                return ds;
            }
            catch (SqlException sqlEx)
            {
                System.Console.Write("Err msg:" + sqlEx.Message);
                // Only SqlException is caught; others, such as a null list, propagate after the
                // finally block runs.
                return null;
            }
            finally
            {
                da.Dispose();
                sqlCon.Dispose();
            }


        }
        // *** Create DataTable ***
        public DataTable CreateDataTable(string query)
        {
            // The query text runs exactly as given, with no parameters.
            SqlConnection sqlCon = new SqlConnection(connectionString);

            try
            {
                if (sqlCon.State == ConnectionState.Open)
                    sqlCon.Close();
                sqlCon.Open();
                // Create dataAdp
                SqlDataAdapter dataAdp = new SqlDataAdapter(query, sqlCon);
                // Create DataTable
                DataTable dt = new DataTable();
                // *** Fill DataTable
                dataAdp.Fill(dt);
                sqlCon.Dispose();
                sqlCon.Close();
                return dt;
            }
            catch (SqlException sqlEx)
            {
                System.Console.Write("Err msg:" + sqlEx.Message);
                return null;
            }
            finally
            {
                sqlCon.Dispose();
            }



        }
        // *** Create DataTable with parameters ***
        public DataTable CreateDataTable(string query, params SqlParameter[] parameters)
        {
            // A call with only a query string binds to the overload above, so this one runs when
            // SqlParameters or an array are passed, as in the Check_ methods.
            SqlConnection sqlCon = new SqlConnection(connectionString);

            try
            {
                sqlCon.Open();
                // Create command with parameters
                SqlCommand cmd = new SqlCommand(query, sqlCon);
                // An explicit null array reaches here as null and adds no parameters.
                if (parameters != null)
                    cmd.Parameters.AddRange(parameters);
                // Create dataAdp
                SqlDataAdapter dataAdp = new SqlDataAdapter(cmd);
                // Create DataTable
                DataTable dt = new DataTable();
                // *** Fill DataTable
                dataAdp.Fill(dt);
                cmd.Dispose();
                sqlCon.Dispose();
                // The DataTable keeps its rows in memory, so it stays usable after the connection
                // is disposed.
                return dt;
            }
            catch (SqlException sqlEx)
            {
                System.Console.Write("Err msg:" + sqlEx.Message);
                return null;
            }
            finally
            {
                sqlCon.Dispose();
            }
        }
        // *** RunCommand ***
        public void RunCommand(string query)
        {


            // The statement runs with ExecuteNonQuery and the affected-row count is not returned.
            SqlConnection sqlCn = new SqlConnection(connectionString);

            try
            {
                // state connection		
                if (sqlCn.State == ConnectionState.Open)
                    sqlCn.Close();
                // === Open ==== 	
                sqlCn.Open();
                // === Queries for Insert Data  ====

                SqlCommand cmd = new SqlCommand(query, sqlCn);
                // === Execute ====
                cmd.ExecuteNonQuery();
                // === Close ====
                sqlCn.Dispose();
                sqlCn.Close();
            }
            catch (SqlException sqlEx)
            {
                System.Console.Write("Err msg:" + sqlEx.Message);
                // The bare throw keeps the original stack trace after the message is written; the
                // finally block still disposes the connection.
                throw;
            }
            finally
            {
                sqlCn.Dispose();
            }

        }


        // *** RunStored Procedure ***
        public SqlCommand RunStoreProcedure(string storedProcedure)
        {
            // Unlike the other methods, the connection is never disposed here; it belongs to the
            // returned command.
            SqlConnection sqlCn = new SqlConnection(connectionString);
            
            SqlCommand cmd = new SqlCommand();
            try
            {
                // state connection		
                if (sqlCn.State == ConnectionState.Open)
                    sqlCn.Close();
                // === Open ==== 	
                sqlCn.Open();
                // The command comes back on its open connection; the caller closes it.
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = storedProcedure;
                cmd.Connection = sqlCn;
            }
            catch (SqlException sqlEx)
            {
                System.Console.Write("Err msg:" + sqlEx.Message);
            }
            // If Open throws, the command still returns but with no CommandText, type or
            // Connection set, since those lines come after Open.
            return cmd;
        }
    }



    
}
