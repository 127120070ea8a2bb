-- Stands in for the shared SQL Server database: the schema and procedures are this stand-in's own reading of
-- what the program calls. SQLite DDL; declared types keep the SQL Server names that the server maps to TDS
-- types (BIT, SMALLINT, INT, REAL, FLOAT, NVARCHAR, IMAGE, DATETIME, UNIQUEIDENTIFIER).

-- Tables the shared profiles mode shares with the local database.
CREATE TABLE GeneralInformation (
	Language NVARCHAR NOT NULL, MachineType INT, MachineOptions INT, BlackBoxType INT, DatabaseConnectionMode INT,
	SharedDatabaseInstance NVARCHAR NOT NULL, MachineName NVARCHAR NOT NULL, MachinePassword NVARCHAR NOT NULL,
	MachineGUID UNIQUEIDENTIFIER, LastUpdateDate DATETIME, VersionMajor SMALLINT, VersionMinor SMALLINT);
INSERT INTO GeneralInformation VALUES ('en', 0, 0, 0, 1, '', '', '', NULL, GETDATE(), 2, 5);

CREATE TABLE MachineProfile (SettingName NVARCHAR COLLATE NOCASE, SettingValue NVARCHAR);
CREATE TABLE Parameter (ParameterID INT, ModelID INT, Value REAL);
CREATE TABLE MachineParameter (ParameterID INT, IsEnabled BIT, MinimumValue REAL, MaximumValue REAL,
	DefaultValue REAL, CurrentValue REAL);
CREATE TABLE Material (MaterialType NVARCHAR COLLATE NOCASE, OverbendAngle REAL);
INSERT INTO Material VALUES ('Aluminum', 0), ('Copper', 0), ('Stainless', 0), ('Steel', 0), ('Zinc', 0);
CREATE TABLE PathfinderUser (ID INTEGER PRIMARY KEY, Identifier INT, FirstName NVARCHAR, LastName NVARCHAR);
CREATE TABLE PathfinderUserIgnorableMessageXREF (PathfinderUserID INT, IgnorableMessageID INT, IsEnabled BIT);

CREATE TABLE Part (
	PartId INTEGER PRIMARY KEY, Name NVARCHAR COLLATE NOCASE, Description NVARCHAR COLLATE NOCASE,
	PartIdentifier INT, Category NVARCHAR COLLATE NOCASE, SubCategory NVARCHAR COLLATE NOCASE, BlankWidth REAL,
	Thickness REAL, MaterialType NVARCHAR, Thumbnail IMAGE NOT NULL, EntryDate DATETIME, GraphicalPartFlag BIT,
	OrientationAngle REAL, PaintOption INT, PartType INT, NetworkPartID INT);
CREATE TABLE PartCategory (Name NVARCHAR COLLATE NOCASE);
CREATE TABLE PartSubCategory (PartCategory_Name NVARCHAR COLLATE NOCASE, Name NVARCHAR COLLATE NOCASE);
CREATE TABLE PhysicalSegment (
	PartId INT, SegmentIndex INT, SegmentType INT, Length REAL, Angle REAL, AngleDirection INT, ClampPressure INT,
	OverbendAngle REAL, RadiusQuality INT, Radius REAL, RadiusStepLength REAL, Arc REAL, ClampHemOffset REAL,
	ClampClosingHeight REAL);

-- The job library: only on the shared database.
CREATE TABLE MachineDefinition (
	ID INTEGER PRIMARY KEY, GUID UNIQUEIDENTIFIER UNIQUE COLLATE NOCASE, Name NVARCHAR, Description NVARCHAR,
	LastLoginDate DATETIME, IsConnected BIT);
CREATE TABLE Job (
	ID INTEGER PRIMARY KEY, JobIdentifier NVARCHAR UNIQUE COLLATE NOCASE, EclipseItemID NVARCHAR,
	PartName NVARCHAR COLLATE NOCASE, OrderName NVARCHAR COLLATE NOCASE, ProductCode NVARCHAR COLLATE NOCASE,
	CustomerName NVARCHAR COLLATE NOCASE, MaterialType NVARCHAR COLLATE NOCASE, MaterialThickness REAL,
	MaterialLength REAL, MaterialColor NVARCHAR COLLATE NOCASE, CreationDate DATETIME, DueDate DATETIME,
	StartDate DATETIME, Quantity INT, IsArchived BIT, IsCancelled BIT, IsCreatedByOrderDesk BIT);
CREATE TABLE JobNote (
	JobID INT, SequenceNumber INT, IsLabelNote BIT, MachineDefinitionID INT, CreationDate DATETIME,
	NoteText NVARCHAR, IsCreatedByPathfinder BIT, HasBeenRead BIT);
CREATE TABLE JobAssignment (JobID INT, MachineDefinitionID INT);
-- One row per profile a machine finished for a job; a confirmation settles the machine's open rows.
CREATE TABLE JobCompletion (JobID INT, MachineDefinitionID INT, CompletionDate DATETIME, IsSettled BIT);
CREATE TABLE JobConfirmation (
	JobID INT, MachineDefinitionID INT, ActivityDate DATETIME, CountConfirmed INT, CountAdded INT);
-- Every procedure call is logged here (who, which machine, what).
CREATE TABLE Event (
	ID INTEGER PRIMARY KEY, EventType NVARCHAR, MachineDefinitionID INT, UserLastName NVARCHAR,
	UserFirstName NVARCHAR, JobID INT, PartID INT, EventDate DATETIME);

CREATE VIEW JobsWithCompletionsByMachine AS
	SELECT JobID, MachineDefinitionID, SUM(Confirmed) AS ConfirmedCompletions,
		SUM(Unconfirmed) AS UnconfirmedCompletions
	FROM (SELECT JobID, MachineDefinitionID, 0 AS Confirmed, 1 AS Unconfirmed FROM JobCompletion WHERE IsSettled = 0
		UNION ALL
		SELECT JobID, MachineDefinitionID, CountConfirmed, 0 FROM JobConfirmation)
	GROUP BY JobID, MachineDefinitionID;
