// The data layer the forms rest on: the program's DbHelper, ParseDefinitionGuard and AxContentDownload
// (src/lib) and the stand-ins of the maker's ParseDefinitionHelper and Lib.DbHelper, against the
// running stand-ins. Tests write only to sellers 900+ of their own.
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using PLManager.lib;
using PLManager.types;
using PriceLister.PLCommonLib;
using PriceLister.PLCommonLib.Types;
using Xunit;
using F = PriceLister.PLCommonLib.Types.ParseDefinitionFieldTypes;

namespace PLManager.Tests
{
    /// <summary>
    /// All three helpers share one ErrorManager, so most tests end by asserting that none of their
    /// calls recorded an error.
    /// </summary>
    public class DataTests
    {
        /// <summary>
        /// Not readonly because it is passed by ref to each helper's constructor. An error recorded
        /// by any of the three shows up here.
        /// </summary>
        private ErrorManager em = new ErrorManager();
        private readonly DbHelper db;
        private readonly ParseDefinitionHelper helper;
        private readonly PriceLister.PLCommonLib.Lib.DbHelper libDb;

        public DataTests()
        {
            StandIns.Start();
            db = new DbHelper(StandIns.ConnectionString, ref em);
            helper = new ParseDefinitionHelper(StandIns.ConnectionString, ref em);
            libDb = new PriceLister.PLCommonLib.Lib.DbHelper(StandIns.ConnectionString, ref em);
        }

        private static object Sql(string sql, params object[] args)
        {
            using (var conn = new SqlConnection(StandIns.ConnectionString))
            using (var cmd = new SqlCommand(sql, conn))
            {
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>A new definition for the seller with rule rows of the given fields, saved.</summary>
        private ParseDefinition Saved(int seller, params F[] fields)
        {
            // Rule rows get SequenceID 1, 2, ... and BeginText "<b0>", "<b1>", ... in field order.
            // Every definition also gets two logic rows with LogicA "a" and "b". The copy test
            // depends on these exact values.
            var pd = new ParseDefinition
            {
                RetailerID = seller, ParseDefinitionName = "Test " + Guid.NewGuid(), CurrentUser = "tester",
                ParseDefinitionRecords = fields.Select((f, i) => new ParseDefinitionRecord { ParseDefinitionField = f, SequenceID = i + 1, BeginText = "<b" + i + ">" }).ToArray(),
                ParseDefinitionLogicRecords = new[] { new ParseDefinitionLogicRecord { SequenceID = 1, LogicA = "a" }, new ParseDefinitionLogicRecord { SequenceID = 2, LogicA = "b" } }
            };
            // Saving fills in the definition id and each row's ParseDefinitionItemID, which
            // callers read back from pd.
            helper.SaveParseDefinition(pd);
            Assert.False(em.HasErrors());
            return pd;
        }

        // src/lib/DBHelper.cs

        [Fact]
        public void SavedUrls_AndSellerNotes_AreStoredPerSeller()
        {
            // The list is ordered by note, so "Alpha title" comes first although it was saved
            // second. A query string with '?' and '&' is kept as given.
            db.SaveURL(901, "http://shop.example/p/1?a=1&b=2", "Zeta title");
            db.SaveURL(901, "http://shop.example/p/2", "Alpha title");
            var urls = db.GetPLManagerURLList(901);
            Assert.Equal(new[] { "Alpha title|http://shop.example/p/2", "Zeta title|http://shop.example/p/1?a=1&b=2" },
                urls.Rows.Cast<DataRow>().Select(r => r["notes"] + "|" + r["url"]));

            // A later note replaces the earlier one. Quotes and non-ASCII text come back
            // unchanged, and a seller with no note gives null.
            db.UpdatePLManagerSellerNote("first", 901);
            db.UpdatePLManagerSellerNote("second 'note' ü", 901);
            Assert.Equal("second 'note' ü", db.GetPLManagerNotes(901));
            Assert.Null(db.GetPLManagerNotes(902));
        }

        [Fact]
        public void PendingItem_IsListed_AndApprovalMovesItToHistory()
        {
            // The seller row is inserted directly, marked inactive. The pending list still shows
            // it with its name from the Vendor table.
            Sql("INSERT INTO dbo.Vendor (vendor_id, vendor_name, crawler_version, active) VALUES (@p0, 'Pending Shop', 'Crawler 5', 0)", 903);
            var pd = Saved(903, F.PRICE);
            int item = pd.ParseDefinitionRecords[0].ParseDefinitionItemID;
            Sql("INSERT INTO dbo.ParseDefinitionItemRequiringApproval (ParseDefinitionItemId, RequestedBy, DateEntered) VALUES (@p0, 'author1', GETDATE())", item);

            // Assert.Single with a predicate requires exactly one pending entry for this item
            // among whatever other tests queued.
            var pending = Assert.Single(db.GetPendingParseDefinitions(), p => p.ParseDefinitionItemId == item);
            Assert.Equal((903, "Pending Shop", pd.ParseDefinitionName, "PRICE", "author1", pd.ParseDefinitionID),
                (pending.RetailerId, pending.RetailerName, pending.ParseDefinitionName, pending.TypeName, pending.RequestedBy, pending.ParseDefinitionId));
            // RequestedOn comes from GETDATE at insert, so it must lie within an hour of the
            // test's clock either way.
            Assert.True((DateTime.Now - pending.RequestedOn).Duration() < TimeSpan.FromHours(1));

            db.ApproveParseDefinitionItem(item, "boss");
            Assert.Equal(0L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM dbo.ParseDefinitionItemRequiringApproval WHERE ParseDefinitionItemId = @p0", item)));
            Assert.Equal(1L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM dbo.ParseDefinitionItemApprovalHistory WHERE ParseDefinitionItemId = @p0 AND RequestedBy = 'author1' AND ApprovedBy = 'boss'", item)));
            Assert.DoesNotContain(db.GetPendingParseDefinitions(), p => p.ParseDefinitionItemId == item);
        }

        [Fact]
        public void TestContent_InsertUpdateDelete_AndInsertAgainReplacesTheDeletedRow()
        {
            // 5,000,000,001 exceeds Int32.MaxValue (2,147,483,647), so any step that narrowed the
            // id to int would lose it.
            const long id = 5000000001L; // beyond int
            db.InsertTestContent(new ParseDefinitionTestContent { SellerId = 904, ContentId = id, Note = "first", ParsedContentAsJson = "[]", CreatedBy = "author1" });
            var got = db.GetTestContent(904, id);
            // A new content has an empty UpdatedBy, not null, and no DateUpdated.
            Assert.Equal((id, "first", "[]", "author1", "", (DateTime?)null), (got.ContentId, got.Note, got.ParsedContentAsJson, got.CreatedBy, got.UpdatedBy, got.DateUpdated));

            // The update changes note and JSON and sets UpdatedBy and DateUpdated, while CreatedBy
            // keeps its first value.
            db.UpdateTestContent(new ParseDefinitionTestContent { SellerId = 904, ContentId = id, Note = "second", ParsedContentAsJson = "[1]", UpdatedBy = "author2" });
            got = db.GetTestContent(904, id);
            Assert.Equal(("second", "[1]", "author1", "author2"), (got.Note, got.ParsedContentAsJson, got.CreatedBy, got.UpdatedBy));
            Assert.NotNull(got.DateUpdated);
            var listed = Assert.Single(db.GetParseDefinitionTestContents(904));
            Assert.Equal((id, "second", "[1]"), (listed.ContentId, listed.Note, listed.ParsedContentAsJson));
            Assert.NotNull(listed.DateUpdated);

            db.DeleteTestContent(904, id, "author2");
            Assert.Null(db.GetTestContent(904, id));
            Assert.Empty(db.GetParseDefinitionTestContents(904));

            // Inserting the deleted key again leaves one row for the seller, with creator and
            // update fields from the new insert only.
            db.InsertTestContent(new ParseDefinitionTestContent { SellerId = 904, ContentId = id, Note = "third", ParsedContentAsJson = "[2]", CreatedBy = "author3" });
            got = db.GetTestContent(904, id);
            Assert.Equal(("third", "author3", "", (DateTime?)null), (got.Note, got.CreatedBy, got.UpdatedBy, got.DateUpdated));
            Assert.Equal(1L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM dbo.ParseDefinitionTestContent WHERE SellerId = 904")));
        }

        [Fact]
        public void IsUserApprover_OnlyForAuthoringLevel2()
        {
            // The current Windows user counts as an approver in the test data; author1 and an
            // unknown name do not.
            Assert.True(db.IsUserApprover(Environment.UserName));
            Assert.False(db.IsUserApprover("author1"));
            Assert.False(db.IsUserApprover("nobody"));
        }

        [Fact]
        public void GetAlexandriaContentIDs_GivesAtMostCountIdsAsLongs()
        {
            // A count of 3 gives the first three ids. A count of 50 gives all five of seller 101,
            // never more than exist. The column is typed as long.
            var ids = db.GetAlexandriaContentIDs(101, 3);
            Assert.Equal(typeof(long), ids.Columns["contentID"].DataType);
            Assert.Equal(new[] { 9001L, 9002L, 9003L }, ids.Rows.Cast<DataRow>().Select(r => (long)r["contentID"]));
            Assert.Equal(5, db.GetAlexandriaContentIDs(101, 50).Rows.Count);
        }

        // src/lib/ParseDefinitionGuard.cs

        [Fact]
        public void Guard_QueuesChangedApprovalTypeRows_OfLevel1AuthorsOnly()
        {
            // The current user is saved because AuthenticatedUser.CurrentUser is shared process
            // state and is changed below. It is restored in the finally block.
            var pd = Saved(905, F.PRICE, F.STOCK_STATUS, F.PRODUCT_NAME);
            int price = pd.ParseDefinitionRecords[0].ParseDefinitionItemID, stock = pd.ParseDefinitionRecords[1].ParseDefinitionItemID;
            var guard = new ParseDefinitionGuard(StandIns.ConnectionString);
            string user = AuthenticatedUser.CurrentUser.UserName;
            try
            {
                guard.SetParseDefinitionItemRequiringApproval(pd); // an approver: nothing queued
                Assert.False(guard.IsWaitingApproval(price));

                AuthenticatedUser.CurrentUser.UserName = "author1";
                // As author1, every row is new, yet only the PRICE row is queued for seller 905.
                guard.SetParseDefinitionItemRequiringApproval(pd);
                Assert.Equal(new[] { true, false, false }, pd.ParseDefinitionRecords.Select(r => guard.IsWaitingApproval(r.ParseDefinitionItemID)));

                // Saved again: only the edited stock row changed; STOCK_STATUS needs approval for seller 101.
                pd.ParseDefinitionRecords[1].BeginText = "<stock>";
                helper.SaveParseDefinition(pd);
                // After the second save only the edited row has HasChanged. RetailerID is then
                // changed only in memory, so the guard applies seller 101's rule without the
                // definition moving.
                Assert.Equal(new[] { false, true, false }, pd.ParseDefinitionRecords.Select(r => r.HasChanged));
                pd.RetailerID = 101;
                guard.SetParseDefinitionItemRequiringApproval(pd);
                Assert.True(guard.IsWaitingApproval(stock));

                pd.ParseDefinitionRecords[0].BeginText = "<price>";
                helper.SaveParseDefinition(pd);
                // The PRICE row is edited and guarded again while already queued, and it still has
                // a single queue row.
                guard.SetParseDefinitionItemRequiringApproval(pd);
                Assert.Equal(1L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM dbo.ParseDefinitionItemRequiringApproval WHERE ParseDefinitionItemId = @p0", price)));
            }
            finally
            {
                AuthenticatedUser.CurrentUser.UserName = user;
            }
        }

        // stubs/PriceLister/PLCommonLib: ParseDefinitionHelper and Lib.DbHelper

        [Fact]
        public void SaveThenReload_KeepsEveryField_AndGivesIdsToNewRows()
        {
            // The decimals include a negative maximum, and the field and enrollment enums are set
            // explicitly. The loop below fills only string, int and bool properties.
            var record = new ParseDefinitionRecord { ParseDefinitionField = F.OFFER_TAGS, FieldEnrollment = FieldEnrollmentTypes.REQUIRED, MinimumValue = 12.34m, MaximumValue = -0.05m };
            int n = 0;
            // Each string property gets its own name plus quotes, non-ASCII and markup. Each int
            // gets 100 plus its position among the properties, so the third property gets 103 and
            // no two ints match. Each bool is flipped from its current value.
            foreach (var p in typeof(ParseDefinitionRecord).GetProperties().Where(p => p.Name != "ParseDefinitionItemID"))
            {
                n++;
                if (p.PropertyType == typeof(string)) p.SetValue(record, p.Name + " 'q' \"dq\" ü€日本 <a>&amp;");
                else if (p.PropertyType == typeof(int)) p.SetValue(record, 100 + n);
                else if (p.PropertyType == typeof(bool)) p.SetValue(record, !(bool)p.GetValue(record));
            }
            var logic = new ParseDefinitionLogicRecord { SequenceID = 7, LogicA = "len(myData)", LogicB = "O'Brien ü", LogicC = "TRUE", ParseCompareType = CompareOperatorTypes.GREATERTHANOREQUALTO, _Object = "VALIDDOWNLOAD", PreProcess = true };
            var pd = new ParseDefinition { RetailerID = 906, ParseDefinitionName = "Quote's \"ü\" def", CurrentUser = "tester", ParseDefinitionRecords = new[] { record }, ParseDefinitionLogicRecords = new[] { logic } };
            helper.SaveParseDefinition(pd);
            Assert.False(em.HasErrors());
            Assert.NotEqual(Guid.Empty, pd.ParseDefinitionID);
            // Save gives the definition a new Guid and gives the rule and logic rows positive ids.
            Assert.True(record.ParseDefinitionItemID > 0 && logic.ParseDefinitionLogicRecordID > 0);

            var loaded = helper.GetParseDefinition(pd.ParseDefinitionID);
            Assert.Equal((906, pd.ParseDefinitionName, "tester"), (loaded.RetailerID, loaded.ParseDefinitionName, loaded.CurrentUser));
            var back = Assert.Single(loaded.ParseDefinitionRecords);
            // Every property except the four listed is compared. Equals(object, object) is used so
            // boxed values are compared by value.
            foreach (var p in typeof(ParseDefinitionRecord).GetProperties().Where(p => !new[] { "HasChanged", "ParsedData1", "ParsedData2", "ValidParse" }.Contains(p.Name)))
                Assert.True(Equals(p.GetValue(record), p.GetValue(back)), p.Name + ": " + p.GetValue(record) + " <> " + p.GetValue(back));
            var logicBack = Assert.Single(loaded.ParseDefinitionLogicRecords);
            foreach (var p in typeof(ParseDefinitionLogicRecord).GetProperties())
                Assert.True(Equals(p.GetValue(logic), p.GetValue(logicBack)), p.Name);
        }

        [Fact]
        public void HasChanged_MarksOnlyNewAndEditedRows()
        {
            // Reloading first means HasChanged starts from what the database returns. Then the
            // second row is edited and a third row without an id is added.
            var pd = helper.GetParseDefinition(Saved(907, F.PRICE, F.UPC).ParseDefinitionID);
            pd.ParseDefinitionRecords[1].MinimumValue = 0.5m;
            pd.ParseDefinitionRecords = pd.ParseDefinitionRecords.Concat(new[] { new ParseDefinitionRecord { SequenceID = 3 } }).ToArray();
            helper.SaveParseDefinition(pd);
            // The flags describe only the last save: the untouched row is false, while the edited
            // and the new row are true.
            Assert.Equal(new[] { false, true, true }, pd.ParseDefinitionRecords.Select(r => r.HasChanged));

            // A save without edits clears every flag. Changing only the field type of the first
            // row then counts as an edit.
            helper.SaveParseDefinition(pd);
            Assert.All(pd.ParseDefinitionRecords, r => Assert.False(r.HasChanged));
            pd.ParseDefinitionRecords[0].ParseDefinitionField = F.BASKETPRICE;
            helper.SaveParseDefinition(pd);
            Assert.Equal(new[] { true, false, false }, pd.ParseDefinitionRecords.Select(r => r.HasChanged));
        }

        [Fact]
        public void CopyParseDefinition_CopiesRowsUnderNewIds_AndLeavesTheSource()
        {
            var source = Saved(908, F.PRICE, F.SKU);
            // The copy is listed once under seller 909 with the given name. Its id comes back as
            // text and is parsed into a Guid.
            libDb.CopyParseDefinition(909, source.ParseDefinitionID, "Copied", "copier");
            var row = Assert.Single(libDb.GetAllParseDefinitionsByRetailer(909).Rows.Cast<DataRow>());
            Assert.Equal("Copied", row["parseDefinitionName"]);
            var copy = helper.GetParseDefinition(new Guid(row["parseDefinitionID"].ToString()));
            var again = helper.GetParseDefinition(source.ParseDefinitionID);

            Assert.Equal(new[] { "<b0>", "<b1>" }, copy.ParseDefinitionRecords.Select(r => r.BeginText));
            Assert.Equal(new[] { "PRICE", "SKU" }, copy.ParseDefinitionRecords.Select(r => r.ParseDefinitionField.ToString()));
            Assert.Equal(new[] { "a", "b" }, copy.ParseDefinitionLogicRecords.Select(r => r.LogicA));
            // No item or logic id is shared between copy and source, while the source keeps its
            // seller, name and ids.
            Assert.Empty(copy.ParseDefinitionRecords.Select(r => r.ParseDefinitionItemID).Intersect(source.ParseDefinitionRecords.Select(r => r.ParseDefinitionItemID)));
            Assert.Empty(copy.ParseDefinitionLogicRecords.Select(r => r.ParseDefinitionLogicRecordID).Intersect(source.ParseDefinitionLogicRecords.Select(r => r.ParseDefinitionLogicRecordID)));
            Assert.Equal((908, source.ParseDefinitionName), (again.RetailerID, again.ParseDefinitionName));
            Assert.Equal(source.ParseDefinitionRecords.Select(r => r.ParseDefinitionItemID), again.ParseDefinitionRecords.Select(r => r.ParseDefinitionItemID));
            Assert.Equal(source.ParseDefinitionLogicRecords.Select(r => r.ParseDefinitionLogicRecordID), again.ParseDefinitionLogicRecords.Select(r => r.ParseDefinitionLogicRecordID));
        }

        [Fact]
        public void Deletes_HideTheDefinition_AndRemoveRuleAndLogicRows()
        {
            var pd = Saved(910, F.PRICE, F.SKU);
            // Removing single rows leaves the definition loadable, with only the SKU row and the
            // logic row "a" left.
            libDb.DeleteParseDefinitionItem(pd.ParseDefinitionRecords[0].ParseDefinitionItemID);
            libDb.DeleteParseLogicItem(pd.ParseDefinitionLogicRecords[1].ParseDefinitionLogicRecordID);
            var loaded = Assert.Single(helper.LoadParseDefinitionsForRetailer(910));
            Assert.Equal(F.SKU, Assert.Single(loaded.ParseDefinitionRecords).ParseDefinitionField);
            Assert.Equal("a", Assert.Single(loaded.ParseDefinitionLogicRecords).LogicA);

            // After deleting the whole definition as "deleter", it is neither loaded nor listed
            // for the seller.
            libDb.DeleteParseDefinition(pd.ParseDefinitionID, "deleter");
            Assert.Empty(helper.LoadParseDefinitionsForRetailer(910));
            Assert.Equal(0, libDb.GetAllParseDefinitionsByRetailer(910).Rows.Count);
            Assert.False(em.HasErrors());
        }

        [Fact]
        public void Failures_ReachTheErrorManager()
        {
            Guid unknown = Guid.NewGuid();
            // An unknown Guid gives null plus an error whose system text contains the Guid. The
            // match ignores case.
            Assert.Null(helper.GetParseDefinition(unknown));
            Assert.Contains(unknown.ToString(), em.GetError(0).ErrorDescriptionSystem, StringComparison.OrdinalIgnoreCase);

            var bad = new ErrorManager();
            // A local address on port 1 with a three-second timeout is expected to fail to
            // connect. Both calls return empty results instead of throwing, and each adds its own
            // error, at indices 0 and 1.
            string badConnection = "Data Source=127.0.0.1,1;Initial Catalog=PriceLister_dev;User ID=x;Password=x;Connect Timeout=3";
            Assert.Empty(new ParseDefinitionHelper(badConnection, ref bad).LoadParseDefinitionsForRetailer(101));
            Assert.Equal(0, new PriceLister.PLCommonLib.Lib.DbHelper(badConnection, ref bad).GetActiveRetailerList().Rows.Count);
            Assert.True(bad.HasErrors());
            Assert.False(string.IsNullOrEmpty(bad.GetError(0).ErrorDescriptionSystem));
            Assert.False(string.IsNullOrEmpty(bad.GetError(1).ErrorDescriptionSystem));
        }

        [Fact]
        public void SellerRegularExpression_InsertThenUpdate_ListedWithTypeName()
        {
            // RegExID 0 inserts a new expression, and type id 2 is listed as "Next Page". The
            // first five flags come back in the order asserted below.
            helper.SellerRegularExpressionUpsert(0, "Next link", "rel=\"next\" href=\"(?<result>[^\"]+)\"", "http://x", "", "<nav>", "</nav>", "ü note", 911, 2, true, false, true, false, true, false, "author1");
            var added = Assert.Single(helper.LoadSellerRegularExpressions(911));
            Assert.Equal(("Next link", "Next Page", "rel=\"next\" href=\"(?<result>[^\"]+)\"", "http://x", "<nav>", "</nav>", "ü note", "author1"),
                (added.RegExName, added.RegExTypeName, added.RegEx, added.PrependText, added.BeginLocationRegEx, added.EndLocationRegEx, added.Notes, added.EnteredBy));
            Assert.Equal((true, false, true, false, true), (added.UrlDecodePreProcess, added.UrlDecodePostProcess, added.HtmlDecodeURL, added.UrlEncodePreProcess, added.UrlEncodePostProcess));

            // The same RegExID updates the row: type 1 is listed as "Product URL", EnteredBy stays
            // author1, and author2 becomes LastModifiedBy.
            helper.SellerRegularExpressionUpsert(added.RegExID, "Links", "/p/\\d+", "", "", "", "", "", 911, 1, false, true, false, true, false, false, "author2");
            var updated = Assert.Single(helper.LoadSellerRegularExpressions(911));
            Assert.Equal((added.RegExID, "Links", "Product URL", "/p/\\d+", "author1", "author2", true, false),
                (updated.RegExID, updated.RegExName, updated.RegExTypeName, updated.RegEx, updated.EnteredBy, updated.LastModifiedBy, updated.UrlDecodePostProcess, updated.HtmlDecodeURL));

            // With the last flag set to true, the expression is no longer listed for the seller.
            helper.SellerRegularExpressionUpsert(added.RegExID, "Links", "", "", "", "", "", "", 911, 1, false, false, false, false, false, true, "author2");
            Assert.Empty(helper.LoadSellerRegularExpressions(911));
            Assert.False(em.HasErrors());
        }

        [Fact]
        public void RetailerAndDataProviderLists_HaveTheColumnsImportReads()
        {
            var sellers = libDb.GetActiveRetailerList();
            Assert.Contains(sellers.Rows.Cast<DataRow>(), r => Convert.ToInt32(r["vendor_id"]) == 102 && (string)r["vendor_name"] == "Bolt Outlet");
            // Only the first provider row is checked: its type id, name and the seller id it
            // emulates.
            var provider = libDb.GetRawDataProviders().Rows.Cast<DataRow>().First();
            Assert.Equal((1, "Acme Product Feed", 101), (Convert.ToInt32(provider["rawDataSourceTypeID"]), (string)provider["name"], Convert.ToInt32(provider["retailerIDToEmulate"])));
            Assert.False(em.HasErrors());
        }

        // src/lib/AxContentDownload.cs

        [Fact]
        public void ContentStore_GivesThePageAndItsSeller_OrTheErrorTextForAnUnknownId()
        {
            // The key is read from the "myKey" app setting. The expected page is the file stored
            // for content 9001 of seller 101.
            var key = new Guid(ConfigurationManager.AppSettings["myKey"]);
            string page = File.ReadAllText(Path.Combine(StandIns.Root, "stubs/data/pages/9001_101.html"));
            var download = new AxContentDownload();
            Assert.Equal(page, download.GetContent(9001, key).Result);
            var item = download.GetContentWithMetaData(9001, key).Result;
            Assert.Equal((101, page), (item.SellerId, item.HtmlContent));

            // An unknown id does not throw. GetContent returns text containing "error occured",
            // and the metadata call gives SellerId 0.
            Assert.Contains("error occured", download.GetContent(424242, key).Result);
            Assert.Equal(0, download.GetContentWithMetaData(424242, key).Result.SellerId);
        }
    }
}
