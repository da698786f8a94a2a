-- PLManager database: the tables and stored procedures the program and its libraries use.
-- Plain T-SQL; batches are separated by GO.

CREATE TABLE dbo.Vendor (
    vendor_id INT NOT NULL PRIMARY KEY,
    vendor_name NVARCHAR(200) NOT NULL,
    crawler_version NVARCHAR(50) NULL,
    active BIT NOT NULL DEFAULT 1
);
GO
CREATE TABLE dbo.RawDataSourceType (
    rawDataSourceTypeID INT NOT NULL PRIMARY KEY,
    name NVARCHAR(200) NOT NULL,
    retailerIDToEmulate INT NOT NULL
);
GO
CREATE TABLE dbo.PLManagerURL (
    id INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    retailerID INT NOT NULL,
    url NVARCHAR(2000) NOT NULL,
    notes NVARCHAR(500) NOT NULL,
    dateEntered DATETIME NOT NULL DEFAULT (GETDATE())
);
GO
CREATE TABLE dbo.PLManagerSellerNote (
    retailerID INT NOT NULL PRIMARY KEY,
    note NVARCHAR(MAX) NULL,
    dateModified DATETIME NOT NULL DEFAULT (GETDATE())
);
GO
-- Content store ids of pages crawled for each seller, for the seller test.
CREATE TABLE dbo.DBDebugList (
    contentID BIGINT NOT NULL PRIMARY KEY,
    sellerID INT NOT NULL,
    url NVARCHAR(2000) NULL,
    dateEntered DATETIME NOT NULL DEFAULT (GETDATE())
);
GO
CREATE TABLE dbo.ParseDefinition2 (
    ParseDefinitionID UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
    RetailerID INT NOT NULL,
    ParseDefinitionName NVARCHAR(300) NOT NULL,
    Genre INT NOT NULL DEFAULT 1,
    EnteredBy NVARCHAR(100) NULL,
    DateEntered DATETIME NOT NULL DEFAULT (GETDATE()),
    ModifiedBy NVARCHAR(100) NULL,
    DateModified DATETIME NOT NULL DEFAULT (GETDATE()),
    RecordStatus INT NOT NULL DEFAULT 1
);
GO
CREATE TABLE dbo.ParseDefinitionItem (
    ParseDefinitionItemID INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ParseDefinitionID UNIQUEIDENTIFIER NOT NULL,
    SequenceID INT NOT NULL,
    FieldTypeID INT NOT NULL,
    FieldTypeName NVARCHAR(100) NOT NULL,
    FieldEnrollment INT NOT NULL DEFAULT 0,
    BeginText NVARCHAR(MAX) NULL,
    BeginTextPad INT NOT NULL DEFAULT 0,
    EndText NVARCHAR(MAX) NULL,
    EndTextPad INT NOT NULL DEFAULT 0,
    RegularExpression NVARCHAR(MAX) NULL,
    BeginLocationBoundaryText NVARCHAR(MAX) NULL,
    BeginLocationBoundary BIT NOT NULL DEFAULT 0,
    EndLocationBoundaryText NVARCHAR(MAX) NULL,
    EndLocationBoundary BIT NOT NULL DEFAULT 0,
    StartMarker NVARCHAR(MAX) NULL,
    EndMarker NVARCHAR(MAX) NULL,
    PrependText NVARCHAR(MAX) NULL,
    AppendText NVARCHAR(MAX) NULL,
    OverrideText NVARCHAR(MAX) NULL,
    MinimumLength INT NOT NULL DEFAULT 0,
    MaximumLength INT NOT NULL DEFAULT 0,
    MinimumValue FLOAT NOT NULL DEFAULT 0,
    MaximumValue FLOAT NOT NULL DEFAULT 0,
    FindText1 NVARCHAR(MAX) NULL,
    ReplaceText1 NVARCHAR(MAX) NULL,
    FindText2 NVARCHAR(MAX) NULL,
    ReplaceText2 NVARCHAR(MAX) NULL,
    FindText3 NVARCHAR(MAX) NULL,
    ReplaceText3 NVARCHAR(MAX) NULL,
    FindText4 NVARCHAR(MAX) NULL,
    ReplaceText4 NVARCHAR(MAX) NULL,
    FindText5 NVARCHAR(MAX) NULL,
    ReplaceText5 NVARCHAR(MAX) NULL,
    RetrieveURLAndAppendData BIT NOT NULL DEFAULT 0,
    [Exists] BIT NOT NULL DEFAULT 0,
    NotExists BIT NOT NULL DEFAULT 0,
    IgnoreCase BIT NOT NULL DEFAULT 0,
    RemoveHTMLTags BIT NOT NULL DEFAULT 0,
    RemoveWhiteSpace BIT NOT NULL DEFAULT 0,
    RemoveNumbers BIT NOT NULL DEFAULT 0,
    RemoveCharacters BIT NOT NULL DEFAULT 0,
    TranslateHTMLEncoding BIT NOT NULL DEFAULT 0,
    ConvertCurrency BIT NOT NULL DEFAULT 0,
    ValidateNumericData BIT NOT NULL DEFAULT 0,
    ValidateCharacterData BIT NOT NULL DEFAULT 0,
    ValidateDate BIT NOT NULL DEFAULT 0,
    ValidateURL BIT NOT NULL DEFAULT 0,
    ValidateNoHTMLTags BIT NOT NULL DEFAULT 0,
    ProductAttributeTypeID INT NOT NULL DEFAULT 0,
    Notes NVARCHAR(MAX) NULL,
    ContentSourceID INT NOT NULL DEFAULT 1,
    ContentDestinationID INT NOT NULL DEFAULT 0
);
GO
CREATE TABLE dbo.ParseDefinitionLogicItem (
    ParseDefinitionLogicItemID INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ParseDefinitionID UNIQUEIDENTIFIER NOT NULL,
    SequenceID INT NOT NULL,
    LogicA NVARCHAR(MAX) NULL,
    LogicB NVARCHAR(MAX) NULL,
    LogicC NVARCHAR(MAX) NULL,
    CompareType INT NOT NULL DEFAULT 0,
    ObjectName NVARCHAR(200) NULL,
    PreProcess BIT NOT NULL DEFAULT 0
);
GO
CREATE TABLE dbo.ParseDefinitionItemRequiringApproval (
    Id INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ParseDefinitionItemId INT NOT NULL,
    RequestedBy NVARCHAR(100) NOT NULL,
    DateEntered DATETIME NOT NULL DEFAULT (GETDATE())
);
GO
CREATE TABLE dbo.ParseDefinitionItemApprovalHistory (
    Id INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ParseDefinitionItemId INT NOT NULL,
    RequestedBy NVARCHAR(100) NOT NULL,
    RequestedOn DATETIME NOT NULL,
    ApprovedBy NVARCHAR(100) NOT NULL,
    ApprovedOn DATETIME NOT NULL
);
GO
-- AuthoringLevel 1: changes to approval types wait for approval; 2: approver.
CREATE TABLE dbo.ParseDefinitionAuthorLevel (
    Username NVARCHAR(100) NOT NULL,
    AuthoringLevel INT NOT NULL
);
GO
-- A NULL SellerId applies to every seller.
CREATE TABLE dbo.ParseDefinitionTypesRequiringApproval (
    SellerId INT NULL,
    ParseDefinitionFieldTypeId INT NOT NULL
);
GO
CREATE TABLE dbo.ParseDefinitionTestContent (
    Id INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SellerId INT NOT NULL,
    ContentId BIGINT NOT NULL,
    Note NVARCHAR(500) NOT NULL,
    ParsedContent NVARCHAR(MAX) NOT NULL,
    CreatedBy NVARCHAR(100) NOT NULL,
    DateEntered DATETIME NOT NULL DEFAULT (GETDATE()),
    UpdatedBy NVARCHAR(100) NULL,
    DateUpdated DATETIME NULL,
    RecordStatus INT NOT NULL DEFAULT 1
);
GO
CREATE TABLE dbo.RegExType (
    regExTypeID INT NOT NULL PRIMARY KEY,
    regExTypeName NVARCHAR(100) NOT NULL
);
GO
CREATE TABLE dbo.SellerRegularExpression (
    RegExID INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    RetailerID INT NOT NULL,
    RegExName NVARCHAR(200) NOT NULL,
    RegExTypeID INT NOT NULL,
    RegEx NVARCHAR(MAX) NULL,
    PrependText NVARCHAR(MAX) NULL,
    AppendText NVARCHAR(MAX) NULL,
    BeginLocationRegEx NVARCHAR(MAX) NULL,
    EndLocationRegEx NVARCHAR(MAX) NULL,
    Notes NVARCHAR(MAX) NULL,
    UrlDecodePreProcess BIT NOT NULL DEFAULT 0,
    UrlDecodePostProcess BIT NOT NULL DEFAULT 0,
    HtmlDecodeURL BIT NOT NULL DEFAULT 0,
    UrlEncodePreProcess BIT NOT NULL DEFAULT 0,
    UrlEncodePostProcess BIT NOT NULL DEFAULT 0,
    IsDeleted BIT NOT NULL DEFAULT 0,
    EnteredBy NVARCHAR(100) NULL,
    DateEntered DATETIME NOT NULL DEFAULT (GETDATE()),
    LastModifiedBy NVARCHAR(100) NULL,
    DateModified DATETIME NOT NULL DEFAULT (GETDATE())
);
GO

CREATE PROCEDURE dbo.spVendorList
AS
    SELECT vendor_id, vendor_name FROM dbo.Vendor (NOLOCK) WHERE active = 1 ORDER BY vendor_name;
GO
CREATE PROCEDURE dbo.spVendorListNameID2_v2
AS
    SELECT vendor_id AS retailerID, vendor_name AS retailerName, crawler_version AS crawlerVersion
    FROM dbo.Vendor (NOLOCK) WHERE active = 1 ORDER BY vendor_name;
GO
CREATE PROCEDURE dbo.spRawDataSourceTypeList
AS
    SELECT rawDataSourceTypeID, name, retailerIDToEmulate FROM dbo.RawDataSourceType (NOLOCK) ORDER BY name;
GO
CREATE PROCEDURE dbo.spPLManagerURLInsert
    @retailerID INT,
    @url NVARCHAR(2000),
    @notes NVARCHAR(500)
AS
    INSERT INTO dbo.PLManagerURL (retailerID, url, notes, dateEntered) VALUES (@retailerID, @url, @notes, GETDATE());
GO
CREATE PROCEDURE dbo.spPLManagerURLDelete
    @retailerID INT,
    @url NVARCHAR(2000)
AS
    DELETE dbo.PLManagerURL WHERE retailerID = @retailerID AND url = @url;
GO
CREATE PROCEDURE dbo.spPLManagerURLList
    @retailerID INT
AS
    SELECT url, notes FROM dbo.PLManagerURL (NOLOCK) WHERE retailerID = @retailerID ORDER BY notes;
GO
CREATE PROCEDURE dbo.spPLManagerSellerNoteList
    @retailerID INT
AS
    SELECT note FROM dbo.PLManagerSellerNote (NOLOCK) WHERE retailerID = @retailerID;
GO
CREATE PROCEDURE dbo.spPLManagerSellerNoteUpdate
    @retailerID INT,
    @note NVARCHAR(MAX)
AS
    DELETE dbo.PLManagerSellerNote WHERE retailerID = @retailerID;
    INSERT INTO dbo.PLManagerSellerNote (retailerID, note, dateModified) VALUES (@retailerID, @note, GETDATE());
GO
CREATE PROCEDURE dbo.spUpdateDBDebugListContentStoreIDBySellerID
    @sellerID INT,
    @count INT = 50
AS
    SELECT TOP (@count) contentID, url FROM dbo.DBDebugList (NOLOCK) WHERE sellerID = @sellerID ORDER BY contentID;
GO
CREATE PROCEDURE dbo.spRegExTypeList
AS
    SELECT regExTypeID, regExTypeName FROM dbo.RegExType (NOLOCK) ORDER BY regExTypeName;
GO
