-- Schema of DB/TNDockClient.sqlite.DB, the program's local database (DocUtils.ConnectionString).
-- Built once into install/DB by PriteVik.csproj with the sqlite3 CLI; an existing database is kept.

-- Settings rows; a NULL SecurityID marks a global setting. Written by DocUtils.InsertInToSQLLiteSetting and
-- UpdateSQLLiteSetting, read by GetSQLLiteSettingValue, LoadSQLLiteSettings and MainController (joined to Security).
CREATE TABLE Settings (
    SettingTypeMasterID int,
    SecurityID TEXT,
    SettingName TEXT,
    SettingValue TEXT,
    IsChanged int DEFAULT 0,
    UpdateDate TEXT
);

-- One row per device. UpdateSQLLiteSecurity inserts a row holding one column and reads the assigned SecurityID
-- back; every other column holds a value encrypted by DockSecurity. SDID is also added by AlterSQLLiteSecurity
-- on older databases.
CREATE TABLE Security (
    SecurityID INTEGER PRIMARY KEY AUTOINCREMENT,
    SerialNumber TEXT,
    USN TEXT,
    UUID TEXT,
    DID TEXT,
    SecurityTokenKey TEXT,
    SecurityTokenHash TEXT,
    FirstUseDate TEXT,
    WorkFlowDate TEXT,
    LastDockWorkFlowStatus TEXT,
    DockWorkFlowDate TEXT,
    MapWorkFlowDate TEXT,
    LastWorkFlowStatus TEXT,
    DownloadedDALDENORVersion TEXT,
    DownloadedDockVersion TEXT,
    DownloadedDataVersion TEXT,
    SDID TEXT
);

-- Usage records queued by UpdateSQLLiteAnalytics; UploadSQLLiteAnalytics drops the table after an upload and
-- UpdateSQLLiteAnalytics creates it again with this same definition.
CREATE TABLE Analytics ([FunctionID] int, [ReasonID] int);

-- Log entries written by DALDENORLogger.Log and read back by position after SELECT *:
-- 0 ID, 1 SecurityTokenKey, 2 MethodName, 3 LogPosition, 5 DateLogged, 6 CustomMessage, 7 LogType, 8 LogSource.
-- Position 4 is neither written nor read.
CREATE TABLE daldenor_LogEntries (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    SecurityTokenKey TEXT,
    MethodName TEXT,
    LogPosition TEXT,
    Reserved TEXT,
    DateLogged TEXT,
    CustomMessage TEXT,
    LogType int,
    LogSource TEXT
);
