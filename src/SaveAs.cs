/*
 * Asks for a name and stores the rule rows handed to the constructor as a new definition of the
 * given seller. The Save click trims the name and builds a ParseDefinition with an empty ID and
 * the GENERAL genre. It saves through a ParseDefinitionHelper built from the "dbConnectionString"
 * app setting, which reports into this form's ErrorManager. On success the form closes with
 * DialogResult.OK. Cancel or Esc closes it with Cancel.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

using PriceLister.PLCommonLib;
using PriceLister.PLCommonLib.Types;

namespace PLManager
{
	/// <summary>
	/// Asks for a name and stores the given rule rows as a new parse definition of the seller
	/// passed to the constructor.
	/// </summary>
	public class SaveAs : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox _ParseDefinitionName;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;

		private System.ComponentModel.Container components = null;

		private int retailerID;
		/// <summary>
		/// The array is kept by reference and saved as given; this form never copies or changes it.
		/// </summary>
		private ParseDefinitionRecord[] parseDefinitionRecords;
		/// <summary>
		/// One ErrorManager lives as long as the form and is passed by ref to each helper. It is
		/// reset after an error is shown, so the next attempt starts clean.
		/// </summary>
		private ErrorManager errorManager = new ErrorManager();

		public SaveAs(int retailerId, ParseDefinitionRecord[] records)
		{
			InitializeComponent();

			retailerID = retailerId;
			parseDefinitionRecords = records;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this._ParseDefinitionName = new System.Windows.Forms.TextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(136, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Parse Definition Name:";
			// 
			// _ParseDefinitionName
			// 
			this._ParseDefinitionName.Location = new System.Drawing.Point(148, 12);
			this._ParseDefinitionName.Name = "_ParseDefinitionName";
			this._ParseDefinitionName.Size = new System.Drawing.Size(300, 20);
			this._ParseDefinitionName.TabIndex = 1;
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(292, 44);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(373, 44);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// SaveAs
			// 
			this.AcceptButton = this.btnSave;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(460, 79);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this._ParseDefinitionName);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SaveAs";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Save Parse Definition As";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Trimming first means a name of only spaces is rejected, and the saved name never
			// carries outer spaces.
			string name = this._ParseDefinitionName.Text.Trim();
			if (name == string.Empty)
			{
				MessageBox.Show("Please enter a valid Parse Definition Name");
				this._ParseDefinitionName.Focus();
				return;
			}

			// An empty ID makes the helper store a new definition instead of updating one.
			ParseDefinition pd = new ParseDefinition
			{
				ParseDefinitionID = Guid.Empty,
				ParseDefinitionName = name,
				RetailerID = retailerID,
				CurrentUser = AuthenticatedUser.CurrentUser.UserName,
				Genre = GenreTypes.GENERAL,
				ParseDefinitionRecords = parseDefinitionRecords
			};

			ParseDefinitionHelper definitionHelper = new ParseDefinitionHelper(ConfigurationManager.AppSettings["dbConnectionString"], ref errorManager);
			definitionHelper.SaveParseDefinition(pd);

			// On an error the form stays open, so the user can change the name and try again.
			if (errorManager.HasErrors())
			{
				// Only the first recorded error is shown.
				MessageBox.Show(errorManager.GetError(0).ErrorDescriptionSystem);
				errorManager.ResetErrorManager();
				return;
			}

			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
