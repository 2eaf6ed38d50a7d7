namespace Data {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("cysaVel")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class cysaVel : global::System.Data.DataSet {
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ComponentStatusRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscommentsNull() {
                return this.IsNull(this.tableComponentStatus.commentsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcommentsNull() {
                this[this.tableComponentStatus.commentsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdateEnteredNull() {
                return this.IsNull(this.tableComponentStatus.dateEnteredColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdateEnteredNull() {
                this[this.tableComponentStatus.dateEnteredColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class StandardCommentsRow : global::System.Data.DataRow {
            
            private StandardCommentsDataTable tableStandardComments;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal StandardCommentsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableStandardComments = ((StandardCommentsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int comment_id {
                get {
                    return ((int)(this[this.tableStandardComments.comment_idColumn]));
                }
                set {
                    this[this.tableStandardComments.comment_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string commentDescription {
                get {
                    try {
                        return ((string)(this[this.tableStandardComments.commentDescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'commentDescription\' in table \'StandardComments\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStandardComments.commentDescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int status_id {
                get {
                    return ((int)(this[this.tableStandardComments.status_idColumn]));
                }
                set {
                    this[this.tableStandardComments.status_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscommentDescriptionNull() {
                return this.IsNull(this.tableStandardComments.commentDescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcommentDescriptionNull() {
                this[this.tableStandardComments.commentDescriptionColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ComponentForClientRow : global::System.Data.DataRow {
            
            private ComponentForClientDataTable tableComponentForClient;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComponentForClientRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableComponentForClient = ((ComponentForClientDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int client_id {
                get {
                    return ((int)(this[this.tableComponentForClient.client_idColumn]));
                }
                set {
                    this[this.tableComponentForClient.client_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsersRow[] GetUsersRows() {
                if ((this.Table.ChildRelations["FK_Users_Clients1"] == null)) {
                    return new UsersRow[0];
                }
                else {
                    return ((UsersRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Users_Clients1"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SitesRow[] GetSitesRows() {
                if ((this.Table.ChildRelations["FK_Sites_Clients1"] == null)) {
                    return new SitesRow[0];
                }
                else {
                    return ((SitesRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Sites_Clients1"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TestInterValRow[] GetTestInterValRows() {
                if ((this.Table.ChildRelations["FK_TestInterVal_Clients1"] == null)) {
                    return new TestInterValRow[0];
                }
                else {
                    return ((TestInterValRow[])(base.GetChildRows(this.Table.ChildRelations["FK_TestInterVal_Clients1"])));
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SitesOnClientsRow : global::System.Data.DataRow {
            
            private SitesOnClientsDataTable tableSitesOnClients;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SitesOnClientsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSitesOnClients = ((SitesOnClientsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int site_id {
                get {
                    return ((int)(this[this.tableSitesOnClients.site_idColumn]));
                }
                set {
                    this[this.tableSitesOnClients.site_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string siteName {
                get {
                    try {
                        return ((string)(this[this.tableSitesOnClients.siteNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'siteName\' in table \'SitesOnClients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSitesOnClients.siteNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int client_id {
                get {
                    return ((int)(this[this.tableSitesOnClients.client_idColumn]));
                }
                set {
                    this[this.tableSitesOnClients.client_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string status {
                get {
                    try {
                        return ((string)(this[this.tableSitesOnClients.statusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'status\' in table \'SitesOnClients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSitesOnClients.statusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string clientName {
                get {
                    try {
                        return ((string)(this[this.tableSitesOnClients.clientNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'clientName\' in table \'SitesOnClients\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSitesOnClients.clientNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IssiteNameNull() {
                return this.IsNull(this.tableSitesOnClients.siteNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetsiteNameNull() {
                this[this.tableSitesOnClients.siteNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsstatusNull() {
                return this.IsNull(this.tableSitesOnClients.statusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetstatusNull() {
                this[this.tableSitesOnClients.statusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsclientNameNull() {
                return this.IsNull(this.tableSitesOnClients.clientNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetclientNameNull() {
                this[this.tableSitesOnClients.clientNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ComponentsOnMachinesRow : global::System.Data.DataRow {
            
            private ComponentsOnMachinesDataTable tableComponentsOnMachines;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComponentsOnMachinesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableComponentsOnMachines = ((ComponentsOnMachinesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int component_id {
                get {
                    return ((int)(this[this.tableComponentsOnMachines.component_idColumn]));
                }
                set {
                    this[this.tableComponentsOnMachines.component_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int machine_id {
                get {
                    return ((int)(this[this.tableComponentsOnMachines.machine_idColumn]));
                }
                set {
                    this[this.tableComponentsOnMachines.machine_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string componentName {
                get {
                    try {
                        return ((string)(this[this.tableComponentsOnMachines.componentNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'componentName\' in table \'ComponentsOnMachines\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableComponentsOnMachines.componentNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string machineName {
                get {
                    try {
                        return ((string)(this[this.tableComponentsOnMachines.machineNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'machineName\' in table \'ComponentsOnMachines\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableComponentsOnMachines.machineNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string siteName {
                get {
                    try {
                        return ((string)(this[this.tableComponentsOnMachines.siteNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'siteName\' in table \'ComponentsOnMachines\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableComponentsOnMachines.siteNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscomponentNameNull() {
                return this.IsNull(this.tableComponentsOnMachines.componentNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcomponentNameNull() {
                this[this.tableComponentsOnMachines.componentNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsmachineNameNull() {
                return this.IsNull(this.tableComponentsOnMachines.machineNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetmachineNameNull() {
                this[this.tableComponentsOnMachines.machineNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IssiteNameNull() {
                return this.IsNull(this.tableComponentsOnMachines.siteNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetsiteNameNull() {
                this[this.tableComponentsOnMachines.siteNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ComponentStatusOnComponentsRow : global::System.Data.DataRow {
            
            private ComponentStatusOnComponentsDataTable tableComponentStatusOnComponents;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComponentStatusOnComponentsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableComponentStatusOnComponents = ((ComponentStatusOnComponentsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int component_id {
                get {
                    return ((int)(this[this.tableComponentStatusOnComponents.component_idColumn]));
                }
                set {
                    this[this.tableComponentStatusOnComponents.component_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int status_id {
                get {
                    return ((int)(this[this.tableComponentStatusOnComponents.status_idColumn]));
                }
                set {
                    this[this.tableComponentStatusOnComponents.status_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string comments {
                get {
                    try {
                        return ((string)(this[this.tableComponentStatusOnComponents.commentsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'comments\' in table \'ComponentStatusOnComponents\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableComponentStatusOnComponents.commentsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime dateRecorded {
                get {
                    return ((global::System.DateTime)(this[this.tableComponentStatusOnComponents.dateRecordedColumn]));
                }
                set {
                    this[this.tableComponentStatusOnComponents.dateRecordedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime dateEntered {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableComponentStatusOnComponents.dateEnteredColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dateEntered\' in table \'ComponentStatusOnComponents\' is DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tableComponentStatusOnComponents.dateEnteredColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int comment_id {
                get {
                    return ((int)(this[this.tableComponentStatusOnComponents.comment_idColumn]));
                }
                set {
                    this[this.tableComponentStatusOnComponents.comment_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string componentName {
                get {
                    try {
                        return ((string)(this[this.tableComponentStatusOnComponents.componentNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'componentName\' in table \'ComponentStatusOnComponents\' i" +
                                "s DBNull.", e);
                    }
                }
                set {
                    this[this.tableComponentStatusOnComponents.componentNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string statusName {
                get {
                    try {
                        return ((string)(this[this.tableComponentStatusOnComponents.statusNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'statusName\' in table \'ComponentStatusOnComponents\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableComponentStatusOnComponents.statusNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string commentDescription {
                get {
                    try {
                        return ((string)(this[this.tableComponentStatusOnComponents.commentDescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'commentDescription\' in table \'ComponentStatusOnComponen" +
                                "ts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableComponentStatusOnComponents.commentDescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscommentsNull() {
                return this.IsNull(this.tableComponentStatusOnComponents.commentsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcommentsNull() {
                this[this.tableComponentStatusOnComponents.commentsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdateEnteredNull() {
                return this.IsNull(this.tableComponentStatusOnComponents.dateEnteredColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdateEnteredNull() {
                this[this.tableComponentStatusOnComponents.dateEnteredColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscomponentNameNull() {
                return this.IsNull(this.tableComponentStatusOnComponents.componentNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcomponentNameNull() {
                this[this.tableComponentStatusOnComponents.componentNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsstatusNameNull() {
                return this.IsNull(this.tableComponentStatusOnComponents.statusNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetstatusNameNull() {
                this[this.tableComponentStatusOnComponents.statusNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscommentDescriptionNull() {
                return this.IsNull(this.tableComponentStatusOnComponents.commentDescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcommentDescriptionNull() {
                this[this.tableComponentStatusOnComponents.commentDescriptionColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class WorkOrdersOnMachinesRow : global::System.Data.DataRow {
            
            private WorkOrdersOnMachinesDataTable tableWorkOrdersOnMachines;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal WorkOrdersOnMachinesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableWorkOrdersOnMachines = ((WorkOrdersOnMachinesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int workorder_id {
                get {
                    return ((int)(this[this.tableWorkOrdersOnMachines.workorder_idColumn]));
                }
                set {
                    this[this.tableWorkOrdersOnMachines.workorder_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string workorder_reference_no {
                get {
                    try {
                        return ((string)(this[this.tableWorkOrdersOnMachines.workorder_reference_noColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'workorder_reference_no\' in table \'WorkOrdersOnMachines" +
                                "\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableWorkOrdersOnMachines.workorder_reference_noColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int machine_id {
                get {
                    return ((int)(this[this.tableWorkOrdersOnMachines.machine_idColumn]));
                }
                set {
                    this[this.tableWorkOrdersOnMachines.machine_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string description {
                get {
                    try {
                        return ((string)(this[this.tableWorkOrdersOnMachines.descriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'description\' in table \'WorkOrdersOnMachines\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableWorkOrdersOnMachines.descriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string action {
                get {
                    try {
                        return ((string)(this[this.tableWorkOrdersOnMachines.actionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'action\' in table \'WorkOrdersOnMachines\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableWorkOrdersOnMachines.actionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string date_submitted {
                get {
                    try {
                        return ((string)(this[this.tableWorkOrdersOnMachines.date_submittedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'date_submitted\' in table \'WorkOrdersOnMachines\' is DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tableWorkOrdersOnMachines.date_submittedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string machineName {
                get {
                    try {
                        return ((string)(this[this.tableWorkOrdersOnMachines.machineNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'machineName\' in table \'WorkOrdersOnMachines\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableWorkOrdersOnMachines.machineNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isworkorder_reference_noNull() {
                return this.IsNull(this.tableWorkOrdersOnMachines.workorder_reference_noColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setworkorder_reference_noNull() {
                this[this.tableWorkOrdersOnMachines.workorder_reference_noColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdescriptionNull() {
                return this.IsNull(this.tableWorkOrdersOnMachines.descriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdescriptionNull() {
                this[this.tableWorkOrdersOnMachines.descriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsactionNull() {
                return this.IsNull(this.tableWorkOrdersOnMachines.actionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetactionNull() {
                this[this.tableWorkOrdersOnMachines.actionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isdate_submittedNull() {
                return this.IsNull(this.tableWorkOrdersOnMachines.date_submittedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setdate_submittedNull() {
                this[this.tableWorkOrdersOnMachines.date_submittedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsmachineNameNull() {
                return this.IsNull(this.tableWorkOrdersOnMachines.machineNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetmachineNameNull() {
                this[this.tableWorkOrdersOnMachines.machineNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SitesRow : global::System.Data.DataRow {
            
            private SitesDataTable tableSites;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SitesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSites = ((SitesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int site_id {
                get {
                    return ((int)(this[this.tableSites.site_idColumn]));
                }
                set {
                    this[this.tableSites.site_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string siteName {
                get {
                    try {
                        return ((string)(this[this.tableSites.siteNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'siteName\' in table \'Sites\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSites.siteNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int client_id {
                get {
                    return ((int)(this[this.tableSites.client_idColumn]));
                }
                set {
                    this[this.tableSites.client_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string status {
                get {
                    try {
                        return ((string)(this[this.tableSites.statusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'status\' in table \'Sites\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSites.statusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ClientsRow ClientsRow {
                get {
                    return ((ClientsRow)(this.GetParentRow(this.Table.ParentRelations["FK_Sites_Clients"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Sites_Clients"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentForClientRow ComponentForClientRow {
                get {
                    return ((ComponentForClientRow)(this.GetParentRow(this.Table.ParentRelations["FK_Sites_Clients1"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Sites_Clients1"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IssiteNameNull() {
                return this.IsNull(this.tableSites.siteNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetsiteNameNull() {
                this[this.tableSites.siteNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsstatusNull() {
                return this.IsNull(this.tableSites.statusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetstatusNull() {
                this[this.tableSites.statusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MachinesRow[] GetMachinesRows() {
                if ((this.Table.ChildRelations["FK_Machines_Sites"] == null)) {
                    return new MachinesRow[0];
                }
                else {
                    return ((MachinesRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Machines_Sites"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TestInterValRow[] GetTestInterValRows() {
                if ((this.Table.ChildRelations["FK_TestInterVal_Sites"] == null)) {
                    return new TestInterValRow[0];
                }
                else {
                    return ((TestInterValRow[])(base.GetChildRows(this.Table.ChildRelations["FK_TestInterVal_Sites"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MachinesOnSitesRow[] GetMachinesOnSitesRows() {
                if ((this.Table.ChildRelations["FK_Machines_Sites1"] == null)) {
                    return new MachinesOnSitesRow[0];
                }
                else {
                    return ((MachinesOnSitesRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Machines_Sites1"])));
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class MachinesRow : global::System.Data.DataRow {
            
            private MachinesDataTable tableMachines;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MachinesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMachines = ((MachinesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int machine_id {
                get {
                    return ((int)(this[this.tableMachines.machine_idColumn]));
                }
                set {
                    this[this.tableMachines.machine_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int site_id {
                get {
                    return ((int)(this[this.tableMachines.site_idColumn]));
                }
                set {
                    this[this.tableMachines.site_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string machineName {
                get {
                    try {
                        return ((string)(this[this.tableMachines.machineNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'machineName\' in table \'Machines\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMachines.machineNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string status {
                get {
                    try {
                        return ((string)(this[this.tableMachines.statusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'status\' in table \'Machines\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMachines.statusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string photo {
                get {
                    try {
                        return ((string)(this[this.tableMachines.photoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'photo\' in table \'Machines\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMachines.photoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int machineType_id {
                get {
                    try {
                        return ((int)(this[this.tableMachines.machineType_idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'machineType_id\' in table \'Machines\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMachines.machineType_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SitesRow SitesRow {
                get {
                    return ((SitesRow)(this.GetParentRow(this.Table.ParentRelations["FK_Machines_Sites"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Machines_Sites"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsmachineNameNull() {
                return this.IsNull(this.tableMachines.machineNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetmachineNameNull() {
                this[this.tableMachines.machineNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsstatusNull() {
                return this.IsNull(this.tableMachines.statusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetstatusNull() {
                this[this.tableMachines.statusColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
