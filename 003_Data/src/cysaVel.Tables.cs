// The rest of the typed DataSet cysaVel: its tables and relations, and the rows that
// cysaVel2010DataSet.Designer.cs only names.
namespace Data {
    using System;
    
    
    public partial class cysaVel {
        
        /// <summary>
        /// Builds the whole schema up front: each of the 15 tables is created, stored in its
        /// property and added to Tables in one step, and the 7 relations come last because they
        /// take their columns from tables that must already be in place.
        /// </summary>
        public cysaVel() {
            // DataSetName is the name the DataSet uses as its root element when it is written to
            // or read from XML.
            this.DataSetName = "cysaVel";
            // Each assignment yields the new table, which Tables.Add then registers; a table can
            // belong to only one DataSet, and every cysaVel constructor makes its own instances.
            base.Tables.Add(this.ComponentStatus = new ComponentStatusDataTable());
            base.Tables.Add(this.StandardComments = new StandardCommentsDataTable());
            base.Tables.Add(this.ComponentForClient = new ComponentForClientDataTable());
            base.Tables.Add(this.SitesOnClients = new SitesOnClientsDataTable());
            base.Tables.Add(this.ComponentsOnMachines = new ComponentsOnMachinesDataTable());
            base.Tables.Add(this.ComponentStatusOnComponents = new ComponentStatusOnComponentsDataTable());
            base.Tables.Add(this.WorkOrdersOnMachines = new WorkOrdersOnMachinesDataTable());
            base.Tables.Add(this.Sites = new SitesDataTable());
            base.Tables.Add(this.Machines = new MachinesDataTable());
            base.Tables.Add(this.Users = new UsersDataTable());
            base.Tables.Add(this.TestInterVal = new TestInterValDataTable());
            base.Tables.Add(this.Clients = new ClientsDataTable());
            base.Tables.Add(this.MachinesOnSites = new MachinesOnSitesDataTable());
            base.Tables.Add(this.Components = new ComponentsDataTable());
            base.Tables.Add(this.OilReports = new OilReportsDataTable());
            // The final false means no constraints are created, so Clients.client_id need not be
            // unique and a Sites row may hold a client_id with no matching parent; the relation
            // only links rows for GetChildRows and GetParentRow.
            this.Relations.Add(new global::System.Data.DataRelation("FK_Sites_Clients", this.Clients.client_idColumn, this.Sites.client_idColumn, false));
            // Sites.client_id is the child column of two relations, one from Clients and one from
            // ComponentForClient; each is reached by its own name.
            this.Relations.Add(new global::System.Data.DataRelation("FK_Sites_Clients1", this.ComponentForClient.client_idColumn, this.Sites.client_idColumn, false));
            // Relation names must be unique within the DataSet, so adding another relation under
            // any of these names would throw.
            this.Relations.Add(new global::System.Data.DataRelation("FK_Users_Clients1", this.ComponentForClient.client_idColumn, this.Users.client_idColumn, false));
            this.Relations.Add(new global::System.Data.DataRelation("FK_TestInterVal_Clients1", this.ComponentForClient.client_idColumn, this.TestInterVal.client_idColumn, false));
            // The parent and child columns of every pair here are int, as DataRelation requires
            // matching column types.
            this.Relations.Add(new global::System.Data.DataRelation("FK_Machines_Sites", this.Sites.site_idColumn, this.Machines.site_idColumn, false));
            this.Relations.Add(new global::System.Data.DataRelation("FK_TestInterVal_Sites", this.Sites.site_idColumn, this.TestInterVal.site_idColumn, false));
            // Sites.site_id is the parent column of three relations, to Machines, TestInterVal and
            // MachinesOnSites.
            this.Relations.Add(new global::System.Data.DataRelation("FK_Machines_Sites1", this.Sites.site_idColumn, this.MachinesOnSites.site_idColumn, false));
        }
        
        /// <summary>
        /// Each table property is set only by the constructor, so it keeps pointing at the instance
        /// the constructor added to Tables.
        /// </summary>
        public ComponentStatusDataTable ComponentStatus { get; private set; }
        public StandardCommentsDataTable StandardComments { get; private set; }
        public ComponentForClientDataTable ComponentForClient { get; private set; }
        public SitesOnClientsDataTable SitesOnClients { get; private set; }
        public ComponentsOnMachinesDataTable ComponentsOnMachines { get; private set; }
        public ComponentStatusOnComponentsDataTable ComponentStatusOnComponents { get; private set; }
        public WorkOrdersOnMachinesDataTable WorkOrdersOnMachines { get; private set; }
        public SitesDataTable Sites { get; private set; }
        public MachinesDataTable Machines { get; private set; }
        public UsersDataTable Users { get; private set; }
        public TestInterValDataTable TestInterVal { get; private set; }
        public ClientsDataTable Clients { get; private set; }
        public MachinesOnSitesDataTable MachinesOnSites { get; private set; }
        public ComponentsDataTable Components { get; private set; }
        public OilReportsDataTable OilReports { get; private set; }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ComponentStatusDataTable : global::System.Data.TypedTableBase<ComponentStatusRow> {
            
            /// <summary>
            /// Creates the ComponentStatus table with two columns, dateEntered and comments;
            /// Columns.Add returns the new column, which is kept in the matching property so code
            /// can reach it without a lookup by name.
            /// </summary>
            public ComponentStatusDataTable() {
                // TableName is the key under which cysaVel's Tables collection finds this table,
                // for example Tables["ComponentStatus"].
                this.TableName = "ComponentStatus";
                // Columns allow DBNull by default, so a row may leave either value empty.
                this.dateEnteredColumn = this.Columns.Add("dateEntered", typeof(global::System.DateTime));
                this.commentsColumn = this.Columns.Add("comments", typeof(string));
            }
            
            /// <summary>
            /// The private setters keep these column references fixed to the ones the constructor
            /// created.
            /// </summary>
            public global::System.Data.DataColumn dateEnteredColumn { get; private set; }
            public global::System.Data.DataColumn commentsColumn { get; private set; }
            
            /// <summary>
            /// DataTable calls this whenever it makes a row, whether through NewRow, Rows.Add with
            /// values, Load or Merge, so rows created that way are ComponentStatusRow objects.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ComponentStatusRow(builder);
            }
            
            /// <summary>
            /// Must name the same class that NewRowFromBuilder builds; DataTable uses it as this
            /// table's row type.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(ComponentStatusRow);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class StandardCommentsDataTable : global::System.Data.TypedTableBase<StandardCommentsRow> {
            
            /// <summary>
            /// Creates StandardComments with comment_id, commentDescription and status_id; the two
            /// ids are int columns and the description is text.
            /// </summary>
            public StandardCommentsDataTable() {
                this.TableName = "StandardComments";
                this.comment_idColumn = this.Columns.Add("comment_id", typeof(int));
                this.commentDescriptionColumn = this.Columns.Add("commentDescription", typeof(string));
                this.status_idColumn = this.Columns.Add("status_id", typeof(int));
            }
            
            public global::System.Data.DataColumn comment_idColumn { get; private set; }
            public global::System.Data.DataColumn commentDescriptionColumn { get; private set; }
            public global::System.Data.DataColumn status_idColumn { get; private set; }
            
            /// <summary>
            /// Keeps StandardCommentsRow as the row class this table produces, in step with
            /// GetRowType below.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new StandardCommentsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(StandardCommentsRow);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ComponentForClientDataTable : global::System.Data.TypedTableBase<ComponentForClientRow> {
            
            /// <summary>
            /// Creates ComponentForClient with a single int client_id column, which is the parent
            /// column of three relations in the DataSet, to Sites, Users and TestInterVal.
            /// </summary>
            public ComponentForClientDataTable() {
                this.TableName = "ComponentForClient";
                this.client_idColumn = this.Columns.Add("client_id", typeof(int));
            }
            
            public global::System.Data.DataColumn client_idColumn { get; private set; }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ComponentForClientRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ComponentForClientRow);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SitesOnClientsDataTable : global::System.Data.TypedTableBase<SitesOnClientsRow> {
            
            /// <summary>
            /// Creates SitesOnClients, which holds the four Sites columns under the same names plus
            /// clientName, so a row that carries site and client columns together fits here without
            /// the Sites table; it takes part in none of the relations.
            /// </summary>
            public SitesOnClientsDataTable() {
                this.TableName = "SitesOnClients";
                this.site_idColumn = this.Columns.Add("site_id", typeof(int));
                this.siteNameColumn = this.Columns.Add("siteName", typeof(string));
                this.client_idColumn = this.Columns.Add("client_id", typeof(int));
                this.statusColumn = this.Columns.Add("status", typeof(string));
                this.clientNameColumn = this.Columns.Add("clientName", typeof(string));
            }
            
            public global::System.Data.DataColumn site_idColumn { get; private set; }
            public global::System.Data.DataColumn siteNameColumn { get; private set; }
            public global::System.Data.DataColumn client_idColumn { get; private set; }
            public global::System.Data.DataColumn statusColumn { get; private set; }
            public global::System.Data.DataColumn clientNameColumn { get; private set; }
            
            /// <summary>
            /// Returns SitesOnClientsRow, the row class that matches this table.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SitesOnClientsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(SitesOnClientsRow);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ComponentsOnMachinesDataTable : global::System.Data.TypedTableBase<ComponentsOnMachinesRow> {
            
            /// <summary>
            /// Creates ComponentsOnMachines: a component's id and name beside its machine's id and
            /// name and the site name, all flat in one row, with no relation to the other tables.
            /// </summary>
            public ComponentsOnMachinesDataTable() {
                this.TableName = "ComponentsOnMachines";
                // Column order sets the order of ItemArray and of the values Rows.Add(params
                // object[]) takes, so reordering these lines changes where positional values land.
                this.component_idColumn = this.Columns.Add("component_id", typeof(int));
                this.machine_idColumn = this.Columns.Add("machine_id", typeof(int));
                this.componentNameColumn = this.Columns.Add("componentName", typeof(string));
                this.machineNameColumn = this.Columns.Add("machineName", typeof(string));
                this.siteNameColumn = this.Columns.Add("siteName", typeof(string));
            }
            
            public global::System.Data.DataColumn component_idColumn { get; private set; }
            public global::System.Data.DataColumn machine_idColumn { get; private set; }
            public global::System.Data.DataColumn componentNameColumn { get; private set; }
            public global::System.Data.DataColumn machineNameColumn { get; private set; }
            public global::System.Data.DataColumn siteNameColumn { get; private set; }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ComponentsOnMachinesRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ComponentsOnMachinesRow);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ComponentStatusOnComponentsDataTable : global::System.Data.TypedTableBase<ComponentStatusOnComponentsRow> {
            
            /// <summary>
            /// Creates the widest table, nine columns: the component, status and standard-comment
            /// ids next to their names and description, plus free comments and two dates.
            /// </summary>
            public ComponentStatusOnComponentsDataTable() {
                this.TableName = "ComponentStatusOnComponents";
                this.component_idColumn = this.Columns.Add("component_id", typeof(int));
                this.status_idColumn = this.Columns.Add("status_id", typeof(int));
                this.commentsColumn = this.Columns.Add("comments", typeof(string));
                // dateRecorded and dateEntered are DateTime columns; a value must be a DateTime or
                // convertible to one, or setting it throws.
                this.dateRecordedColumn = this.Columns.Add("dateRecorded", typeof(global::System.DateTime));
                this.dateEnteredColumn = this.Columns.Add("dateEntered", typeof(global::System.DateTime));
                this.comment_idColumn = this.Columns.Add("comment_id", typeof(int));
                this.componentNameColumn = this.Columns.Add("componentName", typeof(string));
                this.statusNameColumn = this.Columns.Add("statusName", typeof(string));
                this.commentDescriptionColumn = this.Columns.Add("commentDescription", typeof(string));
            }
            
            public global::System.Data.DataColumn component_idColumn { get; private set; }
            public global::System.Data.DataColumn status_idColumn { get; private set; }
            public global::System.Data.DataColumn commentsColumn { get; private set; }
            public global::System.Data.DataColumn dateRecordedColumn { get; private set; }
            public global::System.Data.DataColumn dateEnteredColumn { get; private set; }
            public global::System.Data.DataColumn comment_idColumn { get; private set; }
            public global::System.Data.DataColumn componentNameColumn { get; private set; }
            public global::System.Data.DataColumn statusNameColumn { get; private set; }
            public global::System.Data.DataColumn commentDescriptionColumn { get; private set; }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ComponentStatusOnComponentsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ComponentStatusOnComponentsRow);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class WorkOrdersOnMachinesDataTable : global::System.Data.TypedTableBase<WorkOrdersOnMachinesRow> {
            
            /// <summary>
            /// Creates WorkOrdersOnMachines with work order fields next to the machine's id and
            /// name.
            /// </summary>
            public WorkOrdersOnMachinesDataTable() {
                this.TableName = "WorkOrdersOnMachines";
                this.workorder_idColumn = this.Columns.Add("workorder_id", typeof(int));
                this.workorder_reference_noColumn = this.Columns.Add("workorder_reference_no", typeof(string));
                this.machine_idColumn = this.Columns.Add("machine_id", typeof(int));
                this.descriptionColumn = this.Columns.Add("description", typeof(string));
                this.actionColumn = this.Columns.Add("action", typeof(string));
                // date_submitted is typed string, unlike the DateTime columns elsewhere, so
                // sorting on it in a DataView orders by text, for example "10/1" before "9/1".
                this.date_submittedColumn = this.Columns.Add("date_submitted", typeof(string));
                this.machineNameColumn = this.Columns.Add("machineName", typeof(string));
            }
            
            public global::System.Data.DataColumn workorder_idColumn { get; private set; }
            public global::System.Data.DataColumn workorder_reference_noColumn { get; private set; }
            public global::System.Data.DataColumn machine_idColumn { get; private set; }
            public global::System.Data.DataColumn descriptionColumn { get; private set; }
            public global::System.Data.DataColumn actionColumn { get; private set; }
            public global::System.Data.DataColumn date_submittedColumn { get; private set; }
            public global::System.Data.DataColumn machineNameColumn { get; private set; }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new WorkOrdersOnMachinesRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(WorkOrdersOnMachinesRow);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SitesDataTable : global::System.Data.TypedTableBase<SitesRow> {
            
            /// <summary>
            /// Creates Sites, the table in the middle of the relations: its client_id points up to
            /// a client table and its site_id down to machine and interval tables, so GetChildRows
            /// on a Sites row with FK_Machines_Sites lists that site's Machines rows.
            /// </summary>
            public SitesDataTable() {
                this.TableName = "Sites";
                this.site_idColumn = this.Columns.Add("site_id", typeof(int));
                this.siteNameColumn = this.Columns.Add("siteName", typeof(string));
                this.client_idColumn = this.Columns.Add("client_id", typeof(int));
                this.statusColumn = this.Columns.Add("status", typeof(string));
            }
            
            public global::System.Data.DataColumn site_idColumn { get; private set; }
            public global::System.Data.DataColumn siteNameColumn { get; private set; }
            public global::System.Data.DataColumn client_idColumn { get; private set; }
            public global::System.Data.DataColumn statusColumn { get; private set; }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SitesRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(SitesRow);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class MachinesDataTable : global::System.Data.TypedTableBase<MachinesRow> {
            
            /// <summary>
            /// Creates Machines; site_id links each machine to its Sites row through
            /// FK_Machines_Sites, and photo is kept as a string, not as binary data.
            /// </summary>
            public MachinesDataTable() {
                this.TableName = "Machines";
                this.machine_idColumn = this.Columns.Add("machine_id", typeof(int));
                this.site_idColumn = this.Columns.Add("site_id", typeof(int));
                this.machineNameColumn = this.Columns.Add("machineName", typeof(string));
                this.statusColumn = this.Columns.Add("status", typeof(string));
                this.photoColumn = this.Columns.Add("photo", typeof(string));
                // machineType_id is used by none of the relations in this DataSet.
                this.machineType_idColumn = this.Columns.Add("machineType_id", typeof(int));
            }
            
            public global::System.Data.DataColumn machine_idColumn { get; private set; }
            public global::System.Data.DataColumn site_idColumn { get; private set; }
            public global::System.Data.DataColumn machineNameColumn { get; private set; }
            public global::System.Data.DataColumn statusColumn { get; private set; }
            public global::System.Data.DataColumn photoColumn { get; private set; }
            public global::System.Data.DataColumn machineType_idColumn { get; private set; }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MachinesRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(MachinesRow);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UsersDataTable : global::System.Data.TypedTableBase<UsersRow> {
            
            /// <summary>
            /// Creates Users with only client_id, enough for FK_Users_Clients1 to link each user
            /// row to a ComponentForClient row; no other user field is a column of this table.
            /// </summary>
            public UsersDataTable() {
                this.TableName = "Users";
                this.client_idColumn = this.Columns.Add("client_id", typeof(int));
            }
            
            public global::System.Data.DataColumn client_idColumn { get; private set; }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UsersRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(UsersRow);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TestInterValDataTable : global::System.Data.TypedTableBase<TestInterValRow> {
            
            /// <summary>
            /// Creates TestInterVal with two int columns, client_id and site_id, each the child
            /// column of its own relation, so a row can be reached from either a client or a site.
            /// </summary>
            public TestInterValDataTable() {
                this.TableName = "TestInterVal";
                this.client_idColumn = this.Columns.Add("client_id", typeof(int));
                this.site_idColumn = this.Columns.Add("site_id", typeof(int));
            }
            
            public global::System.Data.DataColumn client_idColumn { get; private set; }
            public global::System.Data.DataColumn site_idColumn { get; private set; }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TestInterValRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(TestInterValRow);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ClientsDataTable : global::System.Data.TypedTableBase<ClientsRow> {
            
            /// <summary>
            /// Creates Clients with only client_id, the parent column of FK_Sites_Clients; since no
            /// constraint is made, two rows may share an id, and GetParentRows on a matching site
            /// would then return both.
            /// </summary>
            public ClientsDataTable() {
                this.TableName = "Clients";
                this.client_idColumn = this.Columns.Add("client_id", typeof(int));
            }
            
            public global::System.Data.DataColumn client_idColumn { get; private set; }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ClientsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ClientsRow);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class MachinesOnSitesDataTable : global::System.Data.TypedTableBase<MachinesOnSitesRow> {
            
            /// <summary>
            /// Creates MachinesOnSites with only site_id, the child column of FK_Machines_Sites1.
            /// </summary>
            public MachinesOnSitesDataTable() {
                this.TableName = "MachinesOnSites";
                this.site_idColumn = this.Columns.Add("site_id", typeof(int));
            }
            
            public global::System.Data.DataColumn site_idColumn { get; private set; }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MachinesOnSitesRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(MachinesOnSitesRow);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ComponentsDataTable : global::System.Data.TypedTableBase<ComponentsRow> {
            
            /// <summary>
            /// Creates Components; its four column names must stay equal to the ones
            /// GetDataByMachineID selects, because under Merge's default a renamed column here
            /// would be joined by an extra column for the incoming name while this one stays empty.
            /// </summary>
            public ComponentsDataTable() {
                this.TableName = "Components";
                this.component_idColumn = this.Columns.Add("component_id", typeof(int));
                this.componentNameColumn = this.Columns.Add("componentName", typeof(string));
                this.machine_idColumn = this.Columns.Add("machine_id", typeof(int));
                this.category_idColumn = this.Columns.Add("category_id", typeof(int));
            }
            
            public global::System.Data.DataColumn component_idColumn { get; private set; }
            public global::System.Data.DataColumn componentNameColumn { get; private set; }
            public global::System.Data.DataColumn machine_idColumn { get; private set; }
            public global::System.Data.DataColumn category_idColumn { get; private set; }
            
            /// <summary>
            /// Rows merged in by ComponentsTableAdapter.Fill are built here as ComponentsRow
            /// objects.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ComponentsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ComponentsRow);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class OilReportsDataTable : global::System.Data.TypedTableBase<OilReportsRow> {
            
            /// <summary>
            /// Creates OilReports; GetOilReportsByComponentID fills it, and its seven column names
            /// match that query's select list.
            /// </summary>
            public OilReportsDataTable() {
                this.TableName = "OilReports";
                this.idColumn = this.Columns.Add("id", typeof(int));
                this.Component_idColumn = this.Columns.Add("Component_id", typeof(int));
                this.sample_idColumn = this.Columns.Add("sample_id", typeof(string));
                // A database NULL in either date arrives as DBNull, which these columns accept.
                this.tested_dateColumn = this.Columns.Add("tested_date", typeof(global::System.DateTime));
                this.receive_dateColumn = this.Columns.Add("receive_date", typeof(global::System.DateTime));
                this.reportlinkColumn = this.Columns.Add("reportlink", typeof(string));
                // status is stored as text; HelperClass.StatusToInt turns such a name into a rank
                // after dropping spaces and lowering case, so "Requires Attention" gives 3 and
                // unknown or null text gives 0.
                this.statusColumn = this.Columns.Add("status", typeof(string));
            }
            
            public global::System.Data.DataColumn idColumn { get; private set; }
            public global::System.Data.DataColumn Component_idColumn { get; private set; }
            public global::System.Data.DataColumn sample_idColumn { get; private set; }
            public global::System.Data.DataColumn tested_dateColumn { get; private set; }
            public global::System.Data.DataColumn receive_dateColumn { get; private set; }
            public global::System.Data.DataColumn reportlinkColumn { get; private set; }
            public global::System.Data.DataColumn statusColumn { get; private set; }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OilReportsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(OilReportsRow);
            }
        }
        
        public partial class ComponentStatusRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Holds the owning table already cast to its typed class.
            /// </summary>
            private ComponentStatusDataTable tableComponentStatus;
            
            /// <summary>
            /// Only a DataTable hands out a DataRowBuilder, through NewRowFromBuilder, so this
            /// constructor runs for rows of ComponentStatusDataTable and the cast below succeeds;
            /// if another table type built this row class, the cast would throw
            /// InvalidCastException.
            /// </summary>
            internal ComponentStatusRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableComponentStatus = ((ComponentStatusDataTable)(this.Table));
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UsersRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed reference to the Users table this row belongs to.
            /// </summary>
            private UsersDataTable tableUsers;
            
            /// <summary>
            /// Internal, and a DataRowBuilder comes only from a DataTable, so a UsersRow is
            /// obtained through its table, for example Users.NewRow() cast to UsersRow.
            /// </summary>
            internal UsersRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUsers = ((UsersDataTable)(this.Table));
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TestInterValRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The cast is done once here, not on each access.
            /// </summary>
            private TestInterValDataTable tableTestInterVal;
            
            internal TestInterValRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // base(rb) runs first and sets Table from the builder, so Table is already usable
                // at this point.
                this.tableTestInterVal = ((TestInterValDataTable)(this.Table));
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ClientsRow : global::System.Data.DataRow {
            
            private ClientsDataTable tableClients;
            
            /// <summary>
            /// Rows built while Merge or Load fills Clients also pass through this constructor.
            /// </summary>
            internal ClientsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableClients = ((ClientsDataTable)(this.Table));
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class MachinesOnSitesRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Holds the MachinesOnSitesDataTable, whose only column is site_id.
            /// </summary>
            private MachinesOnSitesDataTable tableMachinesOnSites;
            
            internal MachinesOnSitesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMachinesOnSites = ((MachinesOnSitesDataTable)(this.Table));
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ComponentsRow : global::System.Data.DataRow {
            
            private ComponentsDataTable tableComponents;
            
            internal ComponentsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast matches the table type NewRowFromBuilder in ComponentsDataTable creates
                // rows for.
                this.tableComponents = ((ComponentsDataTable)(this.Table));
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class OilReportsRow : global::System.Data.DataRow {
            
            private OilReportsDataTable tableOilReports;
            
            /// <summary>
            /// Rows returned by GetOilReportsByComponentID arrive as OilReportsRow objects built
            /// here, each holding its typed table.
            /// </summary>
            internal OilReportsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOilReports = ((OilReportsDataTable)(this.Table));
            }
        }
    }
}
