// The Parse Definitions dialog (ParseDefinitions*.cs), run through the dialog's handlers as
// its buttons, keys and lists run them. Tests that write use sellers 950-959 of their own.
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PLManager.types;
using PriceLister.InternetDataAccess.Lib;
using PriceLister.PLCommonLib;
using PriceLister.PLCommonLib.Types;
using Xunit;
using F = PriceLister.PLCommonLib.Types.ParseDefinitionFieldTypes;

namespace PLManager.Tests
{
    /// <summary>
    /// Drives the parse definitions dialog through its own handlers, called by name with Ui.Call,
    /// and checks what it shows and what it stores. Each test opens the dialog with Open inside a
    /// using block for a Ui, acts on controls found by name through G, Text and Items, and then
    /// asserts on the dialog and on ui.Messages. Where a test needs its own data, Define stores
    /// definitions before Open, so the dialog's Load lists them. Stored state is read back through
    /// a fresh ParseDefinitionHelper from Helper, so what the dialog saved can be checked apart
    /// from what it shows. A test that opens a child dialog sets ui.OnDialog to a callback that
    /// works that child form.
    /// </summary>
    public class ParseDefinitionsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so StandIns.Start runs before every test in
        /// this class.
        /// </summary>
        public ParseDefinitionsTests()
        {
            StandIns.Start();
        }

        /// <summary>
        /// Maps a page name to an HTML file under StandIns.Root: "9001_101" reads
        /// stubs/data/pages/9001_101.html. File.ReadAllText throws if that file is absent.
        /// </summary>
        private static string Page(string name) => File.ReadAllText(Path.Combine(StandIns.Root, "stubs/data/pages", name + ".html"));

        /// <summary>The dialog as the main window opens it, shown (its Load fills the lists).</summary>
        private static ParseDefinitions Open(int seller, string page = "9001_101", long contentId = 0)
        {
            // A null page opens the dialog on empty text rather than reading a file, for tests
            // that load their content by id or need none.
            string text = page == null ? "" : Page(page);
            // Only a positive contentId picks the four-argument constructor; the default 0 uses
            // the three-argument one. The first test passes 9001 and expects the content id box to
            // show "9001".
            var form = contentId > 0 ? new ParseDefinitions(seller, text, new CookieManager(), contentId) : new ParseDefinitions(seller, text, new CookieManager());
            // Show, not ShowDialog, so that the call returns and the test can go on driving the
            // form while Load has already filled its lists.
            form.Show();
            return form;
        }

        private static T G<T>(Form f, string name) => Ui.Get<T>(f, name);
        private static string Text(Form f, string name) => Ui.Get<Control>(f, name).Text;
        /// <summary>
        /// Each item is turned into text with ToString, so the list's items are compared as
        /// strings.
        /// </summary>
        private static string[] Items(Form f, string list) => G<ListBox>(f, list).Items.Cast<object>().Select(x => x.ToString()).ToArray();
        /// <summary>
        /// Handlers get a null sender and EventArgs.Empty, so this only suits handlers that take
        /// nothing from either.
        /// </summary>
        private static void Click(Form f, string handler) => Ui.Call(f, handler, null, EventArgs.Empty);
        /// <summary>
        /// Every hot key goes through hotKeys_KeyDown with the form as sender; the tests use F5,
        /// F10, Ctrl+S and Ctrl+N.
        /// </summary>
        private static void Key(Form f, Keys keys) => Ui.Call(f, "hotKeys_KeyDown", f, new KeyEventArgs(keys));
        /// <summary>
        /// Casts every item to ParseGroup, so a list holding another item type throws here.
        /// </summary>
        private static string[] Names(Form f) => G<ListBox>(f, "_parseDefinitionList").Items.Cast<ParseGroup>().Select(g => g.ParseDefinitionName).ToArray();
        /// <summary>
        /// A name that is not listed gives Array.IndexOf -1, and setting SelectedIndex to -1 clears
        /// the selection. The tests that follow rely on the dialog showing the selected
        /// definition's rows once the index changes.
        /// </summary>
        private static void Select(Form f, string name) => G<ListBox>(f, "_parseDefinitionList").SelectedIndex = Array.IndexOf(Names(f), name);

        /// <summary>Rule rows as the user sees them, top to bottom.</summary>
        private static ucParseDefinition[] Rows(Form f) => G<Panel>(f, "panel1").Controls.Cast<ucParseDefinition>().OrderBy(r => r.Top).ToArray();
        /// <summary>
        /// Joins the field names in array order, for example "PRODUCT_NAME,PRICE", so a test can
        /// compare a row order as one string.
        /// </summary>
        private static string Fields(ParseDefinitionRecord[] records) => string.Join(",", records.Select(r => r.ParseDefinitionField));
        private static string Fields(ucParseDefinition[] rows) => string.Join(",", rows.Select(r => r.ParseDefinitionField));
        /// <summary>
        /// Keeps panel2's control order, with no sort by position; where the order matters, the
        /// tests sort by SequenceID.
        /// </summary>
        private static ucParseDefinitionLogic[] LogicRows(Form f) => G<Panel>(f, "panel2").Controls.Cast<ucParseDefinitionLogic>().ToArray();

        private static ParseDefinitionHelper Helper()
        {
            // The ErrorManager is passed by ref, and each call builds a new helper on the same
            // connection string, so nothing is shared between reads.
            var errors = new ErrorManager();
            return new ParseDefinitionHelper(StandIns.ConnectionString, ref errors);
        }

        /// <summary>
        /// Begin, end and override text default to empty; SequenceID is left unset for Define to
        /// number.
        /// </summary>
        private static ParseDefinitionRecord Row(F field, string begin = "", string end = "", string overrideText = "") =>
            new ParseDefinitionRecord { ParseDefinitionField = field, BeginText = begin, EndText = end, OverrideText = overrideText };

        /// <summary>Stores a definition of the given rows (numbered in order) for a seller; its id.</summary>
        private static Guid Define(int seller, string name, ParseDefinitionRecord[] rows, params ParseDefinitionLogicRecord[] logic)
        {
            // Numbers the rows 1..n in array order. This changes the records that were passed in.
            for (int i = 0; i < rows.Length; i++)
                rows[i].SequenceID = i + 1;
            var pd = new ParseDefinition { ParseDefinitionName = name, RetailerID = seller, CurrentUser = "tester", ParseDefinitionRecords = rows, ParseDefinitionLogicRecords = logic };
            // The id is read from pd after SaveParseDefinition, so it is whatever value the save
            // leaves on that object.
            Helper().SaveParseDefinition(pd);
            return pd.ParseDefinitionID;
        }

        /// <summary>
        /// The product name rule that several tests use: text between the product-name h1 tag and
        /// the closing h1 tag.
        /// </summary>
        private static ParseDefinitionRecord Title() => Row(F.PRODUCT_NAME, "<h1 class=\"product-name\">", "</h1>");

        [Fact]
        public void Open_ListsDefinitionsRegexesNotesAndTheTestContentNote()
        {
            // Opens seller 101 on page 9001 with content id 9001, so the test content note stored
            // for that content can be shown as well.
            using (var ui = new Ui())
            using (var form = Open(101, "9001_101", 9001))
            {
                Assert.Contains("Acme Offers", Names(form));
                Assert.Contains("Acme Product Details", Names(form));
                // Seller regular expressions sit in their own list as ParseGroup items, next to
                // the definitions list.
                Assert.Contains(G<ListBox>(form, "_RegExsList").Items.Cast<ParseGroup>(), g => g.ParseDefinitionName == "Search result links");
                Assert.Contains("Prices are shown with a dollar sign", Text(form, "_Notes"));
                Assert.Equal("9001", Text(form, "__ContentStoreIDText"));
                Assert.Equal("Headphones, full page", Text(form, "txtTestContentNote"));
                // An empty ui.Messages means that opening the dialog raised no message.
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void RuleRow_RoundTripsEveryRecordFieldThroughTheFormsBuild()
        {
            // The enum and decimal properties get non-default values here, because the loop below
            // only sets string, int and bool properties.
            var record = new ParseDefinitionRecord { ParseDefinitionField = F.OFFER_TAGS, FieldEnrollment = FieldEnrollmentTypes.REQUIRED, MinimumValue = 12.34m, MaximumValue = 99.5m };
            int n = 0;
            // Fills every writable property so that a field dropped on the way through the row
            // would show. Strings get the property name plus a non-ASCII letter and markup. Ints
            // get n % 5 + 1, which is always 1 to 5 and never 0; the 7th property, for example,
            // gets 3. Bools are flipped from their current value.
            foreach (var p in typeof(ParseDefinitionRecord).GetProperties().Where(p => p.CanWrite))
            {
                n++;
                if (p.PropertyType == typeof(string)) p.SetValue(record, p.Name + " ü <a>");
                else if (p.PropertyType == typeof(int)) p.SetValue(record, n % 5 + 1);
                else if (p.PropertyType == typeof(bool)) p.SetValue(record, !(bool)p.GetValue(record));
            }
            // Seller 959 with no page; no definition is selected, so panel1 holds no rows until
            // the one below is added.
            using (new Ui())
            using (var form = Open(959, null))
            {
                var row = new ucParseDefinition(959);
                row.SetParseDefinitionRecord(record);
                // The row is added straight into panel1 because
                // BuildParseDefinitionRecordArrayFromForm reads its records from the rows in that
                // panel.
                G<Panel>(form, "panel1").Controls.Add(row);
                // Assert.Single checks that the build returns exactly one record, the one from the
                // added row.
                var built = Assert.Single((ParseDefinitionRecord[])Ui.Call(form, "BuildParseDefinitionRecordArrayFromForm", false));
                // These properties are left out of the comparison. The static Equals compares
                // boxed values and copes with null on either side.
                foreach (var p in typeof(ParseDefinitionRecord).GetProperties().Where(p => !new[] { "ParseDefinitionName", "HasChanged", "ParsedData1", "ParsedData2", "ValidParse" }.Contains(p.Name)))
                    Assert.True(Equals(p.GetValue(record), p.GetValue(built)), p.Name + ": " + p.GetValue(record) + " <> " + p.GetValue(built));
            }
        }

        [Fact]
        public void SelectDefinition_ShowsItsRowsInSequence_AndMarksRowsWaitingForApproval()
        {
            using (var ui = new Ui())
            using (var form = Open(101))
            {
                Select(form, "Acme Product Details");
                ucParseDefinition[] rows = Rows(form);
                // The 13 rows come out in SequenceID order 1..13 when sorted by their Top
                // position, so the dialog places them top to bottom by sequence.
                Assert.Equal(Enumerable.Range(1, 13), rows.Select(r => r.SequenceID));
                Assert.StartsWith("PRODUCT_NAME,PRICE,STOCK_STATUS,", Fields(rows));
                Assert.Equal(F.PRODUCTCONDITION, rows[12].ParseDefinitionField);
                // Of all the rows, only row 2 is flagged as waiting for approval.
                Assert.Equal(new[] { 2 }, rows.Where(r => r.IsPendingApproval).Select(r => r.SequenceID));
                Assert.Equal("13", Text(form, "lblControlCount"));
                // Logic rows are sorted by SequenceID here, because LogicRows keeps panel order.
                Assert.Equal(new[] { "VALIDDOWNLOAD", "PRODUCTNOTFOUND" }, LogicRows(form).OrderBy(l => l.SequenceID).Select(l => l._Object));
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void RuleRows_InsertAtAPositionThenDeleteOne_AndLogicRows_AddThenRemove()
        {
            // Seller 951 gets three rules and one stored logic row, so that the adds and removes
            // below can be checked against what is stored.
            Guid id = Define(951, "Edit me", new[] { Title(), Row(F.PRICE, "<div class=\"price\">", "</div>"), Row(F.STOCK_STATUS, "<div class=\"stock\">", "</div>") },
                new ParseDefinitionLogicRecord { SequenceID = 1, LogicA = "len(myData)", LogicB = "200", LogicC = "FALSE", ParseCompareType = CompareOperatorTypes.LESSTHAN, _Object = "VALIDDOWNLOAD" });
            using (var ui = new Ui())
            using (var form = Open(951))
            {
                Select(form, "Edit me");
                // The same text box gives the position for both adding and deleting a rule row.
                G<TextBox>(form, "_ParseDefinitionIndexToDelete").Text = "2";
                // Inserting at position 2 of [NAME, PRICE, STOCK] gives [NAME, new, PRICE, STOCK]
                // numbered 1..4. The new row reads as PRODUCT_NAME, and its item id of 0 shows it
                // is not stored yet.
                Click(form, "btnAddDefinition_Click");
                Assert.Equal(new[] { 1, 2, 3, 4 }, Rows(form).Select(r => r.SequenceID));
                Assert.Equal("PRODUCT_NAME,PRODUCT_NAME,PRICE,STOCK_STATUS", Fields(Rows(form)));
                Assert.Equal(0, Rows(form)[1].ParseDefinitionItemID);

                // Deleting the row shown at position 3 (PRICE) removes that row, here and stored.
                G<TextBox>(form, "_ParseDefinitionIndexToDelete").Text = "3";
                // After the delete, the stored definition holds only PRODUCT_NAME and
                // STOCK_STATUS, because the inserted row was never saved.
                Click(form, "btnDeleteParseDefinition_Click");
                Assert.Equal("PRODUCT_NAME,PRODUCT_NAME,STOCK_STATUS", Fields(Rows(form)));
                Assert.Equal(new[] { 1, 2, 3 }, Rows(form).Select(r => r.SequenceID));
                Assert.Equal("3", Text(form, "lblControlCount"));
                Assert.Equal("PRODUCT_NAME,STOCK_STATUS", Fields(Helper().GetParseDefinition(id).ParseDefinitionRecords));

                // A new logic row is numbered after the existing one, giving sequences 1 and 2.
                Click(form, "btnAddLogicDefinition_Click");
                Assert.Equal(new[] { 1, 2 }, LogicRows(form).Select(l => l.SequenceID));
                // The stored type is shown; a new row without one is read as the first type.
                var logic = (ParseDefinitionLogicRecord[])Ui.Call(form, "BuildParseDefinitionLogicRecordArrayFromForm", false);
                Assert.Equal(new[] { "LESSTHAN", "EQUALS" }, logic.OrderBy(l => l.SequenceID).Select(l => l.ParseCompareType.ToString()));
                // Setting the compare type on a logic row and reading it back gives the same
                // value.
                LogicRows(form)[0].ParseCompareType = CompareOperatorTypes.EXISTS;
                Assert.Equal(CompareOperatorTypes.EXISTS, LogicRows(form)[0].ParseCompareType);
                G<TextBox>(form, "_logicDefinition").Text = "1";
                // Removing sequence 1 takes out the stored logic row. The new row left behind is
                // renumbered to 1, still has an empty _Object, and the stored logic list becomes
                // empty.
                Click(form, "btnRemoveDefinition_Click");
                Assert.Equal(new[] { 1 }, LogicRows(form).Select(l => l.SequenceID));
                Assert.Equal("", LogicRows(form)[0]._Object);
                Assert.Empty(Helper().GetParseDefinition(id).ParseDefinitionLogicRecords);
                // Exactly one recorded message is the rule-row delete confirmation; removing the
                // logic row adds no such confirmation.
                Assert.Single(ui.Messages, m => m.StartsWith("Are you sure you want to delete the following sequence?"));
            }
        }

        [Theory]
        [InlineData("0", 5, "New ParseDefinition NOT added!")]
        [InlineData("x", 6, null)]
        [InlineData("99", 6, null)]
        public void AddRuleRow_RefusesPositionZero_AndAppendsForATextOrTooLargePosition(string position, int rowsAfter, string message)
        {
            // The "Acme Offers" definition starts with five rule rows, so the expected counts are
            // 5 when the add is refused and 6 when it goes through.
            using (var ui = new Ui())
            using (var form = Open(101))
            {
                Select(form, "Acme Offers");
                G<TextBox>(form, "_ParseDefinitionIndexToDelete").Text = position;
                Click(form, "btnAddDefinition_Click");
                ucParseDefinition[] rows = Rows(form);
                Assert.Equal(rowsAfter, rows.Length);
                if (message == null)
                    Assert.Equal((6, 0), (rows[5].SequenceID, rows[5].ParseDefinitionItemID));
                // Position "0" gives only the refusal message; a text position and one beyond the
                // row count add a row with no message.
                Assert.Equal(message == null ? new string[0] : new[] { message }, ui.Messages);
            }
        }

        [Fact]
        public void ParseCurrent_FillsTheFieldLists_ColoursRows_AndFillsContentTabs()
        {
            using (var ui = new Ui())
            using (var form = Open(101))
            {
                Select(form, "Acme Product Details");
                // F10 parses the page with the selected definition. Every field list gets one
                // value, and every row turns green when its rule matches.
                Key(form, Keys.F10);
                Assert.Equal(new[] { "Orbit 55 Wireless Headphones" }, Items(form, "_shortDescription"));
                Assert.Equal(new[] { "129.99" }, Items(form, "_price"));
                Assert.Equal(new[] { "In Stock" }, Items(form, "_stock"));
                Assert.All(Rows(form), r => Assert.Equal(Color.Green, r.BackColor));
                Assert.Equal("True", Text(form, "_ParseDefinitionStatus"));
                // The parse time label shows whole milliseconds followed by "ms", for example
                // "37ms".
                Assert.Matches(@"^\d+ms$", Text(form, "__ParseTimeMS2"));

                // The rows as edited are parsed, not as stored: a required name that is not found.
                Rows(form)[0].BeginText = "<h1 class=\"missing\">";
                // The button handler gives the same parse as F10, here run on the rows as just
                // edited.
                Click(form, "btnParseCurrent_Click");
                Assert.Empty(Items(form, "_shortDescription"));
                // Each row is coloured on its own: the first rule fails and turns red, while the
                // second still matches and stays green.
                Assert.Equal(Color.Red, Rows(form)[0].BackColor);
                Assert.Equal(Color.Green, Rows(form)[1].BackColor);
                Assert.Equal("False", Text(form, "_ParseDefinitionStatus"));

                // Row 4 sends the product block to content 3, row 5 reads the model from there.
                Select(form, "Acme Offers");
                Key(form, Keys.F10);
                Assert.Contains("<span class=\"mpn\">Model #: SW-ORB55</span>", Text(form, "_Content3"));
                Assert.Equal(new[] { "Model: SW-ORB55" }, Items(form, "_misc"));
                Assert.Equal(new[] { "Free case" }, Items(form, "_Offers"));
                Assert.Empty(ui.Messages);
            }
        }

        /// <summary>The colour the list item's text is drawn in.</summary>
        private static Color Ink(Form form, int index)
        {
            // Draws one list item through the dialog's own DrawItem handler onto a 400 by 20
            // bitmap, then looks for the colour its text was drawn in.
            var list = G<ListBox>(form, "_parseDefinitionList");
            using (var bitmap = new Bitmap(400, 20))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                Ui.Call(form, "_parseDefinitionList_DrawItem", list, new DrawItemEventArgs(g, list.Font, new Rectangle(0, 0, 400, 20), index, DrawItemState.None));
                // Colours are tried in the order green, red, sky blue, and the first one found on
                // any pixel wins. Comparing ToArgb values matters because Color equality also
                // compares named-colour state. Only exact pixel matches count, so blended edge
                // pixels are ignored.
                foreach (Color c in new[] { Color.Green, Color.Red, Color.SkyBlue })
                    for (int x = 0; x < 400; x++)
                        for (int y = 0; y < 20; y++)
                            if (bitmap.GetPixel(x, y).ToArgb() == c.ToArgb())
                                return c;
            }
            // Color.Empty means that none of the three colours was drawn.
            return Color.Empty;
        }

        [Fact]
        public void ParseAll_ParsesEveryDefinition_ColoursTheList_AndToolTipsNameTheDefinition()
        {
            // Page 9005 lacks the stock status that Acme Product Details requires.
            using (var ui = new Ui())
            using (var form = Open(101, "9005_101"))
            {
                // F5 parses with every definition of the seller, so the field lists collect values
                // from all of them.
                Key(form, Keys.F5);
                Assert.Equal(new[] { "Nimbus USB Charger" }, Items(form, "_shortDescription"));
                Assert.Equal(new[] { "19.99" }, Items(form, "_price"));
                Assert.Empty(Items(form, "_stock"));
                var groups = G<ListBox>(form, "_parseDefinitionList").Items.Cast<ParseGroup>().ToList();
                int details = groups.FindIndex(g => g.ParseDefinitionName == "Acme Product Details");
                int offers = groups.FindIndex(g => g.ParseDefinitionName == "Acme Offers");
                // ValidParse is set on each ParseGroup in the list, and the drawn item colour
                // follows it: red for false, green for true.
                Assert.False(groups[details].ValidParse);
                Assert.True(groups[offers].ValidParse);
                Assert.Equal(Color.Red, Ink(form, details));
                Assert.Equal(Color.Green, Ink(form, offers));

                var price = G<ListBox>(form, "_price");
                Rectangle item = price.GetItemRectangle(0);
                // Moves the mouse two pixels inside the first price item. The tooltip then names
                // the definition that produced that value.
                Ui.Call(form, "_price_MouseMove", price, new MouseEventArgs(MouseButtons.None, 0, item.X + 2, item.Y + 2, 0));
                Assert.Equal("Acme Product Details", G<ToolTip>(form, "toolTip1").GetToolTip(price));
                Assert.Empty(ui.Messages);
            }
        }

        [Theory]
        [InlineData(952, "F5", "Please fix Parse Definition before continuing:Condition")]
        [InlineData(953, "Ctrl+S", "Parse Definition NOT save!")]
        public void ProductConditionOverride_OutsideTheConditionNames_IsRefused(int seller, string key, string second)
        {
            // Each case uses its own seller, 952 or 953, with a PRODUCTCONDITION rule whose
            // override text is "Mint", a value the dialog rejects.
            Guid id = Define(seller, "Condition", new[] { Title(), Row(F.PRODUCTCONDITION, overrideText: "Mint") });
            using (var ui = new Ui())
            using (var form = Open(seller))
            {
                Select(form, "Condition");
                // Changes a row without saving; the final assertion checks that the stored end
                // text is still the one set by Title().
                Rows(form)[0].EndText = "</h2>";
                Key(form, key == "F5" ? Keys.F5 : Keys.Control | Keys.S);
                // Both keys give two messages: the override check first, then one that depends on
                // the action, either parse or save.
                Assert.Equal(2, ui.Messages.Count);
                Assert.StartsWith("Invalid Override Text Value for ProductConditionType!", ui.Messages[0]);
                Assert.Equal(second, ui.Messages[1]);
                // No product name was parsed, so the refused F5 did not run the parse.
                Assert.Empty(Items(form, "_shortDescription"));
                Assert.Equal("</h1>", Helper().GetParseDefinition(id).ParseDefinitionRecords[0].EndText);
            }
        }

        [Fact]
        public void Save_WarnsOnPriceWithBasketPrice_AndQueuesALevelOneAuthorsPriceChangeForApproval()
        {
            Guid id = Define(954, "Prices", new[] { Title(), Row(F.PRICE, "<div class=\"price\">", "</div>"), Row(F.BASKETPRICE, "<div class=\"basket\">", "</div>") });
            // The current user name is kept and restored in finally, so the change below cannot
            // leak into later tests even if the key handler throws.
            string user = AuthenticatedUser.CurrentUser.UserName;
            using (var ui = new Ui())
            using (var form = Open(954))
            {
                Select(form, "Prices");
                Assert.DoesNotContain(Rows(form), r => r.IsPendingApproval);
                Rows(form)[1].BeginText = "<div class=\"price\">$";
                AuthenticatedUser.CurrentUser.UserName = "author1";
                try { Key(form, Keys.Control | Keys.S); }
                finally { AuthenticatedUser.CurrentUser.UserName = user; }
                // When a definition has both PRICE and BASKETPRICE, saving first shows the
                // verification warning and then the success message.
                Assert.Equal(new[] { "Verify that Prices is PRICE and not BASKETPRICE.", "Successfully saved Parse Definition!" }, ui.Messages);
                Assert.Equal("<div class=\"price\">$", Helper().GetParseDefinition(id).ParseDefinitionRecords[1].BeginText);
                // After the save, only the changed PRICE row is flagged as waiting for approval,
                // and the definition stays selected.
                Assert.Equal("PRICE", Fields(Rows(form).Where(r => r.IsPendingApproval).ToArray()));
                Assert.Equal("Prices", ((ParseGroup)G<ListBox>(form, "_parseDefinitionList").SelectedItem).ParseDefinitionName);
            }
        }

        [Fact]
        public void SaveAs_New_Delete_CreateDefaults_AndRefresh_ChangeTheSellersDefinitions()
        {
            Guid id = Define(955, "Base", new[] { Title() });
            using (var ui = new Ui())
            using (var form = Open(955))
            {
                // With nothing selected at open, Save refuses and points to Save As.
                Click(form, "btnSave_Click");
                Assert.Equal("No ParseDefinition Name Found for current parse definition, please use Save AS function", ui.Messages.Last());

                // The callback reads name when it runs, so setting name to "Fresh" later makes the
                // Ctrl+N dialog type that name instead.
                string name = "Copy";
                ui.OnDialog = f =>
                {
                    G<TextBox>(f, "_ParseDefinitionName").Text = name;
                    Ui.Call(f, "btnSave_Click", null, EventArgs.Empty);
                };
                Select(form, "Base");
                Click(form, "btnSaveAs_Click");
                ParseDefinition copy = Helper().LoadParseDefinitionsForRetailer(955).Single(d => d.ParseDefinitionName == "Copy");
                Assert.Equal(F.PRODUCT_NAME, copy.ParseDefinitionRecords.Single().ParseDefinitionField);
                // The copy gets item ids of its own; it does not share the original's records.
                Assert.NotEqual(Helper().GetParseDefinition(id).ParseDefinitionRecords[0].ParseDefinitionItemID, copy.ParseDefinitionRecords[0].ParseDefinitionItemID);

                name = "Fresh";
                // Ctrl+N goes through the same name dialog, lists "Fresh" and stores it with no
                // records.
                Key(form, Keys.Control | Keys.N);
                Assert.Equal(new[] { "Base", "Copy", "Fresh" }, Names(form));
                Assert.Empty(Rows(form));
                Assert.Empty(Helper().LoadParseDefinitionsForRetailer(955).Single(d => d.ParseDefinitionName == "Fresh").ParseDefinitionRecords);

                Select(form, "Copy");
                Click(form, "_DeleteCurrentParseDefinition_Click");
                Assert.Equal(new[] { "Base", "Fresh" }, Names(form));
                // Once Copy is deleted and nothing is selected, Save shows a different refusal
                // from the one it gave at open.
                Click(form, "btnSave_Click");
                Assert.Equal("No ParseDefinition was selected! - Please select a parse definition first", ui.Messages.Last());

                Click(form, "_CreateDefaultParseDefinitions_Click");
                // Creating the defaults brings the seller's list to 12 definitions, among them the
                // part number extraction shown.
                Assert.Equal(12, Names(form).Length);
                Assert.Contains("Manufacturer Part # Extraction 1", Names(form));

                Define(955, "Elsewhere", new[] { Title() });
                // A definition stored behind the dialog does not appear until button2_Click
                // reloads the list.
                Assert.DoesNotContain("Elsewhere", Names(form));
                Click(form, "button2_Click");
                Assert.Contains("Elsewhere", Names(form));
            }
        }

        [Fact]
        public void Import_CopiesTheFirstDefinitionOfASeller_ThenAllOfADataProvider()
        {
            // The number of definitions seller 101 has, which is what the import dialog should
            // list once 101 is chosen.
            int sample = Helper().LoadParseDefinitionsForRetailer(101).Length;
            string first = null;
            int listed = 0;
            using (var ui = new Ui())
            using (var form = Open(956))
            {
                ui.OnDialog = f =>
                {
                    // Only the last chosen source's definitions are listed.
                    var sellers = G<ComboBox>(f, "_retailer");
                    foreach (int seller in new[] { 102, 101 })
                        sellers.SelectedIndex = sellers.Items.Cast<ListItem>().ToList().FindIndex(i => i.ItemID == seller);
                    listed = G<ComboBox>(f, "_ParseDefinition").Items.Count;
                    G<ComboBox>(f, "_ParseDefinition").SelectedIndex = 0;
                    first = Text(f, "_ParseDefinitionName");
                    // Records the first listed definition's name, then imports it with
                    // button1_Click.
                    Ui.Call(f, "button1_Click", null, EventArgs.Empty);
                };
                Click(form, "_Import_Click");
                Assert.Equal(sample, listed);
                // Seller 956 starts with no definitions, so after the import it holds exactly the
                // one chosen.
                Assert.Equal(new[] { first }, Names(form));
                Assert.StartsWith("Acme ", first);

                ui.OnDialog = f =>
                {
                    // Chooses the provider at index 1 and imports all of its definitions at once.
                    G<ComboBox>(f, "_RawDataProviderDD").SelectedIndex = 1;
                    G<CheckBox>(f, "_ImportAllParseDefinition").Checked = true;
                    Ui.Call(f, "button1_Click", null, EventArgs.Empty);
                };
                Click(form, "_Import_Click");
                // The second import adds sample definitions to the one already there, and at least
                // one of them gets a name with a parenthesised suffix.
                Assert.Equal(1 + sample, Names(form).Length);
                Assert.Contains(Names(form), n => n.StartsWith("Acme Product Details ("));
                Assert.Empty(ui.Messages);
            }
        }

        // Cancel closes the Import dialog, and the dialog that opened it takes input again.
        [Fact]
        public void ImportCancel_ClosesImport_AndLeavesTheDialogEnabled()
        {
            using (var ui = new Ui())
            using (var form = Open(101))
            {
                bool closedByCancel = false;
                ui.OnDialog = f =>
                {
                    Click(f, "_cancel_Click");
                    // f.Visible is read right after cancel, while still inside the callback, and
                    // is false by then.
                    closedByCancel = !f.Visible;
                };
                Click(form, "_Import_Click");
                Assert.True(closedByCancel);
                Assert.True(form.Enabled);
                // Cancel imports nothing: seller 101 still lists only its two definitions.
                Assert.Equal(new[] { "Acme Offers", "Acme Product Details" }, Names(form));
            }
        }

        [Fact]
        public void AddSellerNote_PutsTheNewestNoteFirst()
        {
            using (var ui = new Ui())
            using (var form = Open(957))
            {
                foreach (string note in new[] { "Prices include VAT", "Stock is updated daily" })
                {
                    // The note is typed into _NewNote and added with btnNote_Click, once for each
                    // note in turn.
                    G<RichTextBox>(form, "_NewNote").Text = note;
                    Click(form, "btnNote_Click");
                }
                string[] lines = G<RichTextBox>(form, "_Notes").Lines;
                Assert.EndsWith("-Stock is updated daily", lines[0]);
                Assert.EndsWith("-Prices include VAT", lines[1]);
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void Find_CountsAndStepsThroughHitsInThePageAndContentTabs_AndWordWrapFollowsItsBox()
        {
            using (var ui = new Ui())
            using (var form = Open(101))
            {
                var page = G<RichTextBox>(form, "_webContent2");
                G<TextBox>(form, "_findText").Text = "Wireless";
                // button1_Click counts hits. "Wireless" gives 3, and the hit positions below are
                // taken from the lower-cased text, so the count ignores case.
                Click(form, "button1_Click");
                Assert.Equal("3", Text(form, "_OccurencesFound"));
                string lower = page.Text.ToLower();
                int hit1 = lower.IndexOf("wireless"), hit2 = lower.IndexOf("wireless", hit1 + 1);
                page.SelectionStart = 0;
                // button8_Click finds the next hit from the current selection start: first at
                // hit1, then at hit2.
                Click(form, "button8_Click");
                Assert.Equal(hit1, page.SelectionStart);
                Click(form, "button8_Click");
                Assert.Equal(hit2, page.SelectionStart);
                // The selection covers the match, 8 characters for "wireless".
                Assert.Equal(8, page.SelectionLength);
                // A hit at the very start counts; find-next from near the end finds nothing more.
                G<TextBox>(form, "_findText").Text = "<html";
                Click(form, "button1_Click");
                Assert.Equal("1", Text(form, "_OccurencesFound"));
                page.SelectionStart = page.TextLength - 2;
                Click(form, "button8_Click");
                // Finding next two characters from the end leaves the selection where it was.
                Assert.Equal(page.TextLength - 2, page.SelectionStart);
                // button4_Click_1 clears the find text.
                Click(form, "button4_Click_1");
                Assert.Equal("", Text(form, "_findText"));

                // Tabs 3 to 5 each have their own find box and handler, button5 to button7 (tab +
                // 2), and their own count label.
                for (int tab = 3; tab <= 5; tab++)
                {
                    var content = G<RichTextBox>(form, "_Content" + tab);
                    content.Text = "one two one TWO one";
                    G<TextBox>(form, "_FindText" + tab).Text = "ONE";
                    // A second search finds the same: searching leaves the content as it was.
                    for (int i = 0; i < 2; i++)
                    {
                        Click(form, "button" + (tab + 2) + "_Click");
                        // "ONE" is counted 3 times in "one two one TWO one", once more showing
                        // that the search ignores case.
                        Assert.Equal("3", Text(form, "_OccurencesFound" + tab));
                        Assert.Equal("one two one TWO one", content.Text);
                    }
                }

                // Pairs each word wrap checkbox with the box it controls, and checks that the
                // box's WordWrap follows it both on and off.
                foreach (var (box, text) in new[] { ("_wordWrap", "_webContent2"), ("_WordWrap3CB", "_Content3"), ("_WordWrap4CB", "_Content4"), ("_WordWrap5CB", "_Content5") })
                    foreach (bool on in new[] { true, false })
                    {
                        G<CheckBox>(form, box).Checked = on;
                        Assert.Equal(on, G<RichTextBox>(form, text).WordWrap);
                    }
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void Offers_ListAndDetails_AndTheHtmlViewsRun()
        {
            using (var ui = new Ui())
            using (var form = Open(101))
            {
                // The offers list is filled by the F5 parse.
                Key(form, Keys.F5);
                Assert.Equal(new[] { "Free case" }, Items(form, "_Offers"));
                // Selecting an offer fills its title, details and end date boxes.
                G<ListBox>(form, "_Offers").SelectedIndex = 0;
                Assert.Equal("Free case", Text(form, "_OfferTitle"));
                Assert.Equal("Get a free carrying case with purchase.", Text(form, "_OfferDetails"));
                Assert.Equal("2027-01-31", Text(form, "_OfferEndDate"));

                Click(form, "_OfferDetails_DoubleClick");
                // Double-clicking the details opens one OfferDetailView without a modal loop; it
                // is closed here so that it does not stay open after the test.
                OfferDetailView view = Application.OpenForms.OfType<OfferDetailView>().Single();
                Assert.False(view.Modal);
                view.Close();

                G<TabControl>(form, "_TabControl1").SelectedIndex = 4;
                // A left double-click on tab index 4 runs with no message; nothing else about that
                // tab is asserted.
                Ui.Call(form, "tabControl1_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0));
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void LoadContentById_ThenSaveAsTestContent_InsertsAfterAParse_ThenUpdates()
        {
            Define(958, "Names", new[] { Title() });
            var errors = new ErrorManager();
            // DbHelper reads the stored test content directly, apart from the dialog.
            var db = new global::PLManager.lib.DbHelper(StandIns.ConnectionString, ref errors);
            using (var ui = new Ui())
            using (var form = Open(958, null))
            {
                var page = G<RichTextBox>(form, "_webContent2");
                // Loads content 9002 by id with button3_Click. The load finishes later, so the
                // test pumps until the page text is there and editModeCB is checked.
                G<TextBox>(form, "__ContentStoreIDText").Text = "9002";
                Click(form, "button3_Click");
                Assert.True(Ui.Pump(() => page.Text.Contains("Pulse Mini Bluetooth Speaker") && G<CheckBox>(form, "editModeCB").Checked));
                // An extra 200 ms pump lets any late work end before the page is checked as
                // editable.
                Ui.Pump(200);
                Assert.False(page.ReadOnly);

                G<TextBox>(form, "txtTestContentNote").Text = "Speaker page";
                Click(form, "btnSaveAsTestContent_Click");
                // Saving before any parse is refused, and nothing is stored for seller 958 and
                // content 9002.
                Assert.Equal(new[] { "Please parse the content first." }, ui.Messages);
                Assert.Null(db.GetTestContent(958, 9002));

                Key(form, Keys.F5);
                Click(form, "btnSaveAsTestContent_Click");
                Assert.Equal("Content 9002 has been saved to test content repository.", ui.Messages.Last());
                // After F5 the save inserts one entry holding the note and the parsed content as
                // JSON.
                ParseDefinitionTestContent stored = db.GetTestContent(958, 9002);
                Assert.Equal("Speaker page", stored.Note);
                Assert.Contains("Pulse Mini Bluetooth Speaker", stored.ParsedContentAsJson);

                G<TextBox>(form, "txtTestContentNote").Text = "Speaker page, checked";
                Click(form, "btnSaveAsTestContent_Click");
                // A second save updates the note, and the seller still has a single test content
                // entry, so it does not insert again.
                Assert.Equal("Speaker page, checked", db.GetTestContent(958, 9002).Note);
                Assert.Single(db.GetParseDefinitionTestContents(958));
            }
        }

        // As the main window opens it, with ShowDialog: Load Content runs under a busy window, which
        // closes at once and leaves the dialog taking input.
        [Fact]
        public void LoadContent_InTheDialogShownByShowDialog_LeavesItEnabled()
        {
            bool loaded = false, enabled = false;
            using (var ui = new Ui())
            using (var form = new ParseDefinitions(101, Page("9001_101"), new CookieManager()))
            {
                ui.OnDialog = f =>
                {
                    G<TextBox>(f, "__ContentStoreIDText").Text = "9003";
                    Click(f, "button3_Click");
                    // Waits until the loaded page is shown and no ModalForm is still open, then
                    // reads f.Enabled before btnOK_Click closes the dialog.
                    loaded = Ui.Pump(() => Text(f, "_webContent2").Contains("Vista 27") && !Application.OpenForms.OfType<ModalForm>().Any());
                    enabled = f.Enabled;
                    Click(f, "btnOK_Click");
                };
                // ShowDialog blocks until the callback clicks OK, so the results are kept in
                // locals and asserted after the using block.
                form.ShowDialog();
                Assert.Empty(ui.Messages);
            }
            Assert.True(loaded);
            Assert.True(enabled);
        }

        [Fact]
        public void SellerTest_RatesTheStoredPages_ReRuns_AndOpensAPageFromTheGrid()
        {
            using (var ui = new Ui())
            using (var form = Open(101))
            {
                var grid = G<DataGridView>(form, "dgSellerTestResults");
                // More pages asked for than the seller has: the five stored ones are the whole.
                G<TextBox>(form, "tbSellerTestURLCount").Text = "10";
                Click(form, "btnSellerTestRun_Click");
                // The seller test runs in the background; the wait of up to 30 seconds ends once
                // the grid is bound.
                Assert.True(Ui.Pump(() => grid.DataSource != null, 30000));
                string[] labels = { "lblSellerTestPrice", "lblSellerTestStock", "lblSellerTestShort", "lblSellerTestMfgName", "lblSellerTestMfgPartNo", "lblSellerTestMfgVendorPID" };
                // With five pages, 80% means 4 of 5. The charger page 9005 misses both stock and
                // part number, as its row below shows, so both of those read 80%.
                string[] expected = { "100%", "80%", "100%", "100%", "80%", "100%" };
                Assert.Equal(expected, labels.Select(l => Text(form, l)));
                Assert.Equal(Color.Red, G<Label>(form, "lblSellerTestStock").ForeColor);
                DataRowView charger = grid.Rows.Cast<DataGridViewRow>().Select(r => (DataRowView)r.DataBoundItem).Single(r => (long)r["contentID"] == 9005);
                Assert.Equal(new object[] { true, false, true, true, false, true }, new[] { "Price", "Stock", "Short", "Mfg Name", "Mfg Part No", "Vendor PID" }.Select(c => charger[c]));
                Assert.Equal(5, grid.Rows.Count);

                // The re-run takes the definitions as changed since: the brand is no longer found.
                foreach (string l in labels)
                    G<Label>(form, l).Text = "";
                // Changes the manufacturer begin text only in the form's in-memory definitions;
                // nothing is saved.
                foreach (ParseDefinitionRecord r in G<ParseDefinition[]>(form, "retailerParseDefinitions").SelectMany(d => d.ParseDefinitionRecords).Where(r => r.ParseDefinitionField == F.MANUFACTURER))
                    r.BeginText = "<span class=\"maker\">";
                Click(form, "btnSellerTestReRun_Click");
                // The wait keys on the vendor PID label becoming non-empty again.
                Assert.True(Ui.Pump(() => Text(form, "lblSellerTestMfgVendorPID") != "", 30000));
                expected[3] = "0%";
                Assert.Equal(expected, labels.Select(l => Text(form, l)));
                // The charger row read before the re-run now shows false, so the re-run updates
                // the bound rows themselves.
                Assert.False((bool)charger["Mfg Name"]);

                // The grid's first cell holds the content id as a long; 9003 picks the monitor
                // page.
                DataGridViewRow monitor = grid.Rows.Cast<DataGridViewRow>().Single(r => (long)r.Cells[0].Value == 9003);
                grid.CurrentCell = monitor.Cells[0];
                // Clicking a result loads that page, parses it, and puts its content id in the
                // box.
                Click(form, "dgSellerTestResults_CellContentClick");
                Assert.True(Ui.Pump(() => Items(form, "_shortDescription").Length > 0));
                Assert.Equal(new[] { "Vista 27\" 4K Monitor" }, Items(form, "_shortDescription"));
                Assert.Equal("9003", Text(form, "__ContentStoreIDText"));
                Assert.Empty(ui.Messages);
            }
        }

        // A seller without stored pages: nothing found, on the run and on the re-run.
        [Fact]
        public void SellerTest_OfASellerWithoutStoredPages_ShowsNoneFound_AndReRuns()
        {
            using (var ui = new Ui())
            using (var form = Open(950, null))
            {
                // Seller 950 has no stored pages; the run still binds the grid and reports 0%.
                Click(form, "btnSellerTestRun_Click");
                Assert.True(Ui.Pump(() => G<DataGridView>(form, "dgSellerTestResults").DataSource != null, 30000));
                Assert.Equal("0%", Text(form, "lblSellerTestPrice"));
                // Cleared so that the re-run's wait can see the label filled again.
                G<Label>(form, "lblSellerTestPrice").Text = "";
                Click(form, "btnSellerTestReRun_Click");
                Assert.True(Ui.Pump(() => Text(form, "lblSellerTestPrice") != "", 30000));
                Assert.Equal("0%", Text(form, "lblSellerTestPrice"));
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void SellerRegex_SelectParseAgainstContentTab5_AndSave()
        {
            // Stores seller 959's regex with id 0. The result group captures a relative product
            // path, and the base URL passed here is put in front of it.
            Helper().SellerRegularExpressionUpsert(0, "Links", "href=\"(?<result>/p/\\d+)\"", "http://www.acme.example", "", "<div id=\"results\">", "</div>",
                "", 959, 1, false, false, false, false, false, false, "tester");
            using (var ui = new Ui())
            using (var form = Open(959))
            {
                Click(form, "__ParseRegExs_Click");
                // Parsing with no regex selected is refused.
                Assert.Equal(new[] { "Please select a regular expression first" }, ui.Messages);
                G<ListBox>(form, "_RegExsList").SelectedIndex = 0;
                // Selecting the regex fills the name box and the type drop-down.
                Assert.Equal("Links", Text(form, "__SellerRegExName_TB"));
                Assert.Equal("Product URL", G<ComboBox>(form, "__SellerRegEx_RegExType_DD").SelectedItem.ToString());

                G<RichTextBox>(form, "_Content5").Text = Page("9201_101");
                Click(form, "__ParseRegExs_Click");
                // The regex runs on content tab 5. Each match is the base URL plus the captured
                // path, followed by a newline, which gives three lines for this page.
                Assert.Equal("http://www.acme.example/p/100234\nhttp://www.acme.example/p/100871\nhttp://www.acme.example/p/200990\n", Text(form, "__SellerRegExParse_Results"));

                G<TextBox>(form, "__SellerRegExName_TB").Text = "Product links";
                G<TextBox>(form, "__SellerRegEx_AppendText_TB").Text = "?ref=pl";
                G<CheckBox>(form, "__SellerRegEx_HTMLDecodeURL_CB").Checked = true;
                Click(form, "__SellerRegEx_SaveBTN_Click");
                // Reading back with Single shows that the save updated the existing regex rather
                // than adding one. LastModifiedBy is the current user, not "tester".
                SellerRegularExpression saved = Helper().LoadSellerRegularExpressions(959).Single();
                Assert.Equal(("Product links", "?ref=pl", "Product URL"), (saved.RegExName, saved.AppendText, saved.RegExTypeName));
                Assert.Equal((true, false, AuthenticatedUser.CurrentUser.UserName), (saved.HtmlDecodeURL, saved.UrlDecodePreProcess, saved.LastModifiedBy));

                // A cleared selection shows nothing and leaves the form as it was.
                G<ListBox>(form, "_RegExsList").SelectedIndex = -1;
                Assert.Equal("Product links", Text(form, "__SellerRegExName_TB"));
                // The only message is still the refusal given before a regex was selected.
                Assert.Single(ui.Messages);
            }
        }

        [Fact]
        public void SellerRegexDelete_MarksTheSelectedOneDeleted_AndRefusesWithoutASelection()
        {
            foreach (string name in new[] { "Gone", "Kept" })
                Helper().SellerRegularExpressionUpsert(0, name, "/p/(?<result>\\d+)", "", "", "", "", "", 950, 1, false, false, false, false, false, false, "tester");
            using (var ui = new Ui())
            using (var form = Open(950))
            {
                var list = G<ListBox>(form, "_RegExsList");
                Click(form, "__SellerRegEx_DeleteBTN_Click");
                list.SelectedIndex = list.Items.Cast<ParseGroup>().ToList().FindIndex(g => g.ParseDefinitionName == "Gone");
                // The first delete, with nothing selected, is refused; the second removes "Gone".
                Click(form, "__SellerRegEx_DeleteBTN_Click");

                Assert.Equal(new[] { "Please select a regular expression first" }, ui.Messages);
                Assert.Equal(new[] { "Kept" }, list.Items.Cast<ParseGroup>().Select(g => g.ParseDefinitionName));
                // "Gone" is gone from both the list and the stored regexes; only "Kept" is left.
                Assert.Equal(new[] { "Kept" }, Helper().LoadSellerRegularExpressions(950).Select(r => r.RegExName));
            }
        }

        [Theory]
        [InlineData("_NewNote", " ", "btnNote_Click", "No note to add!")]
        [InlineData("__ContentStoreIDText", "90x1", "button3_Click", "Invalid ContentStoreID!")]
        [InlineData("_ParseDefinitionIndexToDelete", "1", "btnDeleteParseDefinition_Click", "Are you sure you want to delete the following sequence?\n1")]
        public void Handlers_RefuseWithAMessage_AndChangeNothing(string box, string text, string handler, string message)
        {
            // Answer is set to No, so the delete case declines its confirmation.
            using (var ui = new Ui { Answer = DialogResult.No })
            using (var form = Open(101))
            {
                Select(form, "Acme Offers");
                G<Control>(form, box).Text = text;
                Click(form, handler);
                // A 100 ms pump lets any queued work finish before checking that nothing changed.
                Ui.Pump(100);
                Assert.Equal(new[] { message }, ui.Messages);
                // Every case leaves the five rule rows, the notes and the loaded page as they
                // were.
                Assert.Equal(5, Rows(form).Length);
                Assert.Contains("Prices are shown with a dollar sign", Text(form, "_Notes"));
                Assert.Contains("Orbit 55", Text(form, "_webContent2"));
            }
        }
    }
}
