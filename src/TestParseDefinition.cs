/*
 * Runs a retailer's parse definitions against its stored test contents and displays the
 * mismatches. On load, sellers fill the combo box. Choosing a seller clears the panes and reloads
 * that seller's definitions into tvParseDefinitions and its test contents into lstContentList. The
 * loaders make every control change with Post on the SynchronizationContext captured in the
 * constructor. Run parses each listed content on its own task, each with its own copy of all
 * listed definitions, and collects the outcomes in one result group. It then draws them in
 * tvResults. Delete removes the selected contents from the database and reloads the list.
 */
using PLManager.lib;
using PLManager.types;
using PriceLister.PLCommonLib;
using PriceLister.PLCommonLib.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PLManager
{
    public class TestParseDefinition : Form
    {
        private ModalFormHandler _modalFormHandler;
        /// <summary>
        /// Captured in the constructor and shared with ModalFormHandler. Loaders post control
        /// updates through it so they run on the thread that created the form.
        /// </summary>
        private SynchronizationContext _synchronizationContext;
        private DbHelper _dbHelper;
        private ParseDefinitionHelper _parseDefinitionHelper;
        /// <summary>
        /// The current seller. It starts as the constructor argument, is swapped for the matching
        /// list instance in LoadSellers, and is replaced by each combo selection.
        /// </summary>
        private RetailerModel _retailerModel;

        private IContainer components;
        private ComboBox cboSellers;
        private Label label1;
        private GroupBox groupBox1;
        private TreeView tvParseDefinitions;
        private GroupBox groupBox2;
        private Button btnRun;
        private GroupBox groupBox3;
        private Button btnDeleteSelected;
        private Button btnRefresh;
        private ListBox lstContentList;
        private TreeView tvResults;

        #region Helper Methods
        /// <summary>
        /// Fetches active vendors sorted by RetailerName and posts one add per seller. When a
        /// seller's RetailerId matches the retailerModel passed in, _retailerModel is switched to
        /// that instance, so the object later assigned to SelectedItem is one held in Items.
        /// parseDefinitionHelper is not used here.
        /// </summary>
        private void LoadSellers(DbHelper dbHelper, ParseDefinitionHelper parseDefinitionHelper, RetailerModel retailerModel)
        {
            var sellers = dbHelper.GetActiveVendors2().OrderBy(x => x.RetailerName);
            foreach (var retailer in sellers)
            {
                // Since C# 5, each foreach iteration has its own retailer variable, so each posted
                // delegate adds its own seller rather than the last one.
                this._synchronizationContext.Post(delegate (object d)
                {
                    cboSellers.Items.Add(retailer);

                    if (retailerModel != null && retailerModel.RetailerId == retailer.RetailerId)
                    {
                        _retailerModel = retailer;
                    }
                }, null);
            }
        }

        /// <summary>
        /// The Clear is posted before any node add. Posted delegates run in the order they were
        /// queued, so the clear lands first. With a null seller, the tree is left empty.
        /// </summary>
        private void LoadParseDefinitions(ParseDefinitionHelper parseDefinitionHelper, RetailerModel retailerModel)
        {
            this._synchronizationContext.Post(delegate (object d)
            {
                tvParseDefinitions.Nodes.Clear();
            }, null);

            if (retailerModel == null)
                return;

            var parseDefinitions = parseDefinitionHelper.LoadParseDefinitionsForRetailer(retailerModel.RetailerId);
            foreach (var parseDefinition in parseDefinitions)
            {
                this._synchronizationContext.Post(delegate (object d)
                {
                    // Each node is keyed by the ID string and tagged with its ParseDefinition,
                    // which btnRun_Click reads back as the definitions to test.
                    var node = tvParseDefinitions.Nodes.Add(parseDefinition.ParseDefinitionID.ToString(), parseDefinition.ParseDefinitionName);
                    node.Tag = parseDefinition;
                }, null);
            }
        }

        /// <summary>
        /// Same pattern as LoadParseDefinitions: a posted clear, then one posted add per test
        /// content, in ContentId order. The items are ParseDefinitionTestContent objects that Run
        /// and Delete cast back.
        /// </summary>
        private void LoadContents(DbHelper dbHelper, RetailerModel retailerModel)
        {
            this._synchronizationContext.Post(delegate (object d)
            {
                lstContentList.Items.Clear();
            }, null);

            if (retailerModel == null)
                return;

            var testContents = dbHelper.GetParseDefinitionTestContents(retailerModel.RetailerId).OrderBy(x => x.ContentId);
            foreach (var testContent in testContents)
            {
                this._synchronizationContext.Post(delegate (object d)
                {
                    lstContentList.Items.Add(testContent);
                }, null);
            }
        }
        #endregion

        /// <summary>
        /// Must run on the UI thread, since SynchronizationContext.Current is captured here. The
        /// arguments are only stored; loading starts in the Load handler. A null retailerModel
        /// means no seller is preselected.
        /// </summary>
        public TestParseDefinition(DbHelper dbHelper, ParseDefinitionHelper parseDefinitionHelper, RetailerModel retailerModel)
        {
            InitializeComponent();

            this._synchronizationContext = SynchronizationContext.Current;
            this._modalFormHandler = new ModalFormHandler(this, _synchronizationContext);

            this._dbHelper = dbHelper;
            this._parseDefinitionHelper = parseDefinitionHelper;
            this._retailerModel = retailerModel;
        }

        /// <summary>
        /// Clears all three panes directly on the calling thread, unlike the loaders. Event
        /// handlers call it before reloading.
        /// </summary>
        private void InitializeDisplay()
        {
            tvParseDefinitions.Nodes.Clear();
            lstContentList.Items.Clear();
            tvResults.Nodes.Clear();
        }

        #region Event Handlers
        /// <summary>
        /// Loads sellers behind the modal message, then preselects the constructor's seller. That
        /// assignment raises SelectedIndexChanged, which loads the seller's definitions and
        /// contents.
        /// </summary>
        private async void TestParseDefinition_Load(object sender, EventArgs e)
        {
            try
            {
                await _modalFormHandler.InvokeAction(() => this.LoadSellers(_dbHelper, _parseDefinitionHelper, _retailerModel), "Loading sellers...");

                if (_retailerModel != null)
                {
                    this.cboSellers.SelectedItem = this._retailerModel;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, String.Format("Cannot retrieve parse definitions. Please try again. \rException: {0}.", ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the new seller, empties the panes, then reloads both lists for it in one modal
        /// step.
        /// </summary>
        private async void cboSellers_SelectedIndexChanged(object sender, EventArgs e)
        {
            _retailerModel = (RetailerModel)cboSellers.SelectedItem;
            this.InitializeDisplay();
            await _modalFormHandler.InvokeAction(() => { this.LoadParseDefinitions(_parseDefinitionHelper, _retailerModel); this.LoadContents(_dbHelper, _retailerModel); }, "Loading parse definitions and test contents...");
        }

        /// <summary>
        /// Every node in tvParseDefinitions is tested, whatever is selected, and so is every item
        /// in lstContentList. The definitions are placed in one Retailer so each task can take its
        /// own clone.
        /// </summary>
        private async void btnRun_Click(object sender, EventArgs e)
        {
            List<ParseDefinition> definitions = new List<ParseDefinition>();
            foreach (TreeNode node in tvParseDefinitions.Nodes)
            {
                definitions.Add((ParseDefinition)node.Tag);
            }

            ParseDefinitionTestResultGroup resultGroup = new ParseDefinitionTestResultGroup();

            Retailer retailer = new Retailer();
            retailer.SetActiveParseDefinitions(definitions.ToArray());
            this.tvResults.Nodes.Clear();

            List<Task> itemTasks = new List<Task>();
            // One task per content. Each builds a fresh ParseManager with cloned definitions,
            // downloads the content by ContentId, parses it, and validates the parsed values
            // against the test content.
            foreach (ParseDefinitionTestContent testContent in this.lstContentList.Items)
            {
                var task = Task.Run(async () =>
                {
                    try
                    {
                        ParseManager parseManager = new ParseManager();
                        parseManager.ParseDefinitions = retailer.GetClonedActiveParseDefinitions();

                        var axDownload = new AxContentDownload();
                        // new Guid throws when the myKey app setting is missing or malformed. That
                        // failure, like a download, parse or validation error, is caught below and
                        // stored as this content's result.
                        string content = await axDownload.GetContent(testContent.ContentId, new Guid(ConfigurationManager.AppSettings["myKey"]));

                        parseManager.Parse(content);
                        var validator = new ParseDefinitionTestValidator(testContent);
                        var parseTestResult = validator.Validate(parseManager, testContent);
                        resultGroup.SetResult(parseTestResult);
                    }
                    catch (Exception ex)
                    {
                        // A failure becomes a result carrying the exception. The task therefore
                        // completes normally, and the other contents still report.
                        resultGroup.SetResult(new ParseDefinitionTestResult(testContent, ex));
                    }
                    return;
                });
                itemTasks.Add(task);
            }

            // The tasks store their own failures, so this catch runs only when an exception
            // escapes them, for example from SetResult inside a task's catch. The modal is closed
            // before the message box either way.
            try
            {
                _modalFormHandler.ShowModal("Running Tests...");
                await Task.WhenAll(itemTasks.ToArray());
                _modalFormHandler.CloseModal();
            }
            catch (Exception ex)
            {
                _modalFormHandler.CloseModal();
                MessageBox.Show(this, String.Format("Exception: {0}.", ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Runs only after all tasks have finished, so resultGroup is complete when it is
            // drawn.
            await _modalFormHandler.InvokeActionInSynchronizationContext(() => { DisplayResults(resultGroup); }, "Loading Results...");
        }

        /// <summary>
        /// Builds one root per failing content, labelled with its ContentId. Under it there is
        /// either an Exception node holding the message, or one node per mismatching field. A field
        /// node has Expected (the validated values) and Actual (one child per tested definition
        /// with its parsed values). "[None]" marks an empty list.
        /// </summary>
        private void DisplayResults(ParseDefinitionTestResultGroup resultGroup)
        {
            tvResults.Nodes.Clear();

            // A result is listed when it has mismatching values or an exception. With no contents
            // at all, All is true and "Success" is shown.
            if (resultGroup.Results.All(x => !x.MismatchingContentValues.Any() && x.Exception == null))
            {
                var node = tvResults.Nodes.Add("Success");
                node.BackColor = System.Drawing.Color.Green;
                node.ForeColor = System.Drawing.Color.White;
                return;
            }

            foreach (ParseDefinitionTestResult result in resultGroup.Results)
            {
                if (result.MismatchingContentValues.Any() || result.Exception != null)
                {
                    var rootNode = tvResults.Nodes.Add(result.TestContent.ContentId.ToString());
                    // A result with an exception shows only the message, even if it also has
                    // mismatches.
                    if (result.Exception == null)
                    {
                        foreach (var mismatch in result.MismatchingContentValues)
                        {
                            var fieldNode = rootNode.Nodes.Add(mismatch.FieldType.ToString());
                            var expectedNode = fieldNode.Nodes.Add("Expected");
                            // ValidatedValues is materialised once, so it is enumerated only once
                            // for both the Any check and the node list.
                            var validatedValues = mismatch.ValidatedValues.ToList();
                            if (validatedValues.Any())
                            {
                                expectedNode.Nodes.AddRange(validatedValues.Select(x => new TreeNode(x)).ToArray());
                            }
                            else
                            {
                                expectedNode.Nodes.Add("[None]");
                            }

                            var actualNode = fieldNode.Nodes.Add("Actual");
                            // Actual is coloured red so the parsed side stands out against
                            // Expected.
                            actualNode.BackColor = System.Drawing.Color.IndianRed;
                            actualNode.ForeColor = System.Drawing.Color.White;
                            if (mismatch.TestedParseDefinitionInfos.Any())
                            {
                                foreach (var pdInfo in mismatch.TestedParseDefinitionInfos)
                                {
                                    var actualPNode = actualNode.Nodes.Add(pdInfo.ParseDefinitionName);
                                    if (pdInfo.ParsedValues.Any())
                                    {
                                        actualPNode.Nodes.AddRange(pdInfo.ParsedValues.Select(x => new TreeNode(x)).ToArray());
                                    }
                                    else
                                    {
                                        actualPNode.Nodes.Add("[None]");
                                    }
                                }
                            }
                            else
                            {
                                actualNode.Nodes.Add("[None]");
                            }
                        }
                    }
                    else
                    {
                        var nodeToAdd = new TreeNode("Exception");
                        nodeToAdd.Nodes.Add(result.Exception.Message);
                        rootNode.Nodes.Add(nodeToAdd);
                    }
                }
            }
            tvResults.ExpandAll();
            // Nodes[0] exists here: the All check above was false, so at least one result had
            // mismatches or an exception and was added as a root.
            tvResults.Nodes[0].EnsureVisible();
        }

        /// <summary>
        /// Needs a selection and a Yes answer. Each selected content is deleted under its own
        /// SellerId with the current user's name, then the content list is reloaded for the current
        /// seller. The definitions and results panes are left unchanged.
        /// </summary>
        private async void btnDeleteSelected_Click(object sender, EventArgs e)
        {
            if (lstContentList.SelectedItems.Count == 0)
            {
                MessageBox.Show(this, "Please select content(s) to delete.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (MessageBox.Show(this, "Are you sure?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                await _modalFormHandler.InvokeActionInSynchronizationContext(() =>
                {
                    // This loop reads lstContentList.SelectedItems, which is a control access, and
                    // it runs inside the delegate given to InvokeActionInSynchronizationContext.
                    foreach (ParseDefinitionTestContent item in lstContentList.SelectedItems)
                    {
                        this._dbHelper.DeleteTestContent(item.SellerId, item.ContentId, AuthenticatedUser.CurrentUser.UserName);
                    }
                }, "Deleting...");

                // LoadContents clears the list before re-adding, so deleted contents drop out, and
                // the selection is cleared too.
                await _modalFormHandler.InvokeAction(() => LoadContents(_dbHelper, _retailerModel), null);
            }
            catch (Exception ex)
            {
                _modalFormHandler.CloseModal();
                MessageBox.Show(this, String.Format("Exception: {0}.", ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Needs a seller. Clears all three panes, including earlier test results, then reloads
        /// definitions and contents from the database.
        /// </summary>
        private async void btnRefresh_Click(object sender, EventArgs e)
        {
            if (_retailerModel == null)
            {
                MessageBox.Show(this, "Please select a seller.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.InitializeDisplay();

            await _modalFormHandler.InvokeAction(() => { LoadParseDefinitions(_parseDefinitionHelper, _retailerModel); LoadContents(_dbHelper, _retailerModel); }, null);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires cboSellers, the three buttons and the form's Load event to the
        /// handlers above. lstContentList uses MultiSimple selection, so each click toggles an item
        /// for Delete Selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboSellers = new ComboBox();
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.tvParseDefinitions = new TreeView();
            this.groupBox2 = new GroupBox();
            this.lstContentList = new ListBox();
            this.btnRun = new Button();
            this.groupBox3 = new GroupBox();
            this.btnDeleteSelected = new Button();
            this.btnRefresh = new Button();
            this.tvResults = new TreeView();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboSellers
            // 
            this.cboSellers.FormattingEnabled = true;
            this.cboSellers.Location = new System.Drawing.Point(83, 16);
            this.cboSellers.Name = "cboSellers";
            this.cboSellers.Size = new System.Drawing.Size(343, 22);
            this.cboSellers.TabIndex = 0;
            this.cboSellers.Text = "[Select a Seller]";
            this.cboSellers.SelectedIndexChanged += new EventHandler(this.cboSellers_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "Seller:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tvParseDefinitions);
            this.groupBox1.Location = new System.Drawing.Point(18, 57);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(418, 658);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parse Definitions";
            // 
            // tvParseDefinitions
            // 
            this.tvParseDefinitions.Dock = DockStyle.Fill;
            this.tvParseDefinitions.Location = new System.Drawing.Point(3, 18);
            this.tvParseDefinitions.Name = "tvParseDefinitions";
            this.tvParseDefinitions.Size = new System.Drawing.Size(412, 637);
            this.tvParseDefinitions.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lstContentList);
            this.groupBox2.Location = new System.Drawing.Point(442, 57);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(930, 658);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Contents";
            // 
            // lstContentList
            // 
            this.lstContentList.Dock = DockStyle.Fill;
            this.lstContentList.FormattingEnabled = true;
            this.lstContentList.ItemHeight = 14;
            this.lstContentList.Location = new System.Drawing.Point(3, 18);
            this.lstContentList.Name = "lstContentList";
            this.lstContentList.SelectionMode = SelectionMode.MultiSimple;
            this.lstContentList.Size = new System.Drawing.Size(924, 637);
            this.lstContentList.TabIndex = 0;
            // 
            // btnRun
            // 
            this.btnRun.Location = new System.Drawing.Point(518, 28);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(105, 23);
            this.btnRun.TabIndex = 5;
            this.btnRun.Text = "Run";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new EventHandler(this.btnRun_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tvResults);
            this.groupBox3.Location = new System.Drawing.Point(18, 721);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1354, 228);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Test Results";
            // 
            // btnDeleteSelected
            // 
            this.btnDeleteSelected.Location = new System.Drawing.Point(1234, 37);
            this.btnDeleteSelected.Name = "btnDeleteSelected";
            this.btnDeleteSelected.Size = new System.Drawing.Size(135, 23);
            this.btnDeleteSelected.TabIndex = 7;
            this.btnDeleteSelected.Text = "Delete Selected";
            this.btnDeleteSelected.UseVisualStyleBackColor = true;
            this.btnDeleteSelected.Click += new EventHandler(this.btnDeleteSelected_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(636, 28);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 8;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // tvResults
            // 
            this.tvResults.Dock = DockStyle.Fill;
            this.tvResults.Location = new System.Drawing.Point(3, 18);
            this.tvResults.Name = "tvResults";
            this.tvResults.Size = new System.Drawing.Size(1348, 207);
            this.tvResults.TabIndex = 0;
            // 
            // TestParseDefinition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1384, 961);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnDeleteSelected);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboSellers);
            this.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "TestParseDefinition";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "PL Manager - Test Parse Definitions";
            this.Load += new EventHandler(this.TestParseDefinition_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
