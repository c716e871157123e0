-- PD2015 database: the tables and columns the program reads and writes.
-- Text comparisons must be case-insensitive (the default SQL Server collation).
-- Apply with: sqlcmd -S <server> -d <database> -i schema.sql

-- Design-time tables
CREATE TABLE ATProcessGroup (
    ProcessGroupID int IDENTITY(1,1) PRIMARY KEY,
    ProcessGroup   nvarchar(255) NOT NULL
);
CREATE TABLE ATProcessDefinition (
    ProcessId          int IDENTITY(1,1) PRIMARY KEY,
    ProcessName        nvarchar(255)    NOT NULL,
    Status             int              NOT NULL DEFAULT 0,   -- 0 offline, 1 online; read back as text "1"
    ProcessType        int              NOT NULL DEFAULT 0,
    ProcessVersion     int              NOT NULL,
    ProcessGroupId     int              NOT NULL,
    ObjectId           uniqueidentifier NOT NULL,
    Map                varbinary(max)   NULL,
    DefaultDocTemplate int              NOT NULL DEFAULT 1
);
CREATE TABLE ATFieldDefinition (
    FieldID      int IDENTITY(1,1) PRIMARY KEY,
    ObjectId     uniqueidentifier NOT NULL DEFAULT NEWID(),
    ProcessID    int              NOT NULL,
    [Index]      int              NULL,
    FieldName    nvarchar(255)    NOT NULL,
    Alias        nvarchar(255)    NULL,
    DataType     tinyint          NOT NULL,   -- 1 Number, 5 String, 6 Date, 7 Option
    InitialValue nvarchar(max)    NULL,
    Display      bit              NOT NULL DEFAULT 1
);
CREATE TABLE ATEventType (
    Id          int          NOT NULL PRIMARY KEY,
    Description nvarchar(50) NOT NULL
);
CREATE TABLE ATEventDefinition (
    EventID         int IDENTITY(1,1) PRIMARY KEY,
    ProcessID       int           NOT NULL,
    EventName       nvarchar(255) NOT NULL,
    EventTypeID     int           NOT NULL,
    NextEventID     int           NOT NULL DEFAULT 0,
    Action          nvarchar(255) NOT NULL DEFAULT N'',
    ProcessAtServer bit           NOT NULL DEFAULT 0
);
CREATE TABLE ATQueue (
    Id        int IDENTITY(1,1) PRIMARY KEY,
    Queue     nvarchar(255)    NOT NULL,
    EventId   int              NOT NULL,
    ProcessId int              NOT NULL,
    SortType  int              NOT NULL,
    Type      int              NOT NULL,
    Alias     nvarchar(255)    NULL,
    ObjectId  uniqueidentifier NOT NULL,
    Signable  bit              NULL
);
CREATE TABLE ATButton (
    Id          int IDENTITY(1,1) PRIMARY KEY,
    ButtonName  nvarchar(255)    NOT NULL,
    ButtonValue nvarchar(255)    NOT NULL,
    ButtonIndex int              NOT NULL,
    QueueId     int              NOT NULL,
    EventId     int              NOT NULL,
    ObjectId    uniqueidentifier NOT NULL
);
CREATE TABLE ATInboxEvent (
    Id               int IDENTITY(1,1) PRIMARY KEY,
    InboxAssignment  nvarchar(255) NULL,
    EventID          int           NOT NULL,
    InboxId          int           NULL,
    AssignmentTypeId int           NOT NULL
);
CREATE TABLE ATTrackingDefinition (
    Id             int IDENTITY(1,1) PRIMARY KEY,
    ProcessId      int           NOT NULL,
    EventId        int           NOT NULL,
    EventName      nvarchar(255) NOT NULL,
    [Enable]       bit           NOT NULL,
    EnableExternal bit           NOT NULL,
    [Description]  nvarchar(255) NULL,
    [Action]       nvarchar(255) NULL,
    [User]         nvarchar(255) NULL,
    [Message]      nvarchar(max) NULL
);
CREATE TABLE ATTrackingDefinitionTemplates (
    Id                   int IDENTITY(1,1) PRIMARY KEY,
    TrackingDefinitionId int           NOT NULL,
    TemplateId           int           NOT NULL,
    [Order]              int           NOT NULL,
    [Description]        nvarchar(255) NULL
);
CREATE TABLE ATEventTriggerTemplate (
    Id            int IDENTITY(1,1) PRIMARY KEY,
    EventId       int           NOT NULL,
    TemplateId    int           NOT NULL,
    [Order]       int           NOT NULL,
    Enabled       bit           NOT NULL,
    [Description] nvarchar(255) NULL
);
CREATE TABLE ATMail (
    Id           int IDENTITY(1,1) PRIMARY KEY,
    EventID      int           NOT NULL,
    ProcessID    int           NOT NULL,
    ConnectionId int           NOT NULL,   -- 0 when no default connection exists
    Recipient    nvarchar(max) NULL,
    CC           nvarchar(max) NULL,
    BCC          nvarchar(max) NULL,
    [From]       nvarchar(255) NULL,
    Reply        nvarchar(255) NULL,
    Subject      nvarchar(255) NULL,
    [Message]    nvarchar(max) NULL,
    [Enable]     bit           NOT NULL,
    Priority     int           NOT NULL
);
CREATE TABLE ATExportEvent (
    Id            int IDENTITY(1,1) PRIMARY KEY,
    EventID       int           NOT NULL,
    TemplateId    int           NOT NULL,
    [Order]       int           NOT NULL,
    [Description] nvarchar(255) NULL
);
CREATE TABLE ATConvertEvent (
    Id            int IDENTITY(1,1) PRIMARY KEY,
    EventID       int           NOT NULL,
    TemplateId    int           NOT NULL,
    [Order]       int           NOT NULL,
    [Description] nvarchar(255) NULL
);
CREATE TABLE ATTimer (
    Id        int IDENTITY(1,1) PRIMARY KEY,
    EventId   int          NOT NULL,
    ProcessId int          NOT NULL,
    TimeValue nvarchar(50) NULL,
    ValueType nvarchar(50) NULL
);
CREATE TABLE ATRule (
    Id        int IDENTITY(1,1) PRIMARY KEY,
    EventId   int           NOT NULL,
    ProcessId int           NOT NULL,
    EventName nvarchar(255) NULL,
    Type1     nvarchar(255) NULL,
    Value1    nvarchar(max) NULL,
    Compare   nvarchar(50)  NULL,
    Type2     nvarchar(255) NULL,
    Value2    nvarchar(max) NULL
);
CREATE TABLE ATSetData (
    Id        int IDENTITY(1,1) PRIMARY KEY,
    EventId   int           NOT NULL,
    ProcessId int           NOT NULL,
    EventName nvarchar(255) NULL,
    ToType    nvarchar(255) NULL,
    Variable  nvarchar(255) NULL,
    FromType  nvarchar(255) NULL,
    [Value]   nvarchar(max) NULL
);
CREATE TABLE ATCode (
    Id        int IDENTITY(1,1) PRIMARY KEY,
    EventId   int            NOT NULL,   -- 1 until the process is built
    ProcessId int            NOT NULL,
    CodeName  nvarchar(255)  NULL,
    CodePath  nvarchar(1000) NULL,
    CodeArgs  nvarchar(max)  NULL
);
CREATE TABLE ATProcessDocumentTemplateRight (
    Id                       int IDENTITY(1,1) PRIMARY KEY,
    ProcessObjectId          uniqueidentifier NOT NULL,
    AllowRights              int              NOT NULL,
    DocumentTemplateObjectId uniqueidentifier NOT NULL
);

-- Reference tables
CREATE TABLE ATConnection (
    Id               int IDENTITY(1,1) PRIMARY KEY,
    Name             nvarchar(255)  NOT NULL,
    [Type]           int            NOT NULL,   -- 1 mail
    DefaultFrom      nvarchar(255)  NULL,
    DefaultReplyTo   nvarchar(255)  NULL,
    [Description]    nvarchar(255)  NULL,
    ConnectionString nvarchar(1000) NULL,
    UserName         nvarchar(255)  NULL,
    [Password]       nvarchar(255)  NULL
);
CREATE TABLE ATUser (
    Id          int IDENTITY(1,1) PRIMARY KEY,
    UserName    nvarchar(255) NOT NULL,
    DisplayName nvarchar(255) NOT NULL,
    [Type]      int           NOT NULL
);
CREATE TABLE ATUserSystemVariable (
    Id   int IDENTITY(1,1) PRIMARY KEY,
    Name nvarchar(255) NOT NULL
);
CREATE TABLE ATTemplates (
    Id             int IDENTITY(1,1) PRIMARY KEY,
    Name           nvarchar(255) NOT NULL,
    ProcessId      int           NOT NULL,
    TemplateTypeId int           NOT NULL
);
CREATE TABLE ATDocumentCabinet (
    CabinetID   int              NOT NULL PRIMARY KEY,
    CabinetName nvarchar(128)    NULL,   -- documents of a named cabinet live in ATD_<CabinetName>
    ObjectId    uniqueidentifier NOT NULL DEFAULT NEWID()
);

-- Runtime tables: only the columns the process delete touches
CREATE TABLE ATWorkItem            (WorkItemID int IDENTITY(1,1) PRIMARY KEY, ProcessID int NOT NULL);
CREATE TABLE ATWorkItemReference   (Id int IDENTITY(1,1) PRIMARY KEY, WorkItemId int NOT NULL, EventId int NULL, PendEventId int NULL, ServerRequest int NULL);
CREATE TABLE ATFieldInstanceString (Id int IDENTITY(1,1) PRIMARY KEY, WorkItemId int NOT NULL);
CREATE TABLE ATFieldInstanceDate   (Id int IDENTITY(1,1) PRIMARY KEY, WorkItemId int NOT NULL);
CREATE TABLE ATFieldInstanceNumber (Id int IDENTITY(1,1) PRIMARY KEY, WorkItemId int NOT NULL);
CREATE TABLE ATFieldInstanceOption (Id int IDENTITY(1,1) PRIMARY KEY, WorkItemId int NOT NULL);
CREATE TABLE ATNote                (Id int IDENTITY(1,1) PRIMARY KEY, WorkItemId int NOT NULL);
CREATE TABLE ATTrackingRecord      (Id int IDENTITY(1,1) PRIMARY KEY, WorkItemId int NULL, LastActionId int NULL);
CREATE TABLE ATDocument            (DocumentId int IDENTITY(1,1) PRIMARY KEY, WorkItemId int NOT NULL, CabinetID int NOT NULL);
CREATE TABLE ATRight               (Id int IDENTITY(1,1) PRIMARY KEY, ObjectGuid uniqueidentifier NOT NULL);
CREATE TABLE ATLink                (Id int IDENTITY(1,1) PRIMARY KEY, ProcessId int NOT NULL);
CREATE TABLE ATScript              (Id int IDENTITY(1,1) PRIMARY KEY, ProcessId int NOT NULL);
GO

-- Seed rows: event types named like the shape masters, the default document cabinet, a mail
-- connection on this machine, one user and one user system variable.
INSERT INTO ATEventType (Id, Description) VALUES
    (0, N'Start'), (1, N'Stop'), (2, N'Queue'), (3, N'User'), (4, N'Tracking'), (5, N'Print'),
    (6, N'Mail'), (7, N'Server'), (8, N'Decision'), (9, N'SQL'), (10, N'Code'), (11, N'Timer'),
    (12, N'FAX'), (13, N'Set Data'), (14, N'Rule'), (15, N'Export'), (16, N'Call SubProcess'), (17, N'Convert');
INSERT INTO ATDocumentCabinet (CabinetID, ObjectId) VALUES (1, NEWID());
INSERT INTO ATConnection (Name, [Type], DefaultFrom, [Description], ConnectionString, UserName, [Password])
    VALUES (N'Local mail', 1, N'pd2015@localhost', N'SMTP on this machine', N'127.0.0.1', N'pd', N'pd');
INSERT INTO ATUser (UserName, DisplayName, [Type]) VALUES (N'designer', N'Designer', 1);
INSERT INTO ATUserSystemVariable (Name) VALUES (N'Creator');
GO
