-- Tables that the portal reads and writes (SQL Server), with the status reference rows.
CREATE TABLE Clients (
    client_id int IDENTITY(1,1) PRIMARY KEY,
    parent_client_id int NULL,
    clientName nvarchar(100) NULL,
    contactPerson nvarchar(100) NULL,
    phoneMobile nvarchar(50) NULL,
    fax nvarchar(50) NULL,
    email nvarchar(100) NULL,
    address nvarchar(200) NULL,
    distributionEmail nvarchar(200) NULL,
    licenced_start datetime NULL
);
CREATE TABLE Users (
    user_id int IDENTITY(1,1) PRIMARY KEY,
    username nvarchar(50) NOT NULL,
    password nvarchar(100) NULL,
    name nvarchar(100) NULL,
    email nvarchar(100) NULL,
    is_admin nvarchar(20) NULL,
    role nvarchar(20) NULL,
    client_id int NULL REFERENCES Clients (client_id)
);
CREATE TABLE Sites (
    site_id int IDENTITY(1,1) PRIMARY KEY,
    siteName nvarchar(100) NULL,
    client_id int NOT NULL REFERENCES Clients (client_id),
    status nvarchar(20) NULL
);
CREATE TABLE MachineType (
    machineType_id int IDENTITY(1,1) PRIMARY KEY,
    MachineType_name nvarchar(100) NULL
);
CREATE TABLE Machines (
    machine_id int IDENTITY(1,1) PRIMARY KEY,
    site_id int NOT NULL REFERENCES Sites (site_id),
    machineName nvarchar(100) NULL,
    status nvarchar(20) NULL,
    photo nvarchar(200) NULL,
    machineType_id int NULL REFERENCES MachineType (machineType_id)
);
CREATE TABLE Category (
    category_id int IDENTITY(1,1) PRIMARY KEY,
    category_Name nvarchar(100) NULL
);
CREATE TABLE CategoryData (
    category_id int NOT NULL REFERENCES Category (category_id),
    attribute nvarchar(100) NULL
);
CREATE TABLE Components (
    component_id int IDENTITY(1,1) PRIMARY KEY,
    componentName nvarchar(100) NULL,
    machine_id int NOT NULL REFERENCES Machines (machine_id),
    category_id int NULL REFERENCES Category (category_id)
);
CREATE TABLE ComponentTechnicalData (
    componenttech_id int IDENTITY(1,1) PRIMARY KEY,
    Component_id int NOT NULL REFERENCES Components (component_id),
    Attribute nvarchar(100) NULL,
    Value nvarchar(200) NULL
);
CREATE TABLE Status (
    status_id int PRIMARY KEY,
    statusName nvarchar(50) NULL,
    statusDescription nvarchar(200) NULL
);
CREATE TABLE OilStatus (
    status_id int PRIMARY KEY,
    statusName nvarchar(50) NULL,
    statusDescription nvarchar(200) NULL
);
CREATE TABLE FaultsCondition (
    fault_id int IDENTITY(1,1) PRIMARY KEY,
    faultName nvarchar(100) NULL
);
CREATE TABLE FaultRecommendation (
    recommend_id int IDENTITY(1,1) PRIMARY KEY,
    fault_id int NOT NULL REFERENCES FaultsCondition (fault_id),
    status_id int NULL REFERENCES Status (status_id)
);
CREATE TABLE ComponentStatus (
    component_id int NOT NULL REFERENCES Components (component_id),
    dateRecorded datetime NOT NULL,
    dateEntered datetime NULL,
    status_id int NULL,
    comment_id int NULL,
    comments nvarchar(1000) NULL,
    recommendID_1 int NULL,
    recommendID_2 int NULL,
    recommendID_3 int NULL
);
CREATE TABLE MachineMatrix (
    machine_id int NOT NULL REFERENCES Machines (machine_id),
    date_recorded datetime NOT NULL,
    matrix_no nvarchar(50) NULL,
    PRIMARY KEY (machine_id, date_recorded)
);
CREATE TABLE OilReports (
    id int IDENTITY(1,1) PRIMARY KEY,
    Component_id int NOT NULL REFERENCES Components (component_id),
    sample_id nvarchar(50) NULL,
    tested_date datetime NULL,
    receive_date datetime NULL,
    reportlink nvarchar(400) NULL,
    status nvarchar(50) NULL
);
INSERT INTO OilStatus (status_id, statusName, statusDescription) VALUES (1, 'Normal', 'No action required');
INSERT INTO OilStatus (status_id, statusName, statusDescription) VALUES (2, 'Checked', 'Checked, monitor');
INSERT INTO OilStatus (status_id, statusName, statusDescription) VALUES (3, 'Requires attention', 'Action required');
INSERT INTO OilStatus (status_id, statusName, statusDescription) VALUES (4, 'Critical', 'Immediate action required');
INSERT INTO Status (status_id, statusName, statusDescription) VALUES (1, 'Normal', 'No action required');
INSERT INTO Status (status_id, statusName, statusDescription) VALUES (2, 'Checked', 'Checked, monitor');
INSERT INTO Status (status_id, statusName, statusDescription) VALUES (3, 'Requires attention', 'Action required');
INSERT INTO Status (status_id, statusName, statusDescription) VALUES (4, 'Critical', 'Immediate action required');
