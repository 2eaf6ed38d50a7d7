using System;
using System.Configuration;
using System.Data.SqlClient;

namespace DataAccess.cysaVelTableAdapters
{
    public partial class ComponentsTableAdapter
    {
        public Data.cysaVel.ComponentsDataTable GetDataByMachineID(int machine_id)
        {
            Data.cysaVel.ComponentsDataTable dataTable = new Data.cysaVel.ComponentsDataTable();
            Fill(dataTable, "SELECT component_id, componentName, machine_id, category_id FROM Components WHERE (machine_id = @machine_id)", new SqlParameter("@machine_id", machine_id));
            return dataTable;
        }

        internal static void Fill(System.Data.DataTable dataTable, string query, SqlParameter parameter)
        {
            using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString))
            using (SqlCommand command = new SqlCommand(query, connection))
            {
                command.Parameters.Add(parameter);
                new SqlDataAdapter(command).Fill(dataTable);
            }
        }
    }

    public partial class OilReportsTableAdapter
    {
        public Data.cysaVel.OilReportsDataTable GetOilReportsByComponentID(int component_id)
        {
            Data.cysaVel.OilReportsDataTable dataTable = new Data.cysaVel.OilReportsDataTable();
            ComponentsTableAdapter.Fill(dataTable, "SELECT id, Component_id, sample_id, tested_date, receive_date, reportlink, status FROM OilReports WHERE (Component_id = @component_id) ORDER BY tested_date DESC", new SqlParameter("@component_id", component_id));
            return dataTable;
        }
    }
}
