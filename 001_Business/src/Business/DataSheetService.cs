/*
 * Reads and rewrites component technical data and category attribute templates by building SQL
 * text and running it through CreateConnection. Every method creates its own CreateConnection, so
 * no connection state is shared between calls. Ids pass through SqlText.Number and text through
 * SqlText.Quote before concatenation, so a non-numeric id becomes NULL and matches no rows. The
 * two replace methods delete all rows for a key and then insert the rows from the given table, so
 * the table overwrites the stored data rather than merging with it.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using DataAccess;

namespace Business
{
    public class DataSheetService
    {
        CreateConnection cn = new CreateConnection();
        /// <summary>
        /// Sends one batch wrapped in begin transaction and commit, with one update per row. The
        /// update only changes (component, attribute) pairs that already exist and inserts nothing.
        /// For component_id 7, attribute Bore and value 5 mm the batch gains: update
        /// ComponentTechnicalData set value='5 mm' where Component_id=7 and attribute='Bore';. An
        /// empty table sends only the begin and the commit.
        /// </summary>
        public void updateDataByID(DataTable components)
        {
            CreateConnection cn = new CreateConnection();
            String cmd = "begin transaction;";
            foreach (DataRow dr in components.Rows)
            {
                String component_id = SqlText.Number(dr["component_id"].ToString());
                String Attributes = SqlText.Quote(dr["Attributes"].ToString());
                String Values = SqlText.Quote(dr["Values"].ToString());

                cmd = cmd + "update ComponentTechnicalData set value='" + Values + "' where Component_id=" + component_id + " and attribute='" + Attributes + "';";
            }

            cmd = cmd + " commit;";
            cn.RunCommand(cmd);
        }


        /// <summary>
        /// Returns Component_id, Attribute and Value for every id in the table's component_id
        /// column, gathered into one IN list, so ids 3 and 5 give (3,5).
        /// </summary>
        public DataTable getDataByComponentID(DataTable componentID)
        {

            CreateConnection cn = new CreateConnection();
            DataTable dt = new DataTable();
            string component_ids = "(";
            bool first = true;
            string t = "";
            foreach (DataRow dr in componentID.Rows)
            {
                t = SqlText.Number(dr["component_id"].ToString());
                if (first)
                {
                    component_ids = component_ids + t;
                    first = false;
                }
                else
                    component_ids = component_ids + "," + t;
            }
            // With no rows the list closes as (NULL), which keeps the SQL valid and returns an
            // empty table.
            component_ids = component_ids + (first ? "NULL)" : ")");

            string cmd = "";

            cmd = "SELECT  Component_id, Attribute, Value FROM            ComponentTechnicalData WHERE        (Component_id IN " + component_ids + ");";
            dt = cn.CreateDataTable(cmd);
            return dt;




        }
        /// <summary>
        /// Returns the attribute/value pairs of one component, ordered by componenttech_id.
        /// </summary>
        public DataTable getDataByComponentID(string component_id)
        {
            CreateConnection cn = new CreateConnection();
            DataTable dt = new DataTable();
            string cmd = "SELECT  Attribute, Value FROM            ComponentTechnicalData WHERE        (Component_id = " + SqlText.Number(component_id) + ") order by componenttech_id;";
            dt = cn.CreateDataTable(cmd);
            return dt;
        }

        /// <summary>
        /// Returns the component's category_id as text, or "0" when no row matches; if several rows
        /// came back, the last one would win.
        /// </summary>
        public string getComponentType(string componnent_id)
        {
            CreateConnection cn = new CreateConnection();
            String t = "0";
            DataTable dt = new DataTable();
            string cmd = "select category_id from components where component_id=" + SqlText.Number(componnent_id) + ";";
            dt = cn.CreateDataTable(cmd);
            foreach (DataRow dr in dt.Rows)
            {
                t = dr["category_id"].ToString();
            }
            return t;
        }

        /// <summary>
        /// Lists the attribute names in a category's template; a non-numeric type becomes NULL and
        /// yields an empty table.
        /// </summary>
        public DataTable getDataByTypeID(string type)
        {
            CreateConnection cn = new CreateConnection();
            DataTable dt = new DataTable();
            string cmd = " select attribute from categoryData where category_id=" + SqlText.Number(type) + ";";
            dt = cn.CreateDataTable(cmd);
            return dt;
        }

        public DataTable getCategory()
        {
            CreateConnection cn = new CreateConnection();
            DataTable dt = new DataTable();
            string cmd = "select category_id, category_Name from Category;";
            dt = cn.CreateDataTable(cmd);
            return dt;
        }

        /// <summary>
        /// Runs the same query as getDataByTypeID but takes an int, so the id is concatenated
        /// without SqlText.Number.
        /// </summary>
        public DataTable getCategoryTemplateByID(int category_id)
        {
            CreateConnection cn = new CreateConnection();
            DataTable dt = new DataTable();
            string cmd = "select attribute from categoryData where category_id="+category_id+";";
            dt = cn.CreateDataTable(cmd);
            return dt;
        }

        /// <summary>
        /// Replaces a component's technical data: first all existing rows for the id are deleted,
        /// then one insert per table row runs as a second batch.
        /// </summary>
        public void updateComponentTechnicalData(DataTable dt,string component_id)
        {
            CreateConnection cn = new CreateConnection();
            component_id = SqlText.Number(component_id);
           string cmd = "DELETE componentTechnicalData where component_id="+component_id+";";
           string cmd2 = "";
            foreach (DataRow dr in dt.Rows)
            {
                string attribute=SqlText.Quote(dr["Attribute"].ToString());
                string value=SqlText.Quote(dr["Value"].ToString());

                cmd2 = cmd2 + "insert into componentTechnicalData(attribute,value,component_id) values('" + attribute + "','" + value + "'," + component_id + ");";
            }

            // The delete must run before the inserts; in the other order it would remove the new
            // rows along with the old ones.
            cn.RunCommand(cmd);
            // An empty table leaves cmd2 empty, so the call only clears the component's data.
            if (cmd2 != "")
                cn.RunCommand(cmd2);
           
        }


        /// <summary>
        /// Uses the same delete-then-insert replacement for a category's attribute template; an
        /// empty table clears the template.
        /// </summary>
        public void updateCategoryData(DataTable dt, string category_id)
        {
            CreateConnection cn = new CreateConnection();
            category_id = SqlText.Number(category_id);
            string cmd = "DELETE CategoryData where category_id=" + category_id + ";";
            string cmd2 = "";
            foreach (DataRow dr in dt.Rows)
            {
                string attribute = SqlText.Quote(dr["Attribute"].ToString());
               
                cmd2 = cmd2 + "insert into CategoryData(attribute,category_id) values('" + attribute + "'," + category_id + ");";
            }

            cn.RunCommand(cmd);
            if (cmd2 != "")
                cn.RunCommand(cmd2);

        }

    }
}
