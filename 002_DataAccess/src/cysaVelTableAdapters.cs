/*
 * Fills the typed Components and OilReports tables by running a parameterised SELECT through
 * CreateConnection and merging the rows into a fresh table. OilReportsTableAdapter reuses
 * ComponentsTableAdapter.Fill, so both take one path to the database.
 */
using System;
using System.Data.SqlClient;

namespace DataAccess.cysaVelTableAdapters
{
    public partial class ComponentsTableAdapter
    {
        public Data.cysaVel.ComponentsDataTable GetDataByMachineID(int machine_id)
        {
            Data.cysaVel.ComponentsDataTable dataTable = new Data.cysaVel.ComponentsDataTable();
            // The selected column names match the ComponentsDataTable columns, so Merge puts each
            // value into its typed column.
            Fill(dataTable, "SELECT component_id, componentName, machine_id, category_id FROM Components WHERE (machine_id = @machine_id)", new SqlParameter("@machine_id", machine_id));
            return dataTable;
        }

        // the rows come through CreateConnection, which reads the same ConnectionString setting.
        internal static void Fill(System.Data.DataTable dataTable, string query, SqlParameter parameter)
        {
            // The fresh table has no primary key, so Merge appends every incoming row rather than
            // matching it to an existing one.
            dataTable.Merge(new CreateConnection().CreateDataTable(query, parameter));
        }
    }

    public partial class OilReportsTableAdapter
    {
        public Data.cysaVel.OilReportsDataTable GetOilReportsByComponentID(int component_id)
        {
            Data.cysaVel.OilReportsDataTable dataTable = new Data.cysaVel.OilReportsDataTable();
            // DESC puts the newest tested_date first.
            ComponentsTableAdapter.Fill(dataTable, "SELECT id, Component_id, sample_id, tested_date, receive_date, reportlink, status FROM OilReports WHERE (Component_id = @component_id) ORDER BY tested_date DESC", new SqlParameter("@component_id", component_id));
            return dataTable;
        }
    }
}
