/*
 * Shows each record of one parse definition as a ucParseDefinition control in a scrolling panel,
 * and lets the user approve the records still waiting. The caller supplies the definition, the
 * guard and the database helper. On load, the guard decides which controls are marked pending.
 * Approve asks for confirmation, then approves each pending item under the signed-in user's name
 * and closes the form.
 */
using PriceLister.PLCommonLib.Types;
using PLManager.lib;
using System;
using System.Windows.Forms;

namespace PLManager
{
    public class ParseDefinitionApproval : Form
    {
        private ParseDefinition _parseDefinition;
        private ParseDefinitionGuard _parseDefinitionGuard;
        private DbHelper _dbHelper;
        private System.ComponentModel.IContainer components = null;
        private Panel pnlParseDefinitionItem;
        private Button btnApprove;

        public ParseDefinitionApproval(ParseDefinition parseDefinition, ParseDefinitionGuard parseDefinitionGuard, DbHelper dbHelper)
        {
            InitializeComponent();
            _parseDefinition = parseDefinition;
            _parseDefinitionGuard = parseDefinitionGuard;
            _dbHelper = dbHelper;
        }

        private void ParseDefinitionApproval_Load(object sender, EventArgs e)
        {
            // Removing existing controls ensures the panel shows only this definition's records.
            pnlParseDefinitionItem.Controls.Clear();

            foreach (ParseDefinitionRecord parseDefinitionRecord in _parseDefinition.ParseDefinitionRecords)
            {
                ucParseDefinition ucParseDefinition = new ucParseDefinition(_parseDefinition.RetailerID);
                ucParseDefinition.SetParseDefinitionRecord(parseDefinitionRecord);

                // The guard is checked per record ID, so only the records it reports as waiting
                // get the pending mark.
                if (_parseDefinitionGuard.IsWaitingApproval(parseDefinitionRecord.ParseDefinitionItemID))
                {
                    ucParseDefinition.SetPendingApproval();
                }

                pnlParseDefinitionItem.Controls.Add(ucParseDefinition);
                ucParseDefinition.ucParseDefinition_Layout();
            }
        }

        private void btnApprove_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Are you sure?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // Only controls marked pending are sent for approval; other records are left as
                // they are.
                foreach (Control itemControl in this.pnlParseDefinitionItem.Controls)
                {
                    if (itemControl is ucParseDefinition)
                    {
                        ucParseDefinition ucParseDefinition = (ucParseDefinition)itemControl;

                        if (ucParseDefinition.IsPendingApproval)
                        {
                            // Items are approved one call at a time. If a call fails, the earlier
                            // approvals stay, the error is shown and the form remains open.
                            _dbHelper.ApproveParseDefinitionItem(ucParseDefinition.ParseDefinitionItemID, AuthenticatedUser.CurrentUser.UserName);
                        }
                    }
                }

                MessageBox.Show(this, "Parse Definition is approved.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The form closes only when every pending item was approved without an exception.
                Close();
            }
            catch (Exception ex)
            {
                string msg = string.Format("There was a problem approving parse definitions.\n{0}", ex.Message);
                MessageBox.Show(this, msg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlParseDefinitionItem = new System.Windows.Forms.Panel();
            this.btnApprove = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pnlParseDefinitionItem
            // 
            this.pnlParseDefinitionItem.AutoScroll = true;
            this.pnlParseDefinitionItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlParseDefinitionItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlParseDefinitionItem.Location = new System.Drawing.Point(12, 12);
            this.pnlParseDefinitionItem.Name = "pnlParseDefinitionItem";
            this.pnlParseDefinitionItem.Size = new System.Drawing.Size(663, 785);
            this.pnlParseDefinitionItem.TabIndex = 3;
            // 
            // btnApprove
            // 
            this.btnApprove.Location = new System.Drawing.Point(600, 805);
            this.btnApprove.Name = "btnApprove";
            this.btnApprove.Size = new System.Drawing.Size(75, 23);
            this.btnApprove.TabIndex = 4;
            this.btnApprove.Text = "Approve";
            this.btnApprove.UseVisualStyleBackColor = true;
            this.btnApprove.Click += new System.EventHandler(this.btnApprove_Click);
            // 
            // ParseDefinitionApproval
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(688, 840);
            this.Controls.Add(this.btnApprove);
            this.Controls.Add(this.pnlParseDefinitionItem);
            this.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ParseDefinitionApproval";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Parse Definition Approval";
            this.Load += new System.EventHandler(this.ParseDefinitionApproval_Load);
            this.ResumeLayout(false);
        }
    }
}
