/*
 * Lets the user copy parse definitions from a chosen seller or raw data provider into the retailer
 * passed to the constructor. On load, both source lists are filled, each with a "Not Selected"
 * entry first. Picking a source fills the definition list; a raw data provider stands in for the
 * retailer it emulates. Picking a definition shows its name in an editable box. Import then checks
 * the inputs and calls CopyParseDefinition for either the selected definition or every listed one,
 * passing the signed-in user's name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using PriceLister.PLCommonLib.Lib;
using PriceLister.PLCommonLib.Types;

namespace PLManager
{
	public class Import : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ComboBox _retailer;
		private System.Windows.Forms.ComboBox _ParseDefinition;
		private System.Windows.Forms.TextBox _ParseDefinitionName;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Every database read and every copy goes through this one helper.
		/// </summary>
		private DbHelper dbHelper;
		private Button _cancel;
		private ComboBox _RawDataProviderDD;
		private Label label4;
		private CheckBox _ImportAllParseDefinition;

		/// <summary>
		/// This is the retailer that receives the copies; it is never a source.
		/// </summary>
		private int currentRetailer;

		public Import(int _currentRetailer)
		{
			InitializeComponent();

			dbHelper = new DbHelper();

			currentRetailer = _currentRetailer;

			// Both controls stay hidden until LoadParseDefinitions and the definition selection
			// handler reveal them, in that order.
			_ParseDefinition.Visible = false;
			_ParseDefinitionName.Visible = false;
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
			this._retailer = new System.Windows.Forms.ComboBox();
			this._ParseDefinition = new System.Windows.Forms.ComboBox();
			this._ParseDefinitionName = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this._cancel = new System.Windows.Forms.Button();
			this._RawDataProviderDD = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this._ImportAllParseDefinition = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// _retailer
			// 
			this._retailer.Location = new System.Drawing.Point(184, 16);
			this._retailer.Name = "_retailer";
			this._retailer.Size = new System.Drawing.Size(384, 21);
			this._retailer.TabIndex = 0;
			this._retailer.Text = "Please select a retailer";
			this._retailer.SelectedIndexChanged += new System.EventHandler(this._retailer_SelectedIndexChanged);
			// 
			// _ParseDefinition
			// 
			this._ParseDefinition.Location = new System.Drawing.Point(184, 69);
			this._ParseDefinition.Name = "_ParseDefinition";
			this._ParseDefinition.Size = new System.Drawing.Size(384, 21);
			this._ParseDefinition.TabIndex = 1;
			this._ParseDefinition.Text = "Please select a Parse Definition";
			this._ParseDefinition.SelectedIndexChanged += new System.EventHandler(this._ParseDefinition_SelectedIndexChanged);
			// 
			// _ParseDefinitionName
			// 
			this._ParseDefinitionName.Location = new System.Drawing.Point(184, 142);
			this._ParseDefinitionName.Name = "_ParseDefinitionName";
			this._ParseDefinitionName.Size = new System.Drawing.Size(384, 20);
			this._ParseDefinitionName.TabIndex = 2;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(232, 182);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 3;
			this.button1.Text = "Import";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(164, 23);
			this.label1.TabIndex = 4;
			this.label1.Text = "Seller to import from:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 69);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(164, 23);
			this.label2.TabIndex = 5;
			this.label2.Text = "Parse Definnition:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 142);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(164, 23);
			this.label3.TabIndex = 6;
			this.label3.Text = "Parse Definnition Name:";
			// 
			// _cancel
			// 
			this._cancel.Location = new System.Drawing.Point(320, 182);
			this._cancel.Name = "_cancel";
			this._cancel.Size = new System.Drawing.Size(75, 23);
			this._cancel.TabIndex = 7;
			this._cancel.Text = "Cancel";
			this._cancel.Click += new System.EventHandler(this._cancel_Click);
			// 
			// _RawDataProviderDD
			// 
			this._RawDataProviderDD.Location = new System.Drawing.Point(184, 43);
			this._RawDataProviderDD.Name = "_RawDataProviderDD";
			this._RawDataProviderDD.Size = new System.Drawing.Size(384, 21);
			this._RawDataProviderDD.TabIndex = 8;
			this._RawDataProviderDD.Text = "Please select a retailer";
			this._RawDataProviderDD.SelectedIndexChanged += new System.EventHandler(this._retailer_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 43);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(166, 23);
			this.label4.TabIndex = 9;
			this.label4.Text = "Data Provider to import from:";
			// 
			// _ImportAllParseDefinition
			// 
			this._ImportAllParseDefinition.AutoSize = true;
			this._ImportAllParseDefinition.Location = new System.Drawing.Point(184, 97);
			this._ImportAllParseDefinition.Name = "_ImportAllParseDefinition";
			this._ImportAllParseDefinition.Size = new System.Drawing.Size(121, 17);
			this._ImportAllParseDefinition.TabIndex = 10;
			this._ImportAllParseDefinition.Text = "Import All Definitions";
			this._ImportAllParseDefinition.UseVisualStyleBackColor = true;
			this._ImportAllParseDefinition.CheckedChanged += new System.EventHandler(this._ImportAllParseDefinition_CheckedChanged);
			// 
			// Import
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(584, 233);
			this.Controls.Add(this._ImportAllParseDefinition);
			this.Controls.Add(this.label4);
			this.Controls.Add(this._RawDataProviderDD);
			this.Controls.Add(this._cancel);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this._ParseDefinitionName);
			this.Controls.Add(this._ParseDefinition);
			this.Controls.Add(this._retailer);
			this.Name = "Import";
			this.Text = "Import";
			this.Load += new System.EventHandler(this.Import_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void Import_Load(object sender, EventArgs e)
		{
			LoadRetailersAndRawDataProviders();
		}

		/// <summary>
		/// A placeholder goes in at index 0 of each list, which is why the handlers treat
		/// SelectedIndex &lt;= 0 as "nothing chosen".
		/// </summary>
		private void LoadRetailersAndRawDataProviders()
		{
			try
			{
				DataTable dt = dbHelper.GetActiveRetailerList();

				this._retailer.Items.Clear();
				types.ListItem li = new types.ListItem();
				li.ItemID = -1;
				li.ItemName = "Not Selected";
				this._retailer.Items.Add(li);

				for (int i = 0; i < dt.Rows.Count; i++)
				{
					li = new types.ListItem();
					// If vendor_id is not numeric, int.Parse throws and the catch below shows the
					// message, leaving both lists only partly filled.
					li.ItemID = int.Parse(dt.Rows[i]["vendor_id"].ToString());
					li.ItemName = dt.Rows[i]["vendor_name"].ToString();

					this._retailer.Items.Add(li);
				}

				DataTable DataProviders = dbHelper.GetRawDataProviders();
				this._RawDataProviderDD.Items.Clear();
				RawDataProvider defaultRawDataProvider = new RawDataProvider();
				defaultRawDataProvider.ProviderName = "Not Selected";
				// The placeholder's emulation value is never read, because the selection handler
				// rejects index 0 before reading it.
				defaultRawDataProvider.RetailerIDToEmulate = 0;
				defaultRawDataProvider.RawDataTypeID = -1;
				this._RawDataProviderDD.Items.Add(defaultRawDataProvider);

				for (int i = 0; i < DataProviders.Rows.Count; i++)
				{
					RawDataProvider dataProvider = new RawDataProvider();
					dataProvider.RawDataTypeID = Convert.ToInt32(DataProviders.Rows[i]["rawDataSourceTypeID"]);
					dataProvider.ProviderName = DataProviders.Rows[i]["name"].ToString().Trim();
					dataProvider.RetailerIDToEmulate = int.Parse(DataProviders.Rows[i]["retailerIDToEmulate"].ToString());
					_RawDataProviderDD.Items.Add(dataProvider);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}

		}

		/// <summary>
		/// The list is cleared first, so picking another source lists only that source's
		/// definitions.
		/// </summary>
		private void LoadParseDefinitions(int retailerID)
		{
			// The ID is either a seller's vendor_id or a provider's RetailerIDToEmulate, so both
			// kinds of source query the same way.
			DataTable dt = dbHelper.GetAllParseDefinitionsByRetailer(retailerID);
			String parseDefinitionName = String.Empty;
			_ParseDefinition.Items.Clear();

			for (int i = 0; i < dt.Rows.Count; i++)
			{
				// The display text is the trimmed name plus the modified date in the culture's
				// short date format, e.g. "Main Feed (<short date>)". This text also becomes the
				// default name for the copy.
				parseDefinitionName = dt.Rows[i]["parseDefinitionName"].ToString().Trim() + " (" + DateTime.Parse(dt.Rows[i]["dateModified"].ToString()).ToShortDateString() + ")";
				// A value that is not a valid GUID throws here and reaches the catch in the
				// selection handler, leaving the list partly filled.
				Guid parseDefinitionGUID = new Guid(dt.Rows[i]["parseDefinitionID"].ToString());

				types.ListItem li = new types.ListItem();
				li.ItemGuid = parseDefinitionGUID;
				li.ItemName = parseDefinitionName;

				_ParseDefinition.Items.Add(li);

			}

			// The list is shown even when the source has no definitions, in which case it is
			// simply empty.
			_ParseDefinition.Visible = true;

		}

		private void _cancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void _retailer_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Both source lists share this handler, so it runs on a change to either; it
				// returns early when neither has a source chosen (placeholder or no selection).
				if (this._retailer.SelectedIndex <= 0 && this._RawDataProviderDD.SelectedIndex <= 0) // Nothing Selected
				{
					MessageBox.Show("Please select either a Seller or Raw Data Provider to import definitions from!");
					this._retailer.Focus();
					return;
				}

				int selectedRetailerIDToImportFrom = -1;
				// A chosen seller takes priority: if both lists have a source chosen, the
				// provider's emulated retailer is ignored.
				if (this._retailer.SelectedIndex > 0)
				{
					selectedRetailerIDToImportFrom = ((types.ListItem)this._retailer.SelectedItem).ItemID;
				}
				else
				{
					// Use the DataProvider Retailer emulation value;
					selectedRetailerIDToImportFrom = ((RawDataProvider)this._RawDataProviderDD.SelectedItem).RetailerIDToEmulate;
				}


				LoadParseDefinitions(selectedRetailerIDToImportFrom);

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}


		}

		private void _ParseDefinition_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 is an ordinary definition here, since this list has no placeholder row.
			if (this._ParseDefinition.SelectedIndex < 0)
			{
				MessageBox.Show("Please select a parse definition to import!");
				this._ParseDefinition.Focus();
				return;
			}

			types.ListItem li = (types.ListItem)this._ParseDefinition.SelectedItem;

			this._ParseDefinitionName.Visible = true;
			// The copy is saved under this text, date suffix included, unless the user edits it
			// before importing.
			this._ParseDefinitionName.Text = li.ItemName.ToString().Trim();
			this._ParseDefinitionName.Focus();

		}

		private void button1_Click(object sender, EventArgs e)
		{
			// A single import needs a chosen definition; "import all" takes every listed one.
			if ((this._ParseDefinition.SelectedIndex < 0 && !this._ImportAllParseDefinition.Checked)
				|| (this._retailer.SelectedIndex <= 0 && this._RawDataProviderDD.SelectedIndex <= 0))
			{
				MessageBox.Show("Please make sure a Seller or DataProvider and Parse Definition have been selected!");
				return;
			}

			// In "import all" mode the box is ignored, because each copy takes its name from its
			// list item.
			if (this._ParseDefinitionName.Text.Trim() == string.Empty && this._ImportAllParseDefinition.Checked == false)
			{
				MessageBox.Show("Please enter a valid Parse Definition Name");
				this._ParseDefinitionName.Focus();
				return;
			}

			// The limit applies to the trimmed length. No copy is made, and the user must press
			// Import again.
			if (this._ParseDefinitionName.Text.Trim().Length > 300)
			{
				MessageBox.Show("Parse Definition Name can only be 300 characters!");
				this._ParseDefinitionName.Text = this._ParseDefinitionName.Text.Substring(0, 299);
				this._ParseDefinitionName.Focus();
				return;
			}

			// Copies go to the retailer given to the constructor, not to the source retailer.
			int retailerID = currentRetailer;

			try
			{
				if (this._ImportAllParseDefinition.Checked)
				{
					// Copies every listed definition of the chosen source, one call at a time; a
					// failure stops the rest, and those already copied remain.
					foreach (types.ListItem li in this._ParseDefinition.Items)
					{
						Guid parseDefinitionGUID = li.ItemGuid;
						// Names here keep the date suffix added in LoadParseDefinitions.
						String parseDefinitionName = li.ItemName.ToString().Trim();
						dbHelper.CopyParseDefinition(retailerID, parseDefinitionGUID, parseDefinitionName, AuthenticatedUser.CurrentUser.UserName);
					}
				}
				else
				{
					Guid parseDefinitionGUID = ((types.ListItem)this._ParseDefinition.SelectedItem).ItemGuid;
					String parseDefinitionName = this._ParseDefinitionName.Text.Trim();

					dbHelper.CopyParseDefinition(retailerID, parseDefinitionGUID, parseDefinitionName, AuthenticatedUser.CurrentUser.UserName);

				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}

			// This line is outside the try, so the form closes after an error message as well as
			// after success.
			this.Close();
		}

		private void _ImportAllParseDefinition_CheckedChanged(object sender, EventArgs e)
		{
			if (((CheckBox)sender).Checked)
			{
				// The single-definition list is disabled while "import all" is checked, because
				// every listed item is used regardless of selection.
				this._ParseDefinition.Enabled = false;
			}
			else
			{
				this._ParseDefinition.Enabled = true;
			}
		}
	}
}
