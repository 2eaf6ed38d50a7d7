/*
 * Serves the report screens with read-only SQL Server queries. Every public method creates its own
 * CreateConnection, splices its arguments into SQL text and returns whatever CreateDataTable or
 * CreateDataSet produces, so the class keeps no state between calls. The column names line up so
 * that results can be chained: site rows from getSiteByCLientID carry site_id, which the machine
 * lookups read. Machine rows carrying machine_id, together with status rows from getSeverity
 * carrying status_id, feed the three component queries, which differ only in how the requested day
 * is matched against ComponentStatus.dateRecorded.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Models;
using Data;
using DataAccess;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data;

namespace Business
{
    public class ReportServices
    {
        /// <summary>
        /// Lists each distinct dateRecorded on which any component of the machine has a status
        /// record; GROUP BY removes duplicates, and with no ORDER BY the row order is left to the
        /// server.
        /// </summary>
        public DataTable getDateByMachine(int machine_id)
        {
            DataAccess.CreateConnection cn = new DataAccess.CreateConnection();
            string sqlstr = "SELECT ComponentStatus.dateRecorded FROM ComponentStatus , Components , Machines WHERE ComponentStatus.component_id = Components.component_id AND Components.machine_id = Machines.machine_id AND (Components.machine_id = " + machine_id + ") Group by ComponentStatus.dateRecorded;";
            
            System.Data.DataTable result = new System.Data.DataTable();
            // The empty DataTable made above is simply replaced by the one CreateDataTable
            // returns; every method here follows this pattern.
            result = cn.CreateDataTable(sqlstr);
            return result;
        }

        public DataTable getSeverity()
        {
            DataAccess.CreateConnection cn = new DataAccess.CreateConnection();
            // Returns the whole Status table; its status_id column is what the component queries
            // read from their Status argument.
            string sqlstr = "select statusName,status_id,statusDescription from Status;";

            System.Data.DataTable result = new System.Data.DataTable();
            result = cn.CreateDataTable(sqlstr);
            return result;
        }

        public DataTable getChildrenClientByClientID(int client_id)
        {
            DataAccess.CreateConnection cn = new DataAccess.CreateConnection();
            // Matches direct children only: a grandchild's parent_client_id points at the child,
            // so the grandchild is not returned.
            string sqlstr = "select client_id,clientName from clients where parent_client_id =" + client_id + ";";

            System.Data.DataTable result = new System.Data.DataTable();
            result = cn.CreateDataTable(sqlstr);
            return result;
        }
        public DataTable getLatestDateByClientID(int client_id)
        {
            DataAccess.CreateConnection cn = new DataAccess.CreateConnection();
            // Returns one row whose column Expr1 holds licenced_start in SQL Server style 3,
            // dd/mm/yy with a two-digit year, or no rows for an unknown client.
            string sqlstr = " SELECT        CONVERT(varchar(10), licenced_start, 3) AS Expr1  FROM            Clients  WHERE        (Clients.client_id = " + client_id + ")";
            System.Data.DataTable result = new System.Data.DataTable();
            
            result = cn.CreateDataTable(sqlstr);
            return result;
        }
        public DataTable getSiteByCLientID(int client_id)
        {
            DataAccess.CreateConnection cn = new DataAccess.CreateConnection();
            string sqlstr = "select siteName,site_id from Sites where status = 'Activated' and client_id = "+client_id+";";
            System.Data.DataTable result = new System.Data.DataTable();
            result = cn.CreateDataTable(sqlstr);
            return result;
        }

        public string getMachineNamebyID(int machine_id)
        {
            DataAccess.CreateConnection cn = new DataAccess.CreateConnection();
            string sqlstr = "select machineName from machines where machine_id="+machine_id;
            System.Data.DataTable result = new System.Data.DataTable();
            result = cn.CreateDataTable(sqlstr);
            string resultstr = "";
            // If several rows come back, the last one wins; no match leaves the empty string.
            foreach (DataRow dr in result.Rows)
            {
                resultstr = dr["machineName"].ToString();
            }
            return resultstr;
        }
        /// <summary>
        ///Get machines of the selected sites
        ///user select one or multiple sites (which showed in getSiteByCLientID(int client_id))
        ///this method will return all the machines (as datatable) for each selected sites
        /// </summary>
        public DataSet getMachinesBySites(DataTable sites)
        {
            // One connection object is reused for every per-site query in the loop.
            DataAccess.CreateConnection cn = new DataAccess.CreateConnection();
            DataSet allResult = new DataSet();
             // An empty sites table yields a DataSet with no tables; otherwise tables are added in
             // the same order as the site rows, so Tables[i] belongs to sites.Rows[i].
             foreach (DataRow site in sites.Rows)
            {
                //get a datatable of machine of one site
                string site_id = site["site_id"].ToString();
                // Only activated machines are listed, sorted by machine type name within each
                // site.
                string sqlstr = "select m.machine_id, m.machineName,t.MachineType_name from Machines m, MachineType t where (m.site_id = " + site_id +") and (m.status='Activated') and (m.machineType_id =t.machineType_id) order by t.MachineType_name;";
                DataTable result = new DataTable();
                result = cn.CreateDataTable(sqlstr);
                //all machines of different sites are saved as different tables in DataSet
                allResult.Tables.Add(result);
            }

            return allResult;
        }

        /// <summary>
        /// Getting components that have fault condition by the selected machines, status and date 
        /// </summary>
        public DataTable getComponentsByMachinesAndStatusByDate(DataTable machines, DataTable Status, string date)
        {
            DataAccess.CreateConnection cn = new DataAccess.CreateConnection();
            System.Data.DataTable result = new System.Data.DataTable();
            // Quotes are doubled for the literal. The text must match SQL Server style 3 output
            // exactly, dd/mm/yy with a two-digit year, because dateRecorded is converted to that
            // text before the comparison.
            date = (date ?? string.Empty).Replace("'", "''");
            string sqlstr = "";
            string machinestr = "";
            string statusstr = "";
            bool firstone = true;
            // Builds the IN list from machine_id values; for example, ids 4 and 9 become "(4,9)".
            foreach(DataRow m in machines.Rows){
                string mid = m["machine_id"].ToString();
                if (firstone)
                {
                    machinestr = machinestr + "(" + mid;
                    firstone = false;
                }
                 
                else
                    machinestr = machinestr + "," + mid;
            }
            // With no rows the list becomes "(NULL)", which keeps the SQL valid but matches
            // nothing, so the query returns no rows.
            machinestr += firstone ? "(NULL)" : ")";
            firstone = true;
             // Builds the same kind of list from the status_id values in the Status rows.
             foreach(DataRow s in Status.Rows){
                 string sid = s["status_id"].ToString();
                if (firstone)
                {
                    statusstr = statusstr + "(" + sid;
                    firstone = false;
                }
                else
                {
                    statusstr = statusstr + "," + sid;
                }
                
            }
             statusstr += firstone ? "(NULL)" : ")";
            // The derived table ci picks distinct components recorded on the given day, on a
            // listed machine, whose status record has recommendID_1, recommendID_2 or
            // recommendID_3 pointing at a recommendation with a listed status. The outer query
            // joins those components back to their status records for the same day. It returns the
            // fault name and status of the recommendation in each of the three slots, so one
            // component can give up to three rows per matching record.
            sqlstr = "SELECT  ci.component_id, f.faultName, ci.componentName, ci.comments, FaultRecommendation.status_id,ci.machine_id  FROM    FaultsCondition AS f INNER JOIN FaultRecommendation ON f.fault_id = FaultRecommendation.fault_id CROSS JOIN \t(SELECT DISTINCT c.component_id, c.componentName, c.machine_id, s.comments  \t FROM            FaultRecommendation AS r CROSS JOIN   \t\t         Components AS c INNER JOIN        \t\t\t ComponentStatus AS s ON c.component_id = s.component_id   \t WHERE        ((convert(varchar(10),s.dateRecorded,3) = '"+date
                +"') \t\t\tAND (c.machine_id IN "+machinestr 
                +") \t\t\tAND (r.status_id IN "+statusstr
                +") \t\t\tAND (s.recommendID_1 = r.recommend_id)) \t\tOR  ((convert(varchar(10),s.dateRecorded,3) =  '"+date
                +"') \t\t\tAND (c.machine_id IN "+machinestr
                +")\t\t\tAND (r.status_id IN " +statusstr
                + ") \t\t\tAND (s.recommendID_2 = r.recommend_id) ) \t\tOR ( (convert(varchar(10),s.dateRecorded,3) =  '"+date
                +"') \t\t\tAND (c.machine_id IN "+machinestr
                +")\t\t\tAND (r.status_id IN " +statusstr
                + ")\t\t\tAND (s.recommendID_3 = r.recommend_id))) AS ci \tINNER JOIN ComponentStatus ON ci.component_id = ComponentStatus.component_id  WHERE        ((convert(varchar(10),ComponentStatus.dateRecorded,3) =  '"+ date
                + "')\t\tAND (ComponentStatus.recommendID_1 = FaultRecommendation.recommend_id) ) \tOR ( (convert(varchar(10),ComponentStatus.dateRecorded,3) =  '"+date
                +"')\t\tAND (ComponentStatus.recommendID_2 = FaultRecommendation.recommend_id) ) \tOR ((convert(varchar(10),ComponentStatus.dateRecorded,3) =  '" +date
                +"') \t\tAND (ComponentStatus.recommendID_3 = FaultRecommendation.recommend_id))";

            // Nothing here catches exceptions, so a SQL error surfaces however CreateDataTable
            // reports it.
            result = cn.CreateDataTable(sqlstr);
            return result;
        }


        /// <summary>
        /// Same query as the string overload above, but the day is compared as style 103 text, so
        /// date must be dd/mm/yyyy with a four-digit year.
        /// </summary>
        public DataTable getComponentsByMachinesAndStatusByDateyear(DataTable machines, DataTable Status, string date)
        {
            DataAccess.CreateConnection cn = new DataAccess.CreateConnection();
            System.Data.DataTable result = new System.Data.DataTable();
            date = (date ?? string.Empty).Replace("'", "''");
            string sqlstr = "";
            string machinestr = "";
            string statusstr = "";
            bool firstone = true;
            foreach (DataRow m in machines.Rows)
            {
                string mid = m["machine_id"].ToString();
                if (firstone)
                {
                    machinestr = machinestr + "(" + mid;
                    firstone = false;
                }

                else
                    machinestr = machinestr + "," + mid;
            }
            // An empty machines table again gives "(NULL)" and therefore no rows.
            machinestr += firstone ? "(NULL)" : ")";
            firstone = true;
            foreach (DataRow s in Status.Rows)
            {
                string sid = s["status_id"].ToString();
                if (firstone)
                {
                    statusstr = statusstr + "(" + sid;
                    firstone = false;
                }
                else
                {
                    statusstr = statusstr + "," + sid;
                }

            }
            statusstr += firstone ? "(NULL)" : ")";
            sqlstr = "SELECT  ci.component_id, f.faultName, ci.componentName, ci.comments, FaultRecommendation.status_id,ci.machine_id  FROM    FaultsCondition AS f INNER JOIN FaultRecommendation ON f.fault_id = FaultRecommendation.fault_id CROSS JOIN \t(SELECT DISTINCT c.component_id, c.componentName, c.machine_id, s.comments  \t FROM            FaultRecommendation AS r CROSS JOIN   \t\t         Components AS c INNER JOIN        \t\t\t ComponentStatus AS s ON c.component_id = s.component_id   \t WHERE        ((convert(varchar(10),s.dateRecorded,103) = '" + date
                + "') \t\t\tAND (c.machine_id IN " + machinestr
                + ") \t\t\tAND (r.status_id IN " + statusstr
                + ") \t\t\tAND (s.recommendID_1 = r.recommend_id)) \t\tOR  ((convert(varchar(10),s.dateRecorded,103) =  '" + date
                + "') \t\t\tAND (c.machine_id IN " + machinestr
                + ")\t\t\tAND (r.status_id IN " + statusstr
                + ") \t\t\tAND (s.recommendID_2 = r.recommend_id) ) \t\tOR ( (convert(varchar(10),s.dateRecorded,103) =  '" + date
                + "') \t\t\tAND (c.machine_id IN " + machinestr
                + ")\t\t\tAND (r.status_id IN " + statusstr
                + ")\t\t\tAND (s.recommendID_3 = r.recommend_id))) AS ci \tINNER JOIN ComponentStatus ON ci.component_id = ComponentStatus.component_id  WHERE        ((convert(varchar(10),ComponentStatus.dateRecorded,103) =  '" + date
                + "')\t\tAND (ComponentStatus.recommendID_1 = FaultRecommendation.recommend_id) ) \tOR ( (convert(varchar(10),ComponentStatus.dateRecorded,103) =  '" + date
                + "')\t\tAND (ComponentStatus.recommendID_2 = FaultRecommendation.recommend_id) ) \tOR ((convert(varchar(10),ComponentStatus.dateRecorded,103) =  '" + date
                + "') \t\tAND (ComponentStatus.recommendID_3 = FaultRecommendation.recommend_id))";

            result = cn.CreateDataTable(sqlstr);
            return result;
        }

        /// <summary>
        /// Overload resolution picks this version when a DateTime is passed. Both the stored value
        /// and the argument are converted to the date type, so the match is by calendar day and
        /// ignores any time of day.
        /// </summary>
        public DataTable getComponentsByMachinesAndStatusByDate(DataTable machines, DataTable Status, DateTime date)
        {
            DataAccess.CreateConnection cn = new DataAccess.CreateConnection();
            System.Data.DataTable result = new System.Data.DataTable();
            // InvariantCulture keeps '/' as the separator, because in a custom format '/'
            // otherwise takes the current culture's date separator; style 103 below parses exactly
            // this dd/mm/yyyy form.
            string dateText = date.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            string sqlstr = "";
            string machinestr = "";
            string statusstr = "";
            bool firstone = true;
			
            foreach(DataRow m in machines.Rows){
                string mid = m["machine_id"].ToString();
                if (firstone)
                {
                    machinestr = machinestr + "(" + mid;
                    firstone = false;
                }
                 
                else
                    machinestr = machinestr + "," + mid;
            }
			
            // An empty machines or Status table gives "(NULL)", so no rows come back.
            machinestr += firstone ? "(NULL)" : ")";
            firstone = true;
             foreach(DataRow s in Status.Rows){
                 string sid = s["status_id"].ToString();
                if (firstone)
                {
                    statusstr = statusstr + "(" + sid;
                    firstone = false;
                }
                else
                {
                    statusstr = statusstr + "," + sid;
                }
                
            }
            
             statusstr += firstone ? "(NULL)" : ")";
			
            // Same structure as the string overloads; only the date comparison differs, matching
            // on the date type instead of formatted text.
            sqlstr = "SELECT  ci.component_id, f.faultName, ci.componentName, ci.comments, FaultRecommendation.status_id,ci.machine_id  FROM    FaultsCondition AS f INNER JOIN FaultRecommendation ON f.fault_id = FaultRecommendation.fault_id CROSS JOIN \t(SELECT DISTINCT c.component_id, c.componentName, c.machine_id, s.comments  \t FROM            FaultRecommendation AS r CROSS JOIN   \t\t         Components AS c INNER JOIN        \t\t\t ComponentStatus AS s ON c.component_id = s.component_id   \t WHERE        ((convert(date,s.dateRecorded,103) = CONVERT(date,'" + dateText
                + "', 103))\t\t\tAND (c.machine_id IN " + machinestr
                + ") \t\t\tAND (r.status_id IN " + statusstr
                + ") \t\t\tAND (s.recommendID_1 = r.recommend_id)) \t\tOR  ((convert(date,s.dateRecorded,103) = CONVERT(date, '" + dateText
                + "', 103)) \t\t\tAND (c.machine_id IN " + machinestr
                + ")\t\t\tAND (r.status_id IN " + statusstr
                + ") \t\t\tAND (s.recommendID_2 = r.recommend_id) ) \t\tOR ( (convert(date,s.dateRecorded,103) = CONVERT(date, '" + dateText
                + "', 103)) \t\t\tAND (c.machine_id IN " + machinestr
                + ")\t\t\tAND (r.status_id IN " + statusstr
                + ")\t\t\tAND (s.recommendID_3 = r.recommend_id))) AS ci \tINNER JOIN ComponentStatus ON ci.component_id = ComponentStatus.component_id  WHERE        ((convert(date,ComponentStatus.dateRecorded,103) = CONVERT(date, '" + dateText
                + "', 103))\t\tAND (ComponentStatus.recommendID_1 = FaultRecommendation.recommend_id) ) \tOR ( (convert(date,ComponentStatus.dateRecorded,103) = CONVERT(date, '" + dateText
                + "', 103))\t\tAND (ComponentStatus.recommendID_2 = FaultRecommendation.recommend_id) ) \tOR ((convert(date,ComponentStatus.dateRecorded,103) = CONVERT(date, '" + dateText
                + "', 103)) \t\tAND (ComponentStatus.recommendID_3 = FaultRecommendation.recommend_id))";
				
            

            result = cn.CreateDataTable(sqlstr);
			
            return result;
        }

        /// <summary>
        //Alternated way of getting all machines of different sites (which is chosen)
        /// </summary>
        public DataSet getMachinesBySites1(DataTable sites)
        {
            // Builds the same per-site statements as getMachinesBySites, but collects them first
            // and hands the whole list to one CreateDataSet call; the list order follows the site
            // rows.
            DataSet allResult = new DataSet();
            DataAccess.CreateConnection cn;
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            
             foreach (DataRow site in sites.Rows)
            {
                //get a datatable of machine of one site
                string site_id = site["site_id"].ToString();
                string sqlstr = "select m.machine_id, m.machineName,t.MachineType_name from Machines m, MachineType t where (m.site_id = " + site_id +") and (m.status='Activated') and (m.machineType_id =t.machineType_id) order by t.MachineType_name;";
                list.Add(sqlstr);
                
            }
             
             cn = new CreateConnection();
             
             allResult = cn.CreateDataSet(list);
             
            return allResult;
        }

        public DataTable getMachineOfSites(DataTable sites)
        {
            DataAccess.CreateConnection cn = new DataAccess.CreateConnection();
            
            DataTable result = new DataTable();
            string sqlstr = "";
            // Returns every activated machine of all the given sites in one table; site_id and
            // machineType_id are included so the caller can group the rows by site or by type.
            sqlstr = "select m.machine_id, m.machineName,t.MachineType_name, m.site_id,t.machineType_id from Machines m, MachineType t where (m.status='Activated') and (m.machineType_id =t.machineType_id) and (";
            int i = 0;
            foreach (DataRow site in sites.Rows)
            {
                string site_id = site["site_id"].ToString();
                // Conditions are joined with OR; for example, sites 2 and 5 give "( (m.site_id =
                // 2) or  (m.site_id = 5))".
                if (i!=0){
                    sqlstr+=" or ";
                    
                }
                sqlstr = sqlstr + " (m.site_id = " + site_id + ")";
                i++;
            }
           
            // With no sites the parentheses would be empty and the SQL invalid; "1=0" keeps it
            // valid and returns no rows.
            if (i == 0)
                sqlstr += " 1=0";
            sqlstr += ") ;";
            
            result = cn.CreateDataTable(sqlstr);
            return result;
        }
        private DataTable getComponentsOfSite(DataRow[] machines)
        {
            System.Data.DataTable result = new System.Data.DataTable();

            return result;
        }



        public DataTable getClientsByParent(int parentID)
        {
            DataAccess.CreateConnection cn = new DataAccess.CreateConnection();
            System.Data.DataTable result = new System.Data.DataTable();
            string sqlstr = "";
            // Like getChildrenClientByClientID, this returns direct children only, with the two
            // columns in the opposite order.
            sqlstr = "select clientName, client_id from Clients where parent_client_id = " + parentID + " ;";
            result = cn.CreateDataTable(sqlstr);
            return result;

        }

        public DataTable getcomponentsByMachine(int machine_id)
        {
            DataAccess.CreateConnection cn = new DataAccess.CreateConnection();
            DataTable result = new DataTable();
            // No activation filter is applied here, unlike the site and machine lookups.
            string sqlstr = "select componentName, component_id from components where machine_id = "+ machine_id+" ;";
            result = cn.CreateDataTable(sqlstr);
            return result;
        }

        public DataTable getDateByMachineID(int machine_id)
        {
            DataAccess.CreateConnection cn = new DataAccess.CreateConnection();
            DataTable result = new DataTable();
            // Unlike getDateByMachine, results are sorted newest first and the full dateRecorded
            // values are kept, so two records on the same day at different times stay separate
            // rows.
            string sqlstr = "select distinct dateRecorded from ComponentStatus, components where componentstatus.component_id=components.component_id and components.machine_id=" + machine_id + " order by dateRecorded DESC ";
            result = cn.CreateDataTable(sqlstr);
            return result;
        }

    }
}
