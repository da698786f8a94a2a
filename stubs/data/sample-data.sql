-- Sample data for the SQL Server stand-in, loaded after db/schema.sql when the database is made.
-- $(UserName) is the OS user who runs the program: the sample approver.

INSERT INTO dbo.Vendor (vendor_id, vendor_name, crawler_version, active) VALUES
    (101, 'Acme Electronics', 'Crawler 5', 1),
    (102, 'Bolt Outlet', 'Crawler 6', 1),
    (103, 'Corner Books', 'Crawler 5', 1);
GO
INSERT INTO dbo.RawDataSourceType (rawDataSourceTypeID, name, retailerIDToEmulate) VALUES
    (1, 'Acme Product Feed', 101);
GO
INSERT INTO dbo.PLManagerURL (retailerID, url, notes, dateEntered) VALUES
    (101, 'http://127.0.0.1:18080/pages/9001', 'Orbit 55 headphones', GETDATE()),
    (101, 'http://127.0.0.1:18080/pages/9003', 'Vista 27 monitor', GETDATE()),
    (102, 'http://127.0.0.1:18080/pages/9101', 'Bolt drill', GETDATE());
GO
INSERT INTO dbo.PLManagerSellerNote (retailerID, note, dateModified) VALUES
    (101, '2026-12-01 09:00:00-Prices are shown with a dollar sign; the list price follows "Was".', GETDATE());
GO
INSERT INTO dbo.DBDebugList (contentID, sellerID, url) VALUES
    (9001, 101, 'http://www.acme.example/p/100234'),
    (9002, 101, 'http://www.acme.example/p/100871'),
    (9003, 101, 'http://www.acme.example/p/200415'),
    (9004, 101, 'http://www.acme.example/p/200990'),
    (9005, 101, 'http://www.acme.example/p/300112'),
    (9101, 102, 'http://www.bolt.example/item/77');
GO
INSERT INTO dbo.ParseDefinitionAuthorLevel (Username, AuthoringLevel) VALUES
    ('$(UserName)', 2),
    ('author1', 1);
GO
INSERT INTO dbo.ParseDefinitionTypesRequiringApproval (SellerId, ParseDefinitionFieldTypeId) VALUES
    (NULL, 3),
    (101, 17);
GO
INSERT INTO dbo.RegExType (regExTypeID, regExTypeName) VALUES
    (1, 'Product URL'),
    (2, 'Next Page');
GO
INSERT INTO dbo.SellerRegularExpression (RetailerID, RegExName, RegExTypeID, RegEx, PrependText, AppendText, BeginLocationRegEx, EndLocationRegEx, Notes, EnteredBy, LastModifiedBy) VALUES
    (101, 'Search result links', 1, 'href="(?<result>/p/\d+)"', 'http://www.acme.example', '', '<div id="results">', '</div>', 'Product links of a search page (content tab 5).', 'author1', 'author1');
GO

-- Acme Electronics: the product fields, then offers and a content tab example.
INSERT INTO dbo.ParseDefinition2 (ParseDefinitionID, RetailerID, ParseDefinitionName, Genre, EnteredBy, ModifiedBy) VALUES
    ('6F1C2A10-0001-4C3B-9E51-000000000001', 101, 'Acme Product Details', 1, 'author1', 'author1'),
    ('6F1C2A10-0002-4C3B-9E51-000000000002', 101, 'Acme Offers', 1, 'author1', 'author1'),
    ('6F1C2A10-0003-4C3B-9E51-000000000003', 102, 'Bolt Basics', 1, 'author1', 'author1');
GO
INSERT INTO dbo.ParseDefinitionItem (ParseDefinitionID, SequenceID, FieldTypeID, FieldTypeName, FieldEnrollment, BeginText, EndText, RegularExpression, RemoveWhiteSpace, TranslateHTMLEncoding, ConvertCurrency, ValidateNumericData) VALUES
    ('6F1C2A10-0001-4C3B-9E51-000000000001', 1, 1, 'PRODUCT_NAME', 1, '<h1 class="product-name">', '</h1>', '', 1, 1, 0, 0),
    ('6F1C2A10-0001-4C3B-9E51-000000000001', 2, 3, 'PRICE', 1, '<div class="price">', '</div>', '', 0, 0, 1, 1),
    ('6F1C2A10-0001-4C3B-9E51-000000000001', 3, 17, 'STOCK_STATUS', 1, '', '', '<div class="stock">(?<result>[^<]+)</div>', 0, 0, 0, 0),
    ('6F1C2A10-0001-4C3B-9E51-000000000001', 4, 10, 'MANUFACTURER', 0, '<span class="brand">Brand: ', '</span>', '', 0, 0, 0, 0),
    ('6F1C2A10-0001-4C3B-9E51-000000000001', 5, 11, 'MANUFACTURER_PART_NUMBER', 0, '<span class="mpn">Model #: ', '</span>', '', 0, 0, 0, 0),
    ('6F1C2A10-0001-4C3B-9E51-000000000001', 6, 15, 'SELLER_PRODUCT_URL', 0, '<span class="sku">Item #: ', '</span>', '', 0, 0, 0, 0),
    ('6F1C2A10-0001-4C3B-9E51-000000000001', 8, 4, 'LIST_PRICE', 0, '<div class="list-price">Was ', '</div>', '', 0, 0, 1, 0),
    ('6F1C2A10-0001-4C3B-9E51-000000000001', 9, 18, 'SHIPPING_COST', 0, 'Shipping: ', '</div>', '', 0, 0, 1, 0);
GO
INSERT INTO dbo.ParseDefinitionItem (ParseDefinitionID, SequenceID, FieldTypeID, FieldTypeName, RegularExpression, MinimumLength, MaximumLength, ValidateNumericData) VALUES
    ('6F1C2A10-0001-4C3B-9E51-000000000001', 7, 13, 'UPC', 'UPC: (?<result>\d+)', 12, 12, 1);
GO
INSERT INTO dbo.ParseDefinitionItem (ParseDefinitionID, SequenceID, FieldTypeID, FieldTypeName, RegularExpression, ValidateURL) VALUES
    ('6F1C2A10-0001-4C3B-9E51-000000000001', 10, 19, 'PRODUCT_IMAGE_URL', '<img id="main-image" src="(?<result>[^"]+)"', 1);
GO
INSERT INTO dbo.ParseDefinitionItem (ParseDefinitionID, SequenceID, FieldTypeID, FieldTypeName, BeginText, EndText, RemoveHTMLTags, TranslateHTMLEncoding, RemoveWhiteSpace) VALUES
    ('6F1C2A10-0001-4C3B-9E51-000000000001', 11, 2, 'PRODUCT_DESCRIPTION', '<div class="description">', '</div>', 1, 1, 1);
GO
INSERT INTO dbo.ParseDefinitionItem (ParseDefinitionID, SequenceID, FieldTypeID, FieldTypeName, RegularExpression, BeginLocationBoundaryText, BeginLocationBoundary, EndLocationBoundaryText, EndLocationBoundary) VALUES
    ('6F1C2A10-0001-4C3B-9E51-000000000001', 12, 20, 'CATEGORY_HTML', '<a href="[^"]*">(?<result>[^<]+)</a>', '<div id="breadcrumb">', 1, '</div>', 1);
GO
INSERT INTO dbo.ParseDefinitionItem (ParseDefinitionID, SequenceID, FieldTypeID, FieldTypeName, OverrideText) VALUES
    ('6F1C2A10-0001-4C3B-9E51-000000000001', 13, 40, 'PRODUCTCONDITION', 'NEW');
GO
INSERT INTO dbo.ParseDefinitionLogicItem (ParseDefinitionID, SequenceID, LogicA, LogicB, LogicC, CompareType, ObjectName, PreProcess) VALUES
    ('6F1C2A10-0001-4C3B-9E51-000000000001', 1, 'len(myData)', '200', 'FALSE', 2, 'VALIDDOWNLOAD', 1),
    ('6F1C2A10-0001-4C3B-9E51-000000000001', 2, 'Product not found', 'WEBDATA', 'TRUE', 6, 'PRODUCTNOTFOUND', 0);
GO
INSERT INTO dbo.ParseDefinitionItem (ParseDefinitionID, SequenceID, FieldTypeID, FieldTypeName, BeginText, EndText, RegularExpression, ContentSourceID, ContentDestinationID, ValidateDate) VALUES
    ('6F1C2A10-0002-4C3B-9E51-000000000002', 1, 50, 'OFFER_TITLE', '<div class="offer"><h3>', '</h3>', '', 1, 0, 0),
    ('6F1C2A10-0002-4C3B-9E51-000000000002', 2, 51, 'OFFER_DETAILS', '', '', '<div class="offer"><h3>[^<]*</h3><p>(?<result>[^<]+)</p>', 1, 0, 0),
    ('6F1C2A10-0002-4C3B-9E51-000000000002', 3, 53, 'OFFER_END_DATE', '<span class="offer-end">', '</span>', '', 1, 0, 1),
    ('6F1C2A10-0002-4C3B-9E51-000000000002', 4, 21, 'MISC', '<div id="product">', '<div class="price">', '', 1, 3, 0),
    ('6F1C2A10-0002-4C3B-9E51-000000000002', 5, 33, 'MODEL', 'Model #: ', '</span>', '', 3, 0, 0);
GO
INSERT INTO dbo.ParseDefinitionItem (ParseDefinitionID, SequenceID, FieldTypeID, FieldTypeName, FieldEnrollment, BeginText, EndText, ConvertCurrency) VALUES
    ('6F1C2A10-0003-4C3B-9E51-000000000003', 1, 1, 'PRODUCT_NAME', 1, '<h2 class="title">', '</h2>', 0),
    ('6F1C2A10-0003-4C3B-9E51-000000000003', 2, 3, 'PRICE', 1, '<span class="cost">', '</span>', 1);
GO
-- The price row of Acme Product Details waits for approval.
INSERT INTO dbo.ParseDefinitionItemRequiringApproval (ParseDefinitionItemId, RequestedBy, DateEntered)
    SELECT ParseDefinitionItemID, 'author1', GETDATE() FROM dbo.ParseDefinitionItem
    WHERE ParseDefinitionID = '6F1C2A10-0001-4C3B-9E51-000000000001' AND SequenceID = 2;
GO
-- Regression test contents: 9001 matches the definitions, 9005 expects a part number the page lacks.
INSERT INTO dbo.ParseDefinitionTestContent (SellerId, ContentId, Note, ParsedContent, CreatedBy, DateEntered) VALUES
    (101, 9001, 'Headphones, full page', '[{"FieldType":1,"ParsedValue":"Orbit 55 Wireless Headphones","ParseDefinitionId":"6f1c2a10-0001-4c3b-9e51-000000000001","ParseDefinitionName":"Acme Product Details"},{"FieldType":3,"ParsedValue":"129.99","ParseDefinitionId":"6f1c2a10-0001-4c3b-9e51-000000000001","ParseDefinitionName":"Acme Product Details"},{"FieldType":17,"ParsedValue":"In Stock","ParseDefinitionId":"6f1c2a10-0001-4c3b-9e51-000000000001","ParseDefinitionName":"Acme Product Details"}]', 'author1', GETDATE()),
    (101, 9005, 'Charger, part number expected', '[{"FieldType":1,"ParsedValue":"Nimbus USB Charger","ParseDefinitionId":"6f1c2a10-0001-4c3b-9e51-000000000001","ParseDefinitionName":"Acme Product Details"},{"FieldType":11,"ParsedValue":"VX-NUC2","ParseDefinitionId":"6f1c2a10-0001-4c3b-9e51-000000000001","ParseDefinitionName":"Acme Product Details"}]', 'author1', GETDATE());
GO
