// The main window (PLManager.cs), run through the form as a user runs them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PLManager.types;
using Xunit;

namespace PLManager.Tests
{
    /// <summary>
    /// Each test drives the main window through its controls and private click handlers, then
    /// checks the messages it showed, the Parse Definitions dialogs it opened and the saved URL
    /// rows in the database. xUnit creates a new instance of this class for every test, so the
    /// constructor runs before each one.
    /// </summary>
    public class MainWindowTests
    {
        public MainWindowTests()
        {
            // StandIns.Start runs before every test because each test opens the form, and several
            // also read StandIns.Root, StandIns.ConnectionString or StandIns.Url.
            StandIns.Start();
        }

        /// <summary>The main window, shown, with its sellers loaded.</summary>
        internal static global::PLManager.PLManager Open()
        {
            var form = new global::PLManager.PLManager();
            form.Show();
            // The caller can select a seller as soon as this returns, because Open asserts that
            // the seller combo holds at least one item. The caller owns the returned form, and
            // every test disposes it with using.
            Assert.True(Ui.Pump(() => Ui.Get<ComboBox>(form, "cboRetailers").Items.Count > 0));
            return form;
        }

        internal static void Select(Form form, int sellerId)
        {
            var sellers = Ui.Get<ComboBox>(form, "cboRetailers");
            // Single throws if no listed seller has this id, or if more than one does, so callers
            // pass only the ids the list holds: 101, 102 and 103.
            sellers.SelectedItem = sellers.Items.Cast<RetailerModel>().Single(r => r.RetailerId == sellerId);
        }

        /// <summary>
        /// Tests compare the whole text read here with the dialog's _webContent2, and its Length
        /// with the txtSize label.
        /// </summary>
        private static string Page(string file) => File.ReadAllText(Path.Combine(StandIns.Root, "stubs", "data", "pages", file));

        /// <summary>
        /// The items' ToString text is what the tests compare, for example "Title (url)" for a
        /// saved URL.
        /// </summary>
        private static string[] Items(ComboBox combo) => combo.Items.Cast<object>().Select(x => x.ToString()).ToArray();

        private static int SavedUrlCount(int sellerId)
        {
            PriceLister.PLCommonLib.ErrorManager em = null;
            // SavedUrlCount reads the rows straight from the database rather than from the form,
            // so a refusal test can count before opening the form and again after the click.
            return new global::PLManager.lib.DbHelper(StandIns.ConnectionString, ref em).GetPLManagerURLList(sellerId).Rows.Count;
        }

        /// <summary>Each Parse Definitions dialog that opens: its seller, the page it shows, the dialog.</summary>
        private static List<(int Seller, string Page, ParseDefinitions Form)> Dialogs(Ui ui)
        {
            var dialogs = new List<(int, string, ParseDefinitions)>();
            // Assigning OnDialog replaces any earlier handler, so a test uses either Dialogs or
            // its own handler, not both. Each ParseDefinitions is recorded with its
            // CurrentRetailer and the _webContent2 text as it stands at that moment; other forms
            // are ignored. The list fills after the click returns, so tests wait on its Count.
            ui.OnDialog = f =>
            {
                if (f is ParseDefinitions pd)
                    dialogs.Add((pd.CurrentRetailer, Ui.Get<RichTextBox>(pd, "_webContent2").Text, pd));
            };
            return dialogs;
        }

        [Fact]
        public void Start_ListsTheSellers_AndShowsPendingApprovalToAnApprover()
        {
            // This test builds the form itself instead of calling Open, so the final
            // empty-messages check also covers the loading of the sellers.
            using (var ui = new Ui())
            using (var form = new global::PLManager.PLManager())
            {
                form.Show();
                var sellers = Ui.Get<ComboBox>(form, "cboRetailers");
                Assert.True(Ui.Pump(() => sellers.Items.Count > 0));
                // Sellers are expected in this exact order and in the form "Name (id) - Crawler
                // n".
                Assert.Equal(new[] { "Acme Electronics (101) - Crawler 5", "Bolt Outlet (102) - Crawler 6", "Corner Books (103) - Crawler 5" },
                    sellers.Items.Cast<object>().Select(x => x.ToString()));
                Assert.True(Ui.Get<Button>(form, "btnShowPendingApproval").Visible);
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void SelectSeller_ShowsIt_ListsItsSavedUrls_AndWarnsOfAUrlForCrawler6()
        {
            using (var ui = new Ui())
            using (var form = Open())
            {
                var url = Ui.Get<TextBox>(form, "txtURL");
                var saved = Ui.Get<ComboBox>(form, "_URLDD");
                var warning = Ui.Get<ErrorProvider>(form, "warningProvider");
                // The URL is typed before any seller is chosen. No warning may show for seller
                // 101, and the warning must appear once seller 102, a Crawler 6 seller, is chosen.
                url.Text = "http://www.bolt.example/item/77";

                Select(form, 101);
                Assert.Equal("Acme Electronics - 101 - Crawler 5", Ui.Get<TextBox>(form, "__SelectedSeller").Text);
                Assert.Contains("Orbit 55 headphones (http://127.0.0.1:18080/pages/9001)", Items(saved));
                Assert.Contains("Vista 27 monitor (http://127.0.0.1:18080/pages/9003)", Items(saved));
                Assert.DoesNotContain("Bolt drill (http://127.0.0.1:18080/pages/9101)", Items(saved));
                // After loading a seller's URLs, the saved list is expected to have its first
                // entry selected.
                Assert.Equal(0, saved.SelectedIndex);
                Assert.True(string.IsNullOrEmpty(warning.GetError(url)));

                Select(form, 102);
                Assert.Equal("Bolt Outlet - 102 - Crawler 6", Ui.Get<TextBox>(form, "__SelectedSeller").Text);
                Assert.Contains("Bolt drill (http://127.0.0.1:18080/pages/9101)", Items(saved));
                Assert.DoesNotContain("Orbit 55 headphones (http://127.0.0.1:18080/pages/9001)", Items(saved));
                Assert.Equal("Crawler 6 sellers use content id's only.", warning.GetError(url));

                // Clearing the text must remove the Crawler 6 warning while seller 102 stays
                // selected.
                url.Text = "";
                Assert.True(string.IsNullOrEmpty(warning.GetError(url)));
                Assert.Empty(ui.Messages);
            }
        }

        // The address is stored as typed, with "http://" put in front only when it has no scheme.
        [Theory]
        [InlineData("www.corner.example/b/{0}", "http://www.corner.example/b/{0}")]
        [InlineData("https://www.corner.example/b/{0}", "https://www.corner.example/b/{0}")]
        public void SaveUrl_StoresItWithItsTitle_AndListsIt(string typed, string stored)
        {
            // A fresh Guid in the URL and the title keeps this run's row apart from rows that
            // earlier runs left in the same database.
            string id = Guid.NewGuid().ToString("N");
            using (var ui = new Ui())
            using (var form = Open())
            {
                Select(form, 103);
                Ui.Get<TextBox>(form, "txtURL").Text = string.Format(typed, id);
                Ui.Get<TextBox>(form, "_URLNotes").Text = "Book " + id;
                // button3_Click is the save handler. The test calls it directly instead of
                // clicking a control.
                Ui.Call(form, "button3_Click", null, EventArgs.Empty);

                Assert.Equal(new[] { "URL saved!" }, ui.Messages);
                Assert.Contains($"Book {id} ({string.Format(stored, id)})", Items(Ui.Get<ComboBox>(form, "_URLDD")));
            }
        }

        /// <summary>
        /// Each row leaves out one thing: the seller (0 means none is selected), the URL or the
        /// title. The handler must show only the matching message and add no row for seller 103.
        /// </summary>
        [Theory]
        [InlineData(0, "http://www.corner.example/b/1", "Title", "Please select a retailer or data provider first")]
        [InlineData(103, "", "Title", "Please enter a url")]
        [InlineData(103, "http://www.corner.example/b/1", "", "Please enter a title for the url!")]
        public void SaveUrl_WithoutSellerUrlOrTitle_IsRefused(int sellerId, string url, string title, string message)
        {
            // The count is read before the form opens, so any row added by the click changes it.
            int before = SavedUrlCount(103);
            using (var ui = new Ui())
            using (var form = Open())
            {
                if (sellerId != 0)
                    Select(form, sellerId);
                Ui.Get<TextBox>(form, "txtURL").Text = url;
                Ui.Get<TextBox>(form, "_URLNotes").Text = title;
                Ui.Call(form, "button3_Click", null, EventArgs.Empty);

                Assert.Equal(new[] { message }, ui.Messages);
                Assert.Equal(before, SavedUrlCount(103));
            }
        }

        // A postal code fetches the search page with the code (sent as the "postalCode" cookie).
        [Theory]
        [InlineData(false, "")]
        [InlineData(true, "")]
        [InlineData(true, "10001")]
        public void GetPageByUrl_ShowsTheSize_AndOpensTheDialogWithThePage(bool searchResults, string postalCode)
        {
            // The page is fetched for seller 101 and must match the file 9001_101.html. For
            // example, if that file has 1200 characters, txtSize must read "1200".
            string url = StandIns.Url("/pages/9001"), page = Page("9001_101.html");
            using (var ui = new Ui())
            using (var form = Open())
            {
                var dialogs = Dialogs(ui);
                Select(form, 101);
                Ui.Get<TextBox>(form, "txtURL").Text = url;
                Ui.Get<CheckBox>(form, "SearchResults").Checked = searchResults;
                Ui.Get<TextBox>(form, "tbPostalCode").Text = postalCode;
                Ui.Call(form, "btnGetPage_Click", null, EventArgs.Empty);

                // The dialog opens after btnGetPage_Click returns, so the test waits for it before
                // reading txtSize.
                Assert.True(Ui.Pump(() => dialogs.Count == 1));
                Assert.Equal(page.Length.ToString(), Ui.Get<Label>(form, "txtSize").Text);
                Assert.Equal((101, page), (dialogs[0].Seller, dialogs[0].Page));
                var cookies = Ui.Get<PriceLister.InternetDataAccess.Lib.CookieManager>(dialogs[0].Form, "cookieManager").Cookies;
                // When the postal code is empty, the dialog's cookie container must hold no
                // postalCode cookie for the URL, or hold an empty one.
                Assert.Equal(postalCode, cookies.GetCookies(new Uri(url))["postalCode"]?.Value ?? "");
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void GetPageByContentStoreId_ChoosesTheSellerOfTheStoredPage_AndOpensTheDialog()
        {
            // The stored page 9101 belongs to seller 102, as its file name 9101_102.html shows.
            // The test first selects 101 to check that the form switches the seller combo by
            // itself.
            string page = Page("9101_102.html");
            using (var ui = new Ui())
            using (var form = Open())
            {
                var dialogs = Dialogs(ui);
                Select(form, 101);
                // The content store ID box is used instead of txtURL, so the seller comes from the
                // stored page rather than from the combo.
                Ui.Get<TextBox>(form, "__ContentStoreID").Text = "9101";
                Ui.Call(form, "btnGetPage_Click", null, EventArgs.Empty);

                Assert.True(Ui.Pump(() => dialogs.Count == 1));
                Assert.Equal(102, ((RetailerModel)Ui.Get<ComboBox>(form, "cboRetailers").SelectedItem).RetailerId);
                Assert.Equal((102, page), (dialogs[0].Seller, dialogs[0].Page));
                Assert.Equal(page.Length.ToString(), Ui.Get<Label>(form, "txtSize").Text);
                Assert.Empty(ui.Messages);
            }
        }

        // A page the store does not hold, and one of a seller that is not listed (not active).
        [Theory]
        [InlineData("987654")]
        [InlineData("9901")]
        public void GetPageByContentStoreId_OfAnUnknownPageOrSeller_AsksForTheSeller_AndStopsWithoutOne(string contentId)
        {
            // This page's seller, 199, is not in the seller list. The file is deleted in finally
            // so that later tests never find it.
            string unlisted = Path.Combine(StandIns.Root, "stubs", "data", "pages", "9901_199.html");
            File.WriteAllText(unlisted, "<html><h1>Unlisted</h1></html>");
            try
            {
                using (var ui = new Ui())
                using (var form = Open())
                {
                    var dialogs = Dialogs(ui);
                    Ui.Get<TextBox>(form, "__ContentStoreID").Text = contentId;
                    Ui.Call(form, "btnGetPage_Click", null, EventArgs.Empty);

                    Assert.True(Ui.Pump(() => ui.Messages.Count > 0));
                    // The call with 500 comes before the exact-list check, so a second message or
                    // a dialog arriving after the first message would still fail the test.
                    Ui.Pump(500);
                    Assert.Equal(new[] { "Could not determine the seller from the content store ID. Please select the seller." }, ui.Messages);
                    Assert.Empty(dialogs);
                    // No seller may be left selected after the refusal.
                    Assert.Equal(-1, Ui.Get<ComboBox>(form, "cboRetailers").SelectedIndex);
                }
            }
            finally { File.Delete(unlisted); }
        }

        // The content store does not answer: the error is shown and Get Page can be pressed again.
        [Fact]
        public void GetPageByContentStoreId_WhenTheDownloadFails_ShowsTheError_AndEnablesGetPage()
        {
            var setting = StandIns.Settings["contentStoreUrl"];
            string url = setting.Value;
            // contentStoreUrl is pointed at a port from StandIns.FreePort. Settings are shared
            // between tests, so finally restores the old value.
            setting.Value = "http://127.0.0.1:" + StandIns.FreePort() + "/alexandriadataservice.svc";
            try
            {
                using (var ui = new Ui())
                using (var form = Open())
                {
                    var dialogs = Dialogs(ui);
                    Ui.Get<TextBox>(form, "__ContentStoreID").Text = "9001";
                    Ui.Call(form, "btnGetPage_Click", null, EventArgs.Empty);

                    Assert.True(Ui.Pump(() => ui.Messages.Count > 0));
                    Ui.Pump(500);
                    // The test checks only that a single message appeared, not its wording.
                    Assert.Single(ui.Messages);
                    Assert.Empty(dialogs);
                    // Get Page must be enabled again after the failed download, so the user can
                    // retry.
                    Assert.True(Ui.Get<Button>(form, "btnGetPage").Enabled);
                }
            }
            finally { setting.Value = url; }
        }

        // OK closes the dialog the main window opened with ShowDialog, and the main window takes input again.
        [Fact]
        public void ParseDefinitionsOk_ClosesAndDisposesTheDialog_AndLeavesTheMainWindowEnabled()
        {
            using (var ui = new Ui())
            using (var form = Open())
            {
                Form dialog = null;
                bool closedByOk = false;
                // This handler presses OK on whatever dialog opens and records whether that hid
                // it. Dialogs is not used here, so this is the only OnDialog handler.
                ui.OnDialog = f =>
                {
                    Ui.Call(dialog = f, "btnOK_Click", null, EventArgs.Empty);
                    closedByOk = !f.Visible;
                };
                Ui.Get<TextBox>(form, "__ContentStoreID").Text = "9001";
                Ui.Call(form, "btnGetPage_Click", null, EventArgs.Empty);

                // Disposed once closed, not left to the finalizer (see PLManager.button1_Click).
                Assert.True(Ui.Pump(() => dialog != null && dialog.IsDisposed));
                Assert.True(closedByOk);
                // The main window must be enabled again once the dialog opened with ShowDialog has
                // closed.
                Assert.True(form.Enabled);
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void DeleteSavedUrl_RemovesTheSelectedOne_AndRefusesWithoutASelection()
        {
            // Both rows are saved straight through DbHelper, with the same unique suffix, before
            // the form opens, so the seller 103 list includes them.
            string id = Guid.NewGuid().ToString("N"), gone = "http://www.corner.example/gone/" + id, kept = "http://www.corner.example/kept/" + id;
            PriceLister.PLCommonLib.ErrorManager em = null;
            var db = new global::PLManager.lib.DbHelper(StandIns.ConnectionString, ref em);
            db.SaveURL(103, gone, "Gone " + id);
            db.SaveURL(103, kept, "Kept " + id);
            using (var ui = new Ui())
            using (var form = Open())
            {
                Select(form, 103);
                var saved = Ui.Get<ComboBox>(form, "_URLDD");
                // The first delete has no saved URL selected and must show the refusal message.
                // The second delete targets the "gone" row.
                saved.SelectedIndex = -1;
                Ui.Call(form, "button5_Click", null, EventArgs.Empty);
                saved.SelectedItem = saved.Items.Cast<SavedURL>().Single(s => s.URL == gone);
                Ui.Call(form, "button5_Click", null, EventArgs.Empty);

                Assert.Equal(new[] { "Please select a saved url first", "URL deleted!" }, ui.Messages);
                // Filtering by the unique suffix ignores rows from other runs. Only the kept URL
                // may remain, both in the combo and in the database.
                Assert.Equal(new[] { kept }, saved.Items.Cast<SavedURL>().Select(s => s.URL).Where(u => u.EndsWith(id)));
                Assert.Equal(new[] { kept }, db.GetPLManagerURLList(103).Rows.Cast<System.Data.DataRow>().Select(r => (string)r["url"]).Where(u => u.EndsWith(id)));
            }
        }

        [Fact]
        public void GetPageFromASavedUrl_FetchesItForItsSeller_AndOpensTheDialog()
        {
            string url = StandIns.Url("/pages/9003"), page = Page("9003_101.html");
            PriceLister.PLCommonLib.ErrorManager em = null;
            // The same URL is saved on every run, so the lookup below uses First rather than
            // Single.
            new global::PLManager.lib.DbHelper(StandIns.ConnectionString, ref em).SaveURL(101, url, "Saved " + Guid.NewGuid());
            using (var ui = new Ui())
            using (var form = Open())
            {
                var dialogs = Dialogs(ui);
                Select(form, 101);
                var saved = Ui.Get<ComboBox>(form, "_URLDD");
                saved.SelectedItem = saved.Items.Cast<SavedURL>().First(s => s.URL == url);
                // button4_Click fetches the URL selected in the saved list.
                Ui.Call(form, "button4_Click", null, EventArgs.Empty);

                Assert.True(Ui.Pump(() => dialogs.Count == 1));
                Assert.Equal((101, page), (dialogs[0].Seller, dialogs[0].Page));
                Assert.Equal(page.Length.ToString(), Ui.Get<Label>(form, "txtSize").Text);
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void ShowParse_HasNoDataBeforeAFetch_ThenOpensTheDialogOnTheFetchedPage()
        {
            string page = Page("9002_101.html");
            using (var ui = new Ui())
            using (var form = Open())
            {
                var dialogs = Dialogs(ui);
                Select(form, 101);
                // button1_Click before any fetch must show "No data to Parse!" and open no dialog.
                Ui.Call(form, "button1_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "No data to Parse!" }, ui.Messages);
                Assert.Empty(dialogs);

                Ui.Get<TextBox>(form, "txtURL").Text = StandIns.Url("/pages/9002");
                Ui.Call(form, "btnGetPage_Click", null, EventArgs.Empty);
                Assert.True(Ui.Pump(() => dialogs.Count == 1));
                // After the fetch has opened the first dialog, button1_Click must open a second
                // dialog on the same fetched page. Single means no message beyond the earlier one
                // appears.
                Ui.Call(form, "button1_Click", null, EventArgs.Empty);

                Assert.True(Ui.Pump(() => dialogs.Count == 2));
                Assert.Equal((101, page), (dialogs[1].Seller, dialogs[1].Page));
                Assert.Single(ui.Messages);
            }
        }

        // No browser here: Process.Start is reached with the admin page and fails to find a handler.
        // Before a seller is chosen the link asks for one.
        [Fact]
        public void SellerLink_StartsTheSellersAdminPage()
        {
            using (var ui = new Ui())
            using (var form = Open())
            {
                // The handler is found by reflection and invoked directly. MethodInfo.Invoke wraps
                // anything the handler throws in a TargetInvocationException.
                var handler = form.GetType().GetMethod("lnkLblSellerId_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance);
                object[] click = { Ui.Get<LinkLabel>(form, "_lnkLblSellerId"), new LinkLabelLinkClickedEventArgs(null) };
                handler.Invoke(form, click);
                // With no seller selected, the link must only ask for one.
                Assert.Equal(new[] { "Please select a retailer first" }, ui.Messages);

                Select(form, 102);
                // Once seller 102 is selected, the handler must reach Process.Start, which throws
                // a Win32Exception.
                var ex = Assert.Throws<TargetInvocationException>(() => handler.Invoke(form, click));
                Assert.IsType<Win32Exception>(ex.InnerException);
                Assert.Contains("System.Diagnostics.Process.Start", ex.InnerException.StackTrace);
            }
        }
    }
}
