/*
 * Shows the rule items that wait for approval and opens the chosen one for approval. On load, the
 * pending records are read through DbHelper into a single-select details list, and each row keeps
 * its PendingParseDefinition in Tag. The Open button and a double-click both take the selected row
 * and load its full definition by ParseDefinitionId through ParseDefinitionHelper. That definition
 * is shown modally in ParseDefinitionApproval. Afterwards the list is read again from the
 * database.
 */
using PriceLister.PLCommonLib;
using PriceLister.PLCommonLib.Types;
using PLManager.lib;
using PLManager.types;
using System;
using System.Windows.Forms;

namespace PLManager
{
    /// <summary>
    /// Lists the rule items waiting for approval, one row per item, and opens the definition of
    /// the chosen row for approval.
    /// </summary>
    public class PendingApprovalParseDefinitionItemList : Form
    {
        /// <summary>
        /// The caller supplies these three helpers and this form only uses them, never disposing
        /// them. The same DbHelper and guard are handed on to the approval dialog.
        /// </summary>
        private DbHelper _dbHelper;
        private ParseDefinitionHelper _parseDefinitionHelper;
        private ParseDefinitionGuard _parseDefinitionGuard;
        private System.ComponentModel.IContainer components = null;
        private ListView lvPendingItems;
        private ColumnHeader colSeller;
        private ColumnHeader colParseDefinition;
        private ColumnHeader colFieldType;
        private ColumnHeader colRequestedBy;
        private ColumnHeader colRequestedOn;
        private Button btnOpen;
        private Button btnClose;

        public PendingApprovalParseDefinitionItemList(DbHelper dbHelper, ParseDefinitionHelper parseDefinitionHelper, ParseDefinitionGuard parseDefinitionGuard)
        {
            InitializeComponent();
            _dbHelper = dbHelper;
            _parseDefinitionHelper = parseDefinitionHelper;
            _parseDefinitionGuard = parseDefinitionGuard;
        }

        private void PendingApprovalParseDefinitionItemList_Load(object sender, EventArgs e)
        {
            LoadPendingItems();
        }

        /// <summary>
        /// Fills the list from the database again; each item keeps its PendingParseDefinition in
        /// Tag.
        /// </summary>
        private void LoadPendingItems()
        {
            // BeginUpdate stops redrawing while rows are cleared and re-added, and the finally
            // block pairs it with EndUpdate even when the query throws.
            lvPendingItems.BeginUpdate();
            lvPendingItems.Items.Clear();
            try
            {
                foreach (PendingParseDefinition pending in _dbHelper.GetPendingParseDefinitions())
                {
                    ListViewItem item = new ListViewItem(pending.RetailerName);
                    item.SubItems.Add(pending.ParseDefinitionName);
                    item.SubItems.Add(pending.TypeName);
                    item.SubItems.Add(pending.RequestedBy);
                    item.SubItems.Add(pending.RequestedOn.ToString());
                    // The whole record rides in Tag, so OpenSelectedItem can reach
                    // ParseDefinitionId without another query.
                    item.Tag = pending;
                    lvPendingItems.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                // Clear has already run, so after a failed query the list holds only the rows
                // added before the failure, possibly none.
                string msg = string.Format("There was a problem loading the pending parse definitions.\n{0}", ex.Message);
                MessageBox.Show(this, msg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                lvPendingItems.EndUpdate();
            }
        }

        /// <summary>
        /// Opens the definition of the selected row in the approval form and reloads the list once
        /// that form is closed.
        /// </summary>
        private void OpenSelectedItem()
        {
            // MultiSelect is off, so at most one row is selected. With none, nothing happens and
            // the list is not reloaded.
            if (lvPendingItems.SelectedItems.Count == 0)
            {
                return;
            }

            PendingParseDefinition pending = (PendingParseDefinition)lvPendingItems.SelectedItems[0].Tag;
            try
            {
                ParseDefinition parseDefinition = _parseDefinitionHelper.GetParseDefinition(pending.ParseDefinitionId);
                if (parseDefinition == null)
                {
                    MessageBox.Show(this, "The parse definition could not be loaded.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // This return leaves the method, so in this case the list is not reloaded.
                    return;
                }

                // A form shown with ShowDialog is only hidden when it closes, so the using block
                // is what disposes it. Its DialogResult is not read.
                using (ParseDefinitionApproval frm = new ParseDefinitionApproval(parseDefinition, _parseDefinitionGuard, _dbHelper))
                {
                    frm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                string msg = string.Format("There was a problem opening the parse definition.\n{0}", ex.Message);
                MessageBox.Show(this, msg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // This runs after the dialog closes or after a caught failure, so the list shows
            // whatever state the dialog left in the database.
            LoadPendingItems();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenSelectedItem();
        }

        private void lvPendingItems_DoubleClick(object sender, EventArgs e)
        {
            OpenSelectedItem();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnClose has DialogResult.Cancel and is the CancelButton, so the Close button or Esc
        /// ends this form without a click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.lvPendingItems = new System.Windows.Forms.ListView();
            this.colSeller = new System.Windows.Forms.ColumnHeader();
            this.colParseDefinition = new System.Windows.Forms.ColumnHeader();
            this.colFieldType = new System.Windows.Forms.ColumnHeader();
            this.colRequestedBy = new System.Windows.Forms.ColumnHeader();
            this.colRequestedOn = new System.Windows.Forms.ColumnHeader();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvPendingItems
            // 
            this.lvPendingItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSeller,
            this.colParseDefinition,
            this.colFieldType,
            this.colRequestedBy,
            this.colRequestedOn});
            this.lvPendingItems.FullRowSelect = true;
            this.lvPendingItems.HideSelection = false;
            this.lvPendingItems.Location = new System.Drawing.Point(12, 12);
            this.lvPendingItems.MultiSelect = false;
            this.lvPendingItems.Name = "lvPendingItems";
            this.lvPendingItems.Size = new System.Drawing.Size(760, 400);
            this.lvPendingItems.TabIndex = 0;
            this.lvPendingItems.UseCompatibleStateImageBehavior = false;
            this.lvPendingItems.View = System.Windows.Forms.View.Details;
            this.lvPendingItems.DoubleClick += new System.EventHandler(this.lvPendingItems_DoubleClick);
            // 
            // colSeller
            // 
            this.colSeller.Text = "Seller";
            this.colSeller.Width = 150;
            // 
            // colParseDefinition
            // 
            this.colParseDefinition.Text = "Parse Definition";
            this.colParseDefinition.Width = 200;
            // 
            // colFieldType
            // 
            this.colFieldType.Text = "Field Type";
            this.colFieldType.Width = 150;
            // 
            // colRequestedBy
            // 
            this.colRequestedBy.Text = "Requested By";
            this.colRequestedBy.Width = 110;
            // 
            // colRequestedOn
            // 
            this.colRequestedOn.Text = "Requested On";
            this.colRequestedOn.Width = 130;
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(616, 420);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 23);
            this.btnOpen.TabIndex = 1;
            this.btnOpen.Text = "Open";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(697, 420);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // PendingApprovalParseDefinitionItemList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(784, 455);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.lvPendingItems);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "PendingApprovalParseDefinitionItemList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parse Definitions Pending Approval";
            this.Load += new System.EventHandler(this.PendingApprovalParseDefinitionItemList_Load);
            this.ResumeLayout(false);
        }
    }
}
