// The main window's Pending Approval list and Regression Tests form,
// opened from the main window as a user opens them.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using PLManager.types;
using Xunit;

namespace PLManager.Tests
{
    public class ApprovalAndRegressionTests
    {
        /// <summary>
        /// xUnit builds a new instance of this class for every test method, so StandIns.Start runs
        /// before each test here.
        /// </summary>
        public ApprovalAndRegressionTests()
        {
            StandIns.Start();
        }

        /// <summary>
        /// Runs one batch on its own connection and returns the first column of the first row
        /// (ExecuteScalar), or null when the batch yields no rows, as with a plain INSERT.
        /// Parameter names are given with their '@', and several statements can go in one call, as
        /// the first test does.
        /// </summary>
        private static object Sql(string sql, params (string Name, object Value)[] args)
        {
            using (var connection = new SqlConnection(StandIns.ConnectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                // AddWithValue takes the SQL type from the CLR value, so a Guid is sent as
                // uniqueidentifier and an int as int.
                foreach (var arg in args)
                    command.Parameters.AddWithValue(arg.Name, arg.Value);
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Each call builds a fresh DbHelper. The ErrorManager variable is local and dropped on
        /// return, so errors recorded through it are never checked.
        /// </summary>
        private static global::PLManager.lib.DbHelper Db()
        {
            PriceLister.PLCommonLib.ErrorManager em = null;
            return new global::PLManager.lib.DbHelper(StandIns.ConnectionString, ref em);
        }

        /// <summary>
        /// The content is stored in the database, not just in a form, so it outlives the test.
        /// Callers remove it in a finally block with DeleteTestContent. Without an argument, the
        /// parsed content is an empty JSON array.
        /// </summary>
        private static void AddTestContent(int sellerId, long contentId, string parsedContent = "[]")
        {
            Db().InsertTestContent(new ParseDefinitionTestContent
            { SellerId = sellerId, ContentId = contentId, Note = "Test " + contentId, ParsedContentAsJson = parsedContent, CreatedBy = "author1" });
        }

        /// <summary>
        /// Ids are taken in list order. Steps use this both to see whether loading has finished and
        /// to find the index of an item to select.
        /// </summary>
        private static long[] Contents(TestParseDefinition form) =>
            Ui.Get<ListBox>(form, "lstContentList").Items.Cast<ParseDefinitionTestContent>().Select(c => c.ContentId).ToArray();

        /// <summary>Keeps only the given contents in the form's list, whatever other tests stored for the seller.</summary>
        private static void Keep(TestParseDefinition form, params long[] contentIds)
        {
            // The items to drop are copied with ToList before removal, because removing from the
            // live collection while enumerating it would throw. Only the list box changes; stored
            // contents stay.
            var items = Ui.Get<ListBox>(form, "lstContentList").Items;
            foreach (var other in items.Cast<ParseDefinitionTestContent>().Where(c => !contentIds.Contains(c.ContentId)).ToList())
                items.Remove(other);
        }

        /// <summary>Every leaf of the results tree as its path, e.g. "9005/PRICE/Expected/1.00".</summary>
        private static List<string> Leaves(TreeNodeCollection nodes, string path = "")
        {
            // Walks the tree depth first and emits a path only for nodes without children. A tree
            // 9005 > PRICE > Expected > 1.00 yields one entry, "9005/PRICE/Expected/1.00". The
            // recursion into a leaf's empty collection adds nothing, so no path is emitted twice.
            var leaves = new List<string>();
            foreach (TreeNode node in nodes)
            {
                if (node.Nodes.Count == 0)
                    leaves.Add(path + node.Text);
                leaves.AddRange(Leaves(node.Nodes, path + node.Text + "/"));
            }
            return leaves;
        }

        /// <summary>
        /// Always returns true, so a step can end with `return Click(...)` and count as done once
        /// the handler returns. The results of the click are awaited by the next step.
        /// </summary>
        private static bool Click(Form form, string handler)
        {
            Ui.Call(form, handler, null, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Opens Regression Tests from the main window with a seller selected and plays the steps in
        /// it as a user would: from a timer on its message loop, one step at a time while no busy
        /// window (ModalForm) is up, a step returning true when done. (Pumping from the test would
        /// nest message loops, and under those Mono does not end the busy windows' modal loops.)
        /// Message boxes are answered Yes by a second timer; their texts are returned.
        /// </summary>
        private static List<string> WithRegressionTests(int sellerId, params Func<TestParseDefinition, bool>[] steps)
        {
            // messages holds the texts of answered boxes in order. answered keeps a box that is
            // still closing from being answered and recorded a second time.
            var messages = new List<string>();
            var answered = new List<Form>();
            int step = 0;
            Exception failure = null;
            // One deadline of 20 seconds covers all steps together. It is checked only on the user
            // timer, and only while the Regression Tests form is visible.
            DateTime end = DateTime.Now.AddSeconds(20);
            // Both timers are started before the handler call, and they tick during it. That call
            // returns only after Regression Tests is closed, so all steps and answers happen
            // inside it.
            using (var form = MainWindowTests.Open())
            using (var boxes = new System.Windows.Forms.Timer { Interval = 50 })
            using (var user = new System.Windows.Forms.Timer { Interval = 50 })
            {
                MainWindowTests.Select(form, sellerId);
                boxes.Tick += (s, e) =>
                {
                    // Only visible modal forms that have not been answered yet are considered.
                    // Forms without a private msgbox_text field, such as the Regression Tests form
                    // or a ModalForm, are skipped. Setting DialogResult to Yes both closes the box
                    // and gives the Yes answer that confirmations like "Are you sure?" wait for.
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !answered.Contains(f)).ToList())
                    {
                        var text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (text == null)
                            continue;
                        answered.Add(box);
                        messages.Add((string)text.GetValue(box));
                        box.DialogResult = DialogResult.Yes;
                    }
                };
                user.Tick += (s, e) =>
                {
                    // The open forms are read once per tick, so the timeout check and the busy
                    // check see the same snapshot.
                    var open = Application.OpenForms.Cast<Form>().ToList();
                    var tests = open.OfType<TestParseDefinition>().FirstOrDefault(f => f.Visible);
                    if (tests == null)
                        return;
                    // On timeout the failure is recorded once. The busy windows are cancelled,
                    // then the tests form, so that the blocking handler call returns and the error
                    // can be rethrown.
                    if (DateTime.Now > end && failure == null)
                    {
                        failure = new TimeoutException("Regression Tests: step " + step + " did not finish.");
                        open.OfType<ModalForm>().ToList().ForEach(f => f.DialogResult = DialogResult.Cancel);
                        tests.DialogResult = DialogResult.Cancel;
                    }
                    // After a failure no further step runs. While any ModalForm is open the tick
                    // does nothing, so a step never runs during loading or a run.
                    if (failure != null || open.Any(f => f is ModalForm))
                        return;
                    try
                    {
                        // Once the last step has returned true, the next tick closes the form. A
                        // step that returns false is simply called again on a later tick, 50 ms
                        // apart.
                        if (step == steps.Length)
                            tests.DialogResult = DialogResult.Cancel;
                        else if (steps[step](tests))
                            step++;
                    }
                    catch (Exception ex)
                    {
                        // Asserts inside a step throw on the timer's tick, not in the test method.
                        // The exception is kept here and the form is closed so it can surface
                        // after the call.
                        failure = ex;
                        tests.DialogResult = DialogResult.Cancel;
                    }
                };
                boxes.Start();
                user.Start();
                Ui.Call(form, "btnManageContent_Click", null, EventArgs.Empty);
            }
            // The failure is rethrown only after the using block has disposed the timers and the
            // main window. ExceptionDispatchInfo keeps the original stack trace of the failing
            // step.
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
            return messages;
        }

        /// <summary>
        /// Both the selected seller and the expected content must be present. The two are filled by
        /// separate loads, so a step waits for both before acting.
        /// </summary>
        private static bool Loaded(TestParseDefinition form, long contentId) =>
            Ui.Get<ComboBox>(form, "cboSellers").SelectedItem != null && Contents(form).Contains(contentId);

        /// <summary>
        /// Any node counts: a run that produced only a "Success" node or an exception node also
        /// counts as having results.
        /// </summary>
        private static bool HasResults(TestParseDefinition form) => Ui.Get<TreeView>(form, "tvResults").Nodes.Count > 0;

        private static List<string> Results(TestParseDefinition form) => Leaves(Ui.Get<TreeView>(form, "tvResults").Nodes);

        [Fact]
        public void PendingApproval_ListsTheItem_OpensItsDefinitionMarked_AndApprovesIt()
        {
            // A name unique to this run lets the test find its own row among pending items left by
            // earlier runs. Two items are inserted, but only the PRICE item is queued for
            // approval.
            Guid id = Guid.NewGuid();
            string name = "Approval " + id.ToString("N");
            Sql(@"INSERT INTO dbo.ParseDefinition2 (ParseDefinitionID, RetailerID, ParseDefinitionName, EnteredBy, ModifiedBy) VALUES (@id, 103, @name, 'author1', 'author1');
                  INSERT INTO dbo.ParseDefinitionItem (ParseDefinitionID, SequenceID, FieldTypeID, FieldTypeName, BeginText, EndText) VALUES
                      (@id, 1, 1, 'PRODUCT_NAME', '<h1>', '</h1>'), (@id, 2, 3, 'PRICE', '<b>', '</b>');", ("@id", id), ("@name", name));
            // The item ids are assigned by the database, so they are read back by definition id
            // and sequence.
            int nameItem = (int)Sql("SELECT ParseDefinitionItemID FROM dbo.ParseDefinitionItem WHERE ParseDefinitionID = @id AND SequenceID = 1", ("@id", id));
            int priceItem = (int)Sql("SELECT ParseDefinitionItemID FROM dbo.ParseDefinitionItem WHERE ParseDefinitionID = @id AND SequenceID = 2", ("@id", id));
            Sql("INSERT INTO dbo.ParseDefinitionItemRequiringApproval (ParseDefinitionItemId, RequestedBy, DateEntered) VALUES (@item, 'author1', GETDATE())", ("@item", priceItem));

            string[] listed = null;
            // Starts as true so that Assert.False fails if the callback never reaches the check
            // after opening.
            bool listedAfter = true;
            List<(int, bool)> marked = null;
            List<string> messages = null;
            using (var ui = new Ui())
            using (var form = MainWindowTests.Open())
            {
                // The callback handles two forms: the approval form, recognised by type, and
                // otherwise the pending list, read through lvPendingItems.
                ui.OnDialog = f =>
                {
                    if (f is ParseDefinitionApproval approval)
                    {
                        // One pair per rule control, in panel order: the item id and whether it is
                        // shown as pending. The assert below expects only the queued PRICE item to
                        // be marked.
                        marked = Ui.Get<Panel>(approval, "pnlParseDefinitionItem").Controls.OfType<ucParseDefinition>()
                            .Select(u => (u.ParseDefinitionItemID, u.IsPendingApproval)).ToList();
                        Ui.Call(approval, "btnApprove_Click", null, EventArgs.Empty);
                        return;
                    }
                    var lv = Ui.Get<ListView>(f, "lvPendingItems");
                    // The lookup is repeated instead of being kept, because the list is rebuilt
                    // around Open. SingleOrDefault gives null once the row is gone and throws if
                    // the name were listed twice.
                    ListViewItem Mine() => lv.Items.Cast<ListViewItem>().SingleOrDefault(i => i.SubItems[1].Text == name);
                    // The first four columns hold seller, definition name, field type and
                    // requester, as asserted below.
                    listed = Mine().SubItems.Cast<ListViewItem.ListViewSubItem>().Take(4).Select(s => s.Text).ToArray();
                    Mine().Selected = true;
                    // Opening the selected row brings up the approval form, which the branch above
                    // approves before this call returns. listedAfter then records whether the row
                    // is still listed.
                    Ui.Call(f, "btnOpen_Click", null, EventArgs.Empty);
                    listedAfter = Mine() != null;
                };
                Ui.Call(form, "btnShowPendingApproval_Click", null, EventArgs.Empty);
                messages = ui.Messages;
            }

            Assert.Equal(new[] { "Corner Books", name, "PRICE", "author1" }, listed);
            Assert.Equal(new[] { (nameItem, false), (priceItem, true) }, marked);
            Assert.Equal(new[] { "Are you sure?", "Parse Definition is approved." }, messages);
            Assert.False(listedAfter);
            // Approval removes the queue row and writes a history row that keeps the requester and
            // records the current Windows user name as approver.
            Assert.Equal(0, Sql("SELECT COUNT(*) FROM dbo.ParseDefinitionItemRequiringApproval WHERE ParseDefinitionItemId = @item", ("@item", priceItem)));
            Assert.Equal("author1", Sql("SELECT RequestedBy FROM dbo.ParseDefinitionItemApprovalHistory WHERE ParseDefinitionItemId = @item", ("@item", priceItem)));
            Assert.Equal(Environment.UserName, Sql("SELECT ApprovedBy FROM dbo.ParseDefinitionItemApprovalHistory WHERE ParseDefinitionItemId = @item", ("@item", priceItem)));
            Sql("UPDATE dbo.ParseDefinition2 SET RecordStatus = 0 WHERE ParseDefinitionID = @id", ("@id", id));
        }

        [Fact]
        public void RegressionTests_ListTheSellersDefinitionsAndContents_AndRunShowsMismatchesOrSuccess()
        {
            // The three steps are: wait for seller 101 with content 9005 loaded and run with 9001
            // and 9005 kept; wait for results and rerun with 9001 alone; wait for the second
            // results.
            string[] sellers = null, definitions = null;
            List<string> mismatches = null, success = null;
            var messages = WithRegressionTests(101,
                t =>
                {
                    if (!Loaded(t, 9005))
                        return false;
                    // The busy windows that loaded the lists have closed, and the window takes input.
                    Assert.True(t.Enabled);
                    sellers = Ui.Get<ComboBox>(t, "cboSellers").Items.Cast<object>().Select(x => x.ToString()).ToArray();
                    definitions = Ui.Get<TreeView>(t, "tvParseDefinitions").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                    Assert.Equal(101, ((RetailerModel)Ui.Get<ComboBox>(t, "cboSellers").SelectedItem).RetailerId);
                    Assert.Contains(9001L, Contents(t));
                    Keep(t, 9001, 9005);
                    // The results of this run are read by the next step, which waits until the
                    // results tree has nodes.
                    return Click(t, "btnRun_Click");
                },
                t =>
                {
                    if (!HasResults(t))
                        return false;
                    // With 9005 included, only its mismatching field appears as leaves. The list
                    // is then cut to 9001 and run again.
                    mismatches = Results(t);
                    Keep(t, 9001);
                    return Click(t, "btnRun_Click");
                },
                t => HasResults(t) && (success = Results(t)) != null);

            Assert.Equal(new[] { "Acme Electronics (101) - Crawler 5", "Bolt Outlet (102) - Crawler 6", "Corner Books (103) - Crawler 5" }, sellers);
            Assert.Contains("Acme Product Details", definitions);
            Assert.Contains("Acme Offers", definitions);
            // Each mismatch contributes an Expected leaf and an Actual leaf under the content id
            // and field name. "[None]" is the Actual leaf for a field that produced no value.
            Assert.Equal(new[] { "9005/MANUFACTURER_PART_NUMBER/Expected/VX-NUC2", "9005/MANUFACTURER_PART_NUMBER/Actual/[None]" }, mismatches);
            Assert.Equal(new[] { "Success" }, success);
            // Neither run raised a message box.
            Assert.Empty(messages);
        }

        // A content that cannot be checked (here: unreadable expected values) is shown as an exception, not as a success.
        [Fact]
        public void RegressionTests_Run_ShowsAContentThatFailedAsAnException()
        {
            // "not json" is stored as the content's parsed values, which is what makes its
            // expected values unreadable for the run.
            AddTestContent(103, 103901, "not json");
            try
            {
                List<string> results = null;
                var messages = WithRegressionTests(103,
                    t => Loaded(t, 103901) && Click(t, "btnRun_Click"),
                    t => HasResults(t) && (results = Results(t)) != null);

                Assert.Single(results);
                // Only the prefix is checked: the content id, then an "Exception" node, then
                // whatever text the error gives.
                Assert.StartsWith("103901/Exception/", results[0]);
                Assert.Empty(messages);
            }
            finally
            {
                // The content is removed as author1 whether or not the asserts passed.
                Db().DeleteTestContent(103, 103901, "author1");
            }
        }

        [Fact]
        public void RegressionTests_RefreshListsNewContents_AndDeleteSelectedHidesTheSelectedOne()
        {
            // 103801 exists before the form opens. 103802 is added while it is open, so it can
            // appear only through Refresh.
            AddTestContent(103, 103801);
            try
            {
                var messages = WithRegressionTests(103,
                    t =>
                    {
                        if (!Loaded(t, 103801))
                            return false;
                        AddTestContent(103, 103802);
                        return Click(t, "btnRefresh_Click");
                    },
                    t =>
                    {
                        if (!Contents(t).Contains(103802L))
                            return false;
                        // 103801 is selected by its index in list order, as returned by Contents.
                        Ui.Get<ListBox>(t, "lstContentList").SetSelected(Array.IndexOf(Contents(t), 103801L), true);
                        // Deleting asks "Are you sure?", which the box timer answers Yes. The last
                        // step then waits until 103801 is gone and 103802 remains.
                        return Click(t, "btnDeleteSelected_Click");
                    },
                    t => !Contents(t).Contains(103801L) && Contents(t).Contains(103802L));

                Assert.Equal(new[] { "Are you sure?" }, messages);
                // The deletion reaches the database, not just the list. Only 103802 still needs
                // removing in the finally block.
                Assert.Null(Db().GetTestContent(103, 103801));
                Assert.NotNull(Db().GetTestContent(103, 103802));
            }
            finally
            {
                Db().DeleteTestContent(103, 103802, "author1");
            }
        }

        // The busy window is up while the action runs on another thread, and closed by the handler when it ends
        // (a timer closes one left open, so that the test cannot hang on it).
        [Fact]
        public void BusyWindow_OpensAndClosesAroundAnAction()
        {
            using (var owner = new Form())
            using (var safety = new System.Windows.Forms.Timer { Interval = 5000 })
            {
                // Showing the owner creates its window handle, which owner.Invoke inside the
                // action needs.
                owner.Show();
                bool leftOpen = false;
                // Every five seconds any ModalForm still open is closed and flagged, so a window
                // the handler failed to close makes the test fail instead of hanging.
                safety.Tick += (s, e) => { foreach (var busy in Application.OpenForms.OfType<ModalForm>().ToList()) { leftOpen = true; busy.Close(); } };
                safety.Start();
                var handler = new ModalFormHandler(owner, SynchronizationContext.Current);
                string shown = null;
                // The action reads the label of the single visible ModalForm through owner.Invoke,
                // so the read happens on the owner's thread. shown stays null if no busy window is
                // visible at that moment.
                Task task = handler.InvokeAction(() => shown = (string)owner.Invoke(new Func<string>(() =>
                    Application.OpenForms.OfType<ModalForm>().SingleOrDefault(f => f.Visible)?.Controls["lblMessage"].Text)), "Loading sellers...");

                Assert.True(Ui.Pump(() => task.IsCompleted));
                Assert.Equal("Loading sellers...", shown);
                Assert.False(leftOpen);
                Assert.Empty(Application.OpenForms.OfType<ModalForm>());
            }
        }

        // Run records each content's result from its own task, at the same time as the others.
        [Fact]
        public void ResultGroup_KeepsEveryResultSetFromParallelTasks()
        {
            var group = new ParseDefinitionTestResultGroup();
            // Eight tasks each add 20,000 results, and every task reuses content ids 0 to 19,999.
            // A count of exactly 160,000 shows that no result is lost between threads and none is
            // merged with another of the same id.
            Task.WaitAll(Enumerable.Range(0, 8).Select(t => Task.Run(() =>
            {
                for (int i = 0; i < 20000; i++)
                    group.SetResult(new ParseDefinitionTestResult(new ParseDefinitionTestContent { ContentId = i }));
            })).ToArray());
            Assert.Equal(8 * 20000, group.Results.Count());
        }
    }
}
