-- The "Account" catalog whose version row WindowsTools.GetDbVersion reads.
CREATE TABLE databaseVersion(Serial nvarchar(50), versionNo nvarchar(20), versionDescription nvarchar(255), active bit, updateDateTime nvarchar(20));
INSERT INTO databaseVersion VALUES ('S-1001','3.2.0','نسخه سه و دو',1,'1403/06/01 09:00');
