/*
 * Queries oil report results for machines, sites and clients, and reduces a machine's reports to a
 * single status number. The list methods turn DataTables of ids into SQL IN lists, passing each id
 * through SqlText.Number. They filter reports by status names looked up from OilStatus ids,
 * because OilReports is compared by name. Each query method creates its own CreateConnection,
 * while GetOilStatusByMachineID uses typed table adapters and HelperClass.StatusToInt.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using DataAccess;
 
namespace Business
{
    public class OilReportService
    {
        /// <summary>
        /// Returns reports for the given machines and status ids that were tested on the given
        /// calendar day. Machine ids 4 and 9 build (4,9); an empty table builds (NULL) and matches
        /// nothing.
        /// </summary>
        public DataTable getComponentsByMachinesAndStatusByDate(DataTable machines, DataTable Status, DateTime date)
        {

            CreateConnection cn = new CreateConnection();
            DataTable dt = new DataTable();
            string cmd = "";
            string machineIds = "";
            string statusIds = "";
            bool first = true;
            foreach (DataRow dr in machines.Rows)
            {
                string machineid = SqlText.Number(dr["machine_id"].ToString());
                if (first)
                {
                    machineIds = machineIds + "(" + machineid;
                    first = false;
                }
                else
                    machineIds = machineIds + "," + machineid;
            }
            machineIds = machineIds + (first ? "(NULL)" : ")");

            first = true;
            foreach (DataRow dr in Status.Rows)
            {
                string status = SqlText.Number(dr["status_id"].ToString());
                if (first)
                {
                    statusIds = statusIds + "(" + status;
                    first = false;
                }
                else
                {
                    statusIds = statusIds + "," + status;
                }
            }
            statusIds = statusIds + (first ? "(NULL)" : ")");

            // Both sides are converted to date, so the time part of tested_date is ignored. The
            // parameter is written as dd/MM/yyyy with the invariant culture to match SQL Server
            // style 103.
            cmd = " SELECT        o.reportlink, o.status, c.componentName, c.component_id, m.site_id FROM       OilReports AS o INNER JOIN Components AS c ON o.Component_id = c.component_id INNER JOIN Machines AS m ON c.machine_id = m.machine_id WHERE     (m.machine_id IN " + machineIds + ") AND (o.status IN  (SELECT        statusName AS sn   FROM            OilStatus WHERE        (status_id IN  " + statusIds + "))) AND (convert(date,o.tested_date,103) = CONVERT(date, '" + date.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "', 103))";
            dt = cn.CreateDataTable(cmd);
            return dt;

        }

        public DataTable getSeverity()
        {
            CreateConnection cn = new CreateConnection();
            string cmd = "select statusName,status_id,statusDescription from OilStatus;";
            DataTable dt = new DataTable();
            dt = cn.CreateDataTable(cmd);
            return dt;
        }


        /// <summary>
        /// Works like the machine query but filters by site, adds machineName, and takes the date
        /// as a string.
        /// </summary>
        public DataTable getComponentsBySitesAndStatusByDate(DataTable sites, DataTable Status, string date)
        {

            CreateConnection cn = new CreateConnection();
            DataTable dt = new DataTable();
            string cmd = "";
            string siteIds = "";
            string statusIds = "";
            bool first = true;
            foreach (DataRow dr in sites.Rows)
            {
                string siteid = SqlText.Number(dr["site_id"].ToString());
                if (first)
                {
                    siteIds = siteIds + "(" + siteid;
                    first = false;
                }
                else
                    siteIds = siteIds + "," + siteid;
            }
            siteIds = siteIds + (first ? "(NULL)" : ")");

            first = true;
            foreach (DataRow dr in Status.Rows)
            {
                string status = SqlText.Number(dr["status_id"].ToString());
                if (first)
                {
                    statusIds = statusIds + "(" + status;
                    first = false;
                }
                else
                {
                    statusIds = statusIds + "," + status;
                }
            }
            statusIds = statusIds + (first ? "(NULL)" : ")");

            // tested_date is formatted with style 3 (dd/mm/yy) and compared as text. The date
            // argument must use exactly that form, with a two-digit year, or nothing matches.
            cmd = " SELECT        o.reportlink, o.status, c.componentName, c.component_id, m.site_id,m.machineName FROM       OilReports AS o INNER JOIN Components AS c ON o.Component_id = c.component_id INNER JOIN Machines AS m ON c.machine_id = m.machine_id WHERE     (m.site_id IN " + siteIds + ") AND (o.status IN  (SELECT        statusName AS sn   FROM            OilStatus WHERE        (status_id IN  " + statusIds + "))) AND (convert(varchar(10),o.tested_date,3) = '" + SqlText.Quote(date) + "')";
            dt = cn.CreateDataTable(cmd);
            return dt;

        }
        /// <summary>
        /// Returns every report for one component, in no stated order.
        /// </summary>
        public DataTable getOilReportByComponentId(string component_id)
        {
            string cmd = "select sample_id,tested_date,receive_date,reportlink, status from Oilreports where component_id=" + SqlText.Number(component_id) + ";";
            CreateConnection cn = new CreateConnection();
            DataTable dt = new DataTable();
            dt = cn.CreateDataTable(cmd);
            return dt;
        }

        /// <summary>
        /// Lists every status except the one named Normal.
        /// </summary>
        public DataTable getExceptionSeverity()
        {
            CreateConnection cn = new CreateConnection();
            string cmd = "select statusName,status_id,statusDescription from OilStatus where (statusName <> 'Normal');";
            DataTable dt = new DataTable();
            dt = cn.CreateDataTable(cmd);
            return dt;
        }

        /// <summary>
        /// Returns one row holding the newest tested_date across the client's sites, machines and
        /// components, formatted dd/mm/yy. It returns no rows when the client has no reports.
        /// </summary>
        public DataTable getLatestdate(int clientid)
        {
            CreateConnection cn = new CreateConnection();
            string cmd = "SELECT        CONVERT(varchar(10), tested_date, 3) AS Expr1 FROM            (SELECT        TOP (1) OilReports.tested_date     FROM            Clients INNER JOIN   Sites ON Clients.client_id = Sites.client_id INNER JOIN   Machines ON Sites.site_id = Machines.site_id INNER JOIN   Components ON Machines.machine_id = Components.machine_id INNER JOIN   OilReports ON Components.component_id = OilReports.Component_id    WHERE        (Clients.client_id = " + clientid + ")  ORDER BY OilReports.tested_date DESC) AS q1";
            DataTable dt = new DataTable();
            dt = cn.CreateDataTable(cmd);
            return dt;
        }

        /// <summary>
        /// Returns the highest status number among the machine's components, or 0 when no component
        /// has a report with a status.
        /// </summary>
        public int GetOilStatusByMachineID(int machineId ,  DataTable sortedResult)
        {
            DataAccess.cysaVelTableAdapters.ComponentsTableAdapter compAdapter = new DataAccess.cysaVelTableAdapters.ComponentsTableAdapter();
            Data.cysaVel.ComponentsDataTable compTable = compAdapter.GetDataByMachineID(machineId);
            DataAccess.cysaVelTableAdapters.OilReportsTableAdapter oilAdapter = new DataAccess.cysaVelTableAdapters.OilReportsTableAdapter();
            int highestStatus = 0;
            foreach (Data.cysaVel.ComponentsRow c in compTable)
            {
                // int.Parse throws if a component_id is not an integer.
                Data.cysaVel.OilReportsDataTable oilTable = oilAdapter.GetOilReportsByComponentID(int.Parse(c["component_id"].ToString()));
                if (oilTable.Rows.Count > 0)
                {
                    foreach (DataRow dr in oilTable.Rows)
                    {
                        if (dr["status"] != DBNull.Value)
                        {

                            // HelperClass.StatusToInt maps the status name to a number, and the
                            // larger number is kept.
                            int x = HelperClass.StatusToInt(dr["status"].ToString());
                            if (x > highestStatus)
                            {
                                highestStatus = x;
                            }
                        }
                        // The break ends the loop after the first row, so only the first report
                        // returned by GetOilReportsByComponentID counts. If that report's status
                        // is null, the component adds nothing.
                        break;
                    }
                }
            }
            return highestStatus;
        }
    }
}
