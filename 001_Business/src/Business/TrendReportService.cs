/*
 * Reads and writes the MachineMatrix table, which stores a matrix number per machine and date, by
 * building T-SQL text and passing it to CreateConnection. Dates travel as dd/mm/yy strings: reads
 * format them with style 3, and the edit methods take DataTables whose "x" column holds such a
 * date and whose "y" column holds the matrix number. Writes widen the year and convert with style
 * 103. Several statements are concatenated and sent in one RunCommand call.
 */
using DataAccess;
using Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace Business
{
    public class TrendReportService
    {
        /// <summary>
        /// Doubles each single quote so the value stays inside one SQL string literal, e.g. O'Neil
        /// becomes O''Neil; null yields an empty literal.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Rows come back newest first, with the date as dd/mm/yy, the form the edit methods expect
        /// in "x".
        /// </summary>
        public DataTable getMachineMatrixByMachineID(int machine_id)
        {
            CreateConnection cc = new CreateConnection();
            DataTable results = new DataTable();

            string query = "select CONVERT(varchar(10), m.date_recorded, 3) AS date,machine_id, matrix_no from MachineMatrix m where (machine_id =" + machine_id + ") ORDER BY date_recorded DESC;";
            results = cc.CreateDataTable(query);
            return results;

        }
        /// <summary>
        /// date must be dd/mm/yyyy for style 103.
        /// </summary>
        public void addNewMatrix(int machine_id, string date, string matrixNo)
        {
            CreateConnection cc = new CreateConnection();

            string Query = "INSERT INTO MachineMatrix(date_recorded, machine_id, matrix_no)"
                          + "VALUES (CONVERT(date, '" + SqlText(date) + "', 103), " + machine_id + ", '" + SqlText(matrixNo) + "');";
            cc.RunCommand(Query);
        }
        /// <summary>
        /// Removes every old date for the machine, then inserts the new rows, as two separate
        /// commands.
        /// </summary>
        public void updateMatrixInDateperiod(DataTable oldList, DataTable newList, int machine_id)
        {

            CreateConnection cc = new CreateConnection();
            string deleteQuery = "";
            string Query = "";
            foreach (DataRow oldrow in oldList.Rows)
            {
                deleteQuery = deleteQuery
                    + "DELETE MachineMatrix where machine_id=" + machine_id + " and convert(varchar(10),date_recorded,3) = '" + SqlText(oldrow["x"].ToString()) + "' ;";

            }
            cc.RunCommand(deleteQuery);

            foreach (DataRow newrow in newList.Rows)
            {
                string x = newrow["x"].ToString();
                string y = newrow["y"].ToString();
                // Turns dd/mm/yy into dd/mm/yyyy, e.g. "05/03/24" becomes "05/03/2024", so every
                // year lands in 2000–2099.
                string x1 = x.Insert(6, "20");

                Query = Query
                      + "INSERT INTO MachineMatrix(date_recorded, machine_id, matrix_no)"
                      + "VALUES (CONVERT(date, '" + SqlText(x1) + "', 103), " + machine_id + ", '" + SqlText(y) + "');";
            }
            if (Query != "")
                cc.RunCommand(Query);
        }
        /// <summary>
        /// Nothing runs when List has no rows.
        /// </summary>
        public void deleteMatrix(DataTable List, int machine_id)
        {

            CreateConnection cc = new CreateConnection();
            string deleteQuery = "";
            foreach (DataRow oldrow in List.Rows)
            {
                deleteQuery = deleteQuery
                    + "DELETE MachineMatrix where machine_id=" + machine_id + " and convert(varchar(10),date_recorded,3) = '" + SqlText(oldrow["x"].ToString()) + "' ;";
            }
            if (deleteQuery != "")
                cc.RunCommand(deleteQuery);
        }
        /// <summary>
        /// The UPDATE batch runs first and changes matrix_no where the date exists; the INSERT
        /// batch then adds only dates not yet stored.
        /// </summary>
        public void updateMatrix( DataTable newList, int machine_id)
        {
            CreateConnection cc = new CreateConnection();
            string Query = "";
            string Query1 = "";
            foreach (DataRow newrow in newList.Rows)
            {
                string x = newrow["x"].ToString();
                string y = newrow["y"].ToString();
                string x1 = x.Insert(6, "20");

                // The existence check compares the unwidened dd/mm/yy text against dates rendered
                // with style 3.
                Query1 = Query1
                      + "INSERT INTO MachineMatrix(date_recorded, machine_id, matrix_no)"
                      + "SELECT CONVERT(date, '" + SqlText(x1) + "', 103), " + machine_id + ", '" + SqlText(y) + "' WHERE NOT EXISTS (SELECT * FROM MachineMatrix where machine_id=" + machine_id + " and convert(varchar(10),date_recorded,3) = '" + SqlText(x) + "');";

                Query = Query
                   + "UPDATE MachineMatrix SET matrix_no ='" + SqlText(y) + "'  where machine_id=" + machine_id + " and convert(varchar(10),date_recorded,3) = '" + SqlText(x) + "' ;";

            }
            if (Query != "")
                cc.RunCommand(Query);
            if (Query1 != "")
                cc.RunCommand(Query1);
        }
    }
}
