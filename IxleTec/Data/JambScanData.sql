-- Local catalogue database of IxleTec: the schema of JambScanData.sdf.
--
-- The program keeps its local catalogue in JambScanData.sdf and reaches it through the
-- System.Data.SqlServerCe types. Here those types are the stand-in in stubs/SqlServerCe, which hands
-- every call on to SQLite, so this file is SQLite SQL. The build (target MakeSeedDatabase in
-- IxleTec.csproj) runs it with the sqlite3 command-line tool into a fresh file and puts that file
-- where the program copies its seed from: <exe folder>\JambScanData.sdf (OpenLocalConnection) and
-- <exe folder>\Data\JambScanData.sdf (ClearLocalTable). No code creates tables; the Copy* methods of
-- DataLayer empty each table and fill it again from the central database with the remote ids.
--
-- Column types are written as SQL Server Compact names, because the stand-in's reader returns the
-- .NET type the declared name means, as SQL Server Compact does:
--   bigint -> Int64, int -> Int32, smallint -> Int16, bit -> Boolean, float -> Double,
--   numeric -> Decimal, nvarchar/ntext -> String, datetime -> DateTime.
-- Ids the code reads with GetInt64 are bigint; System.ID and CampaignCategory.id are int (read with
-- GetInt32); measures are float (GetDouble); prices are numeric (GetDecimal). Text columns compare
-- and sort without regard to case (COLLATE NOCASE), as SQL Server Compact's default collation does.
-- Ids are not declared as keys: the copies insert the remote rows as they come.

-- Version of the program this file belongs to, major.minor.build as ConfigSettings.CurrentVersion
-- forms it; IsLocalDbCurrent compares the two. The build sets it from the project's Version.
CREATE TABLE VersionInfo (
    CurrVer nvarchar(20) COLLATE NOCASE
);
INSERT INTO VersionInfo (CurrVer) VALUES ('1.0.0');

-- Log items written by SaveLogItem and sent on by PushLogsToHomeSource, which reads SELECT * by
-- ordinal: the column order up to latitude (ordinal 14) must stay as it is; timestamp comes after.
-- call_type is never written, and PushLogsToHomeSource reads it with GetInt32, hence its default.
CREATE TABLE Logs (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    store_id int,
    user_id int,
    dealer_id int,
    measurer_name nvarchar(100) COLLATE NOCASE,
    current_version nvarchar(50) COLLATE NOCASE,
    windows_serial nvarchar(100) COLLATE NOCASE,
    job_number nvarchar(100) COLLATE NOCASE,
    door_number nvarchar(20) COLLATE NOCASE,
    call_type int DEFAULT 0,
    message ntext COLLATE NOCASE,
    xml ntext COLLATE NOCASE,
    public_ip nvarchar(50) COLLATE NOCASE,
    longitude nvarchar(50) COLLATE NOCASE,
    latitude nvarchar(50) COLLATE NOCASE,
    timestamp datetime
);

-- Dealer, stores, measuring devices, campaign categories.
CREATE TABLE Dealer (
    ID int,
    Terms ntext COLLATE NOCASE,
    Name nvarchar(255) COLLATE NOCASE
);

CREATE TABLE Stores (
    ID int,
    DealershipID int,
    Name nvarchar(255) COLLATE NOCASE
);

CREATE TABLE MeasureDevice (
    SerialNumber nvarchar(100) COLLATE NOCASE,
    TopWidthAdjustment float,
    MiddleWidthAdjustment float,
    BottomWidthAdjustment float,
    LeftHeightAdjustment float,
    MiddleHeightAdjustment float,
    RightHeightAdjustment float
);

CREATE TABLE CampaignCategory (
    id int,
    name nvarchar(255) COLLATE NOCASE,
    has_children bit
);

-- Door families, styles, cores and sizes.
CREATE TABLE Family (
    ID bigint,
    Name nvarchar(255) COLLATE NOCASE,
    IsGlass int,
    IsExterior int,
    SortOrder int
);

CREATE TABLE Style (
    ID bigint,
    Name nvarchar(255) COLLATE NOCASE,
    Description ntext COLLATE NOCASE,
    Code nvarchar(100) COLLATE NOCASE,
    OriginalImagePath nvarchar(500) COLLATE NOCASE,
    OriginalBeautyImagePath nvarchar(500) COLLATE NOCASE,
    Price numeric(19,4),
    PriceOverride numeric(19,4),
    UnderTolerance float,
    OverTolerance float,
    HeightUnderTolerance float,
    HeightOverTolerance float,
    SortOrder int,
    DangerWidths nvarchar(500) COLLATE NOCASE,
    WarningWidths nvarchar(500) COLLATE NOCASE,
    MillingCenterID bigint,
    Image nvarchar(500) COLLATE NOCASE
);

CREATE TABLE StyleFamilyAssoc (
    StyleID bigint,
    FamilyID bigint
);

CREATE TABLE Core (
    ID bigint,
    MillingCenterID bigint,
    Name nvarchar(255) COLLATE NOCASE,
    Description ntext COLLATE NOCASE,
    Code nvarchar(100) COLLATE NOCASE,
    Price numeric(19,4),
    PriceOverride numeric(19,4),
    Sort int
);

CREATE TABLE FamilyCoreAssoc (
    FamilyID bigint,
    CoreID bigint
);

CREATE TABLE HeightThickness (
    ID bigint,
    Height float,
    Thickness float
);

CREATE TABLE CoreSizeAssoc (
    ID bigint,
    CoreID bigint,
    HeightThicknessID bigint
);

-- CoreHeightThicknessID is a CoreSizeAssoc.ID.
CREATE TABLE Size (
    ID bigint,
    CoreHeightThicknessID bigint,
    StyleID bigint,
    Price numeric(19,4)
);

CREATE TABLE Width (
    ID bigint,
    Width float
);

CREATE TABLE SizeWidthAssoc (
    ID bigint,
    SizeID bigint,
    WidthID bigint
);

-- Door systems.
CREATE TABLE System (
    ID int,
    Name nvarchar(255) COLLATE NOCASE,
    Description ntext COLLATE NOCASE,
    Price numeric(19,4),
    Multiplier int,
    PriceOverride numeric(19,4),
    SortOrder bigint
);

CREATE TABLE StyleSystemAssoc (
    StyleID bigint,
    SystemID bigint,
    MinimumHeight float
);

-- Paints and textures.
CREATE TABLE Paint (
    ID bigint,
    PainterID bigint,
    Name nvarchar(255) COLLATE NOCASE,
    Description ntext COLLATE NOCASE,
    Code nvarchar(100) COLLATE NOCASE,
    Image nvarchar(500) COLLATE NOCASE,
    Price numeric(19,4),
    PriceOverride numeric(19,4),
    IsEntry int,
    SecondPaintPriceUpcharge numeric(19,4)
);

CREATE TABLE FamilyPaintAssoc (
    FamilyID bigint,
    PaintID bigint
);

CREATE TABLE Texture (
    ID bigint,
    Name nvarchar(255) COLLATE NOCASE
);

CREATE TABLE PaintTextureAssoc (
    ID bigint,
    PaintID bigint,
    TextureID bigint
);

CREATE TABLE StyleTextureAssoc (
    ID bigint,
    StyleID bigint,
    TextureID bigint
);

-- Glass inserts, stickings, panels.
CREATE TABLE GlassInsert (
    ID bigint,
    Name nvarchar(255) COLLATE NOCASE,
    Price numeric(19,4),
    HasSide bit
);

CREATE TABLE StyleInsertAssoc (
    StyleID bigint,
    InsertID bigint
);

CREATE TABLE Sticking (
    ID bigint,
    Name nvarchar(255) COLLATE NOCASE,
    Description ntext COLLATE NOCASE,
    Price numeric(19,4)
);

CREATE TABLE StyleStickingAssoc (
    StyleID bigint,
    StickingID bigint
);

CREATE TABLE Panel (
    ID bigint,
    Name nvarchar(255) COLLATE NOCASE,
    Description ntext COLLATE NOCASE,
    Price numeric(19,4)
);

CREATE TABLE StylePanelAssoc (
    StyleID bigint,
    PanelID bigint
);

-- Hardware. Hardware.TypeID: 4 standard hinge, 5 spring hinge, 9 entry, 30 prehung hinge.
CREATE TABLE HardwareType (
    ID bigint,
    Name nvarchar(255) COLLATE NOCASE,
    Sort int,
    IsMainHardware int
);

CREATE TABLE SystemHardwareTypeAssoc (
    ID bigint,
    SystemID bigint,
    HardwareTypeID bigint
);

CREATE TABLE Hardware (
    ID bigint,
    HardwareSupplierID bigint,
    Name nvarchar(255) COLLATE NOCASE,
    Description ntext COLLATE NOCASE,
    Code nvarchar(100) COLLATE NOCASE,
    Price numeric(19,4),
    TypeID int,
    Size float,
    HardwareFunction nvarchar(255) COLLATE NOCASE,
    LargeImagePath nvarchar(500) COLLATE NOCASE,
    SmallImagePath nvarchar(500) COLLATE NOCASE,
    PriceOverride numeric(19,4),
    Sort int,
    HasHanding bit,
    Image nvarchar(500) COLLATE NOCASE,
    SmallImage nvarchar(500) COLLATE NOCASE
);

CREATE TABLE HardwareFinish (
    ID bigint,
    MatchingID bigint,
    AdditionalMatchingID bigint,
    HardwareSupplierID bigint,
    Name nvarchar(255) COLLATE NOCASE,
    Price numeric(19,4),
    PriceOverride numeric(19,4)
);

CREATE TABLE HardwareFinishAssoc (
    HardwareID bigint,
    HardwareFinishID bigint
);

CREATE TABLE HardwareFunction (
    ID bigint,
    Name nvarchar(255) COLLATE NOCASE
);

CREATE TABLE HardwareFunctionAssoc (
    HardwareID bigint,
    HardwareFunctionID bigint,
    Price numeric(19,4),
    PriceOverride numeric(19,4)
);

CREATE TABLE HardwareRosette (
    ID bigint,
    Name nvarchar(255) COLLATE NOCASE
);

CREATE TABLE HardwareRosetteAssoc (
    ID bigint,
    HardwareID bigint,
    RosetteID bigint
);

-- Installation, manufacturer constraints.
CREATE TABLE InstallationPrice (
    ID bigint,
    Price numeric(19,4)
);

CREATE TABLE JeldWenLocksetRailHeight (
    ID bigint,
    StyleID bigint,
    Height float,
    LockrailTop float,
    LockrailBottom float
);

CREATE TABLE JeldWenStileWidth (
    ID bigint,
    StyleID bigint,
    Width float,
    StileWidth float
);

CREATE TABLE ObrevexDoorOversizes (
    ID bigint,
    DoorStyleID bigint,
    DoorCoreID bigint,
    Height int,
    Width int,
    HeightOversize float,
    WidthOversize float
);

-- Taxes. TaxRates.Rate is a percentage (7.25 means 7.25 %); GetTaxRate divides it by 100.
CREATE TABLE TaxApplications (
    ID bigint,
    StoreID bigint,
    TaxDoor bit,
    TaxHardware bit,
    TaxInstall bit
);

CREATE TABLE TaxRates (
    ZipCode nvarchar(10) COLLATE NOCASE,
    Rate numeric(9,4)
);

CREATE TABLE Taxes (
    ID bigint,
    Rate float,
    ZipCode nvarchar(10) COLLATE NOCASE,
    State nvarchar(50) COLLATE NOCASE,
    County nvarchar(100) COLLATE NOCASE,
    City nvarchar(100) COLLATE NOCASE
);
