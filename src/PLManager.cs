/*
 * A Windows Forms window for picking a seller, fetching a page for it either from the web by URL
 * or from a content store by numeric ID, and opening the fetched HTML in a ParseDefinitions
 * dialog. Load reads the connection string from app settings, builds the web fetcher and DbHelper,
 * then fills the seller combo and the map from retailer ID to combo index. Selecting a seller
 * shows its name, ID and crawler version, reloads its saved URLs and re-runs the URL warning
 * check. The last fetched text is kept in myData, and currentRetailer and currentRetailerID are
 * set by several handlers, so the handler that ran last decides the retailer a later action uses.
 * Load must run before any handler, because every one of them depends on dbHelper or ida. SavedURL
 * is the item type held by the saved-URL drop-down.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using PriceLister.InternetDataAccess.Types;
using PriceLister.InternetDataAccess;
using PriceLister.InternetDataAccess.Lib;
using PriceLister.PLCommonLib.Types;
using PriceLister.PSCommonLib.PSWS;
using PLManager.lib;
using PriceLister.PLCommonLib;
using PLManager.types;
using System.Security.Cryptography;
using System.Collections.Generic;

namespace PLManager
{
	public class PLManager : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtURL;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Button btnGetPage;
		RetailerModel currentRetailer;		//current selected seller. this is a base retailer
		RawDataProvider currentDataProvider;//used to store temporarily used dataproviders for parsing
		int currentRetailerID;				//this is used only to be able to save a url so it's corresponding
											//seller same to the ID @ DB
        /// <summary>
        /// Keeps track of Retailer ID vs. Index in combo box.. Used to find a seller having a specific retailer id.
        /// Updated each time the retailers are refreshed and fetched from the DB.
        /// </summary>
        private Dictionary<int, int> _sellerIndexInComboBox = new Dictionary<int, int>();
		/// <summary>
		/// Read from app settings on Load and set to an empty string if Load fails; the dialog
		/// handlers pass it on to the helpers they build.
		/// </summary>
		string dbConnectionString;
		
        private ComboBox cboRetailers;
        /// <summary>
        /// Assigned in Load only after DbHelper has been built; the helpers created by the dialog
        /// buttons receive this instance by ref.
        /// </summary>
        ErrorManager errorManager;
        /// <summary>
        /// Holds the warning icon that checkURLUsage puts next to the URL box; checkURLUsage also
        /// clears it.
        /// </summary>
        ErrorProvider warningProvider;



        private Label txtSize;
        private Label label3;
        /// <summary>
        /// Text of the last fetched page. An empty string means there is nothing to parse. It is
        /// null until Load sets it to empty.
        /// </summary>
        string myData;
		/// <summary>
		/// The parse dialog opened after a fetch; each fetch disposes it when the dialog closes.
		/// </summary>
		ParseDefinitions objForm;
		/// <summary>
		/// Web fetcher created on Load and used by both Get Page handlers.
		/// </summary>
		WebAccess ida;

        private ComboBox _URLDD;
        private Button button3;
        private Button _btnGetPage2;
        private Label label5;
        private Button button5;
        private TextBox _URLNotes;
        private Label label6;
        private LinkLabel _lnkLblSellerId;
        private TextBox __SelectedSeller;
        private Label label4;
        private TextBox tbPostalCode;
        private CheckBox SearchResults;
        private TextBox __ContentStoreID;
        private Label label8;
        private Button btnShowPendingApproval;
        private Button btnManageContent;
        private DbHelper dbHelper;
        public PLManager()
		{
			//
			// Required for Win Form Designer support
			//

			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            cboRetailers = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            txtURL = new System.Windows.Forms.TextBox();
            button1 = new System.Windows.Forms.Button();
            button2 = new System.Windows.Forms.Button();
            btnGetPage = new System.Windows.Forms.Button();
            txtSize = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            _URLDD = new System.Windows.Forms.ComboBox();
            button3 = new System.Windows.Forms.Button();
            _btnGetPage2 = new System.Windows.Forms.Button();
            label5 = new System.Windows.Forms.Label();
            button5 = new System.Windows.Forms.Button();
            _URLNotes = new System.Windows.Forms.TextBox();
            label6 = new System.Windows.Forms.Label();
            _lnkLblSellerId = new System.Windows.Forms.LinkLabel();
            __SelectedSeller = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            tbPostalCode = new System.Windows.Forms.TextBox();
            SearchResults = new System.Windows.Forms.CheckBox();
            __ContentStoreID = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            btnShowPendingApproval = new System.Windows.Forms.Button();
            btnManageContent = new System.Windows.Forms.Button();
            warningProvider = new System.Windows.Forms.ErrorProvider();
            this.SuspendLayout();
            // 
            // cboRetailers
            // 
            cboRetailers.Location = new System.Drawing.Point(63, 52);
            cboRetailers.Name = "cboRetailers";
            cboRetailers.Size = new System.Drawing.Size(362, 21);
            cboRetailers.TabIndex = 0;
            cboRetailers.Text = "[Select a Retailer]";
            cboRetailers.SelectedIndexChanged += new System.EventHandler(this.cboRetailers_SelectedIndexChanged);
            cboRetailers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboRetailers_KeyDown);
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(9, 57);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(48, 21);
            label1.TabIndex = 1;
            label1.Text = "Seller:";
            label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(9, 132);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(32, 16);
            label2.TabIndex = 2;
            label2.Text = "URL:";
            label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // txtURL
            // 
            txtURL.Location = new System.Drawing.Point(82, 128);
            txtURL.Name = "txtURL";
            txtURL.Size = new System.Drawing.Size(594, 20);
            txtURL.TabIndex = 3;
            txtURL.Enter += new System.EventHandler(this.txtURL_Enter);
            txtURL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtURL_KeyDown);
            txtURL.TextChanged += new System.EventHandler(this.txtURL_TextChanged);
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(447, 52);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(139, 23);
            button1.TabIndex = 6;
            button1.Text = "Show Parse";
            button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            button2.Location = new System.Drawing.Point(296, 259);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(217, 23);
            button2.TabIndex = 5;
            button2.Text = "e&xit";
            button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnGetPage
            // 
            btnGetPage.Location = new System.Drawing.Point(682, 127);
            btnGetPage.Name = "btnGetPage";
            btnGetPage.Size = new System.Drawing.Size(95, 23);
            btnGetPage.TabIndex = 5;
            btnGetPage.Text = "Get Page";
            btnGetPage.Click += new System.EventHandler(this.btnGetPage_Click);
            // 
            // txtSize
            // 
            txtSize.Location = new System.Drawing.Point(690, 9);
            txtSize.Name = "txtSize";
            txtSize.Size = new System.Drawing.Size(100, 23);
            txtSize.TabIndex = 7;
            txtSize.Text = "[size]";
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(586, 9);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(100, 16);
            label3.TabIndex = 8;
            label3.Text = "Content size:";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _URLDD
            // 
            _URLDD.FormattingEnabled = true;
            _URLDD.Location = new System.Drawing.Point(9, 214);
            _URLDD.Name = "_URLDD";
            _URLDD.Size = new System.Drawing.Size(556, 21);
            _URLDD.TabIndex = 11;
            // 
            // button3
            // 
            button3.Location = new System.Drawing.Point(652, 173);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(75, 23);
            button3.TabIndex = 12;
            button3.Text = "Save URL";
            button3.UseVisualStyleBackColor = true;
            button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // _btnGetPage2
            // 
            _btnGetPage2.Location = new System.Drawing.Point(571, 213);
            _btnGetPage2.Name = "_btnGetPage2";
            _btnGetPage2.Size = new System.Drawing.Size(75, 23);
            _btnGetPage2.TabIndex = 13;
            _btnGetPage2.Text = "Get Page";
            _btnGetPage2.UseVisualStyleBackColor = true;
            _btnGetPage2.Click += new System.EventHandler(this.button4_Click);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(9, 197);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(73, 13);
            label5.TabIndex = 14;
            label5.Text = "Saved URL\'s:";
            // 
            // button5
            // 
            button5.Location = new System.Drawing.Point(652, 213);
            button5.Name = "button5";
            button5.Size = new System.Drawing.Size(75, 23);
            button5.TabIndex = 15;
            button5.Text = "Delete";
            button5.UseVisualStyleBackColor = true;
            button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // _URLNotes
            // 
            _URLNotes.Location = new System.Drawing.Point(278, 176);
            _URLNotes.Name = "_URLNotes";
            _URLNotes.Size = new System.Drawing.Size(368, 20);
            _URLNotes.TabIndex = 16;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(221, 179);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(51, 13);
            label6.TabIndex = 17;
            label6.Text = "URL title:";
            // 
            // _lnkLblSellerId
            // 
            _lnkLblSellerId.AutoSize = true;
            _lnkLblSellerId.Location = new System.Drawing.Point(9, 96);
            _lnkLblSellerId.Name = "_lnkLblSellerId";
            _lnkLblSellerId.Size = new System.Drawing.Size(81, 13);
            _lnkLblSellerId.TabIndex = 18;
            _lnkLblSellerId.Text = "Selected Seller:";
            _lnkLblSellerId.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLblSellerId_LinkClicked);
            // 
            // __SelectedSeller
            // 
            __SelectedSeller.Location = new System.Drawing.Point(93, 91);
            __SelectedSeller.Name = "__SelectedSeller";
            __SelectedSeller.Size = new System.Drawing.Size(285, 20);
            __SelectedSeller.TabIndex = 5;
            __SelectedSeller.Text = "[None Selected]";
			__SelectedSeller.ReadOnly = true;
			// 
			// label4
			// 
			label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(9, 154);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(67, 13);
            label4.TabIndex = 20;
            label4.Text = "Postal Code:";
            // 
            // tbPostalCode
            // 
            tbPostalCode.Location = new System.Drawing.Point(82, 151);
            tbPostalCode.Name = "tbPostalCode";
            tbPostalCode.Size = new System.Drawing.Size(67, 20);
            tbPostalCode.TabIndex = 21;
            // 
            // SearchResults
            // 
            SearchResults.AutoSize = true;
            SearchResults.Location = new System.Drawing.Point(578, 96);
            SearchResults.Name = "SearchResults";
            SearchResults.Size = new System.Drawing.Size(98, 17);
            SearchResults.TabIndex = 2;
            SearchResults.Text = "Search Results";
            SearchResults.UseVisualStyleBackColor = true;
            SearchResults.CheckedChanged += new System.EventHandler(this.SearchResults_CheckedChanged);
            // 
            // __ContentStoreID
            // 
            __ContentStoreID.Location = new System.Drawing.Point(82, 174);
            __ContentStoreID.Name = "__ContentStoreID";
            __ContentStoreID.Size = new System.Drawing.Size(100, 20);
            __ContentStoreID.TabIndex = 4;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.BackColor = System.Drawing.SystemColors.Control;
            label8.Location = new System.Drawing.Point(9, 179);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(58, 13);
            label8.TabIndex = 24;
            label8.Text = "ContentID:";
            // 
            // btnShowPendingApproval
            // 
            btnShowPendingApproval.Location = new System.Drawing.Point(630, 259);
            btnShowPendingApproval.Name = "btnShowPendingApproval";
            btnShowPendingApproval.Size = new System.Drawing.Size(147, 23);
            btnShowPendingApproval.TabIndex = 25;
            btnShowPendingApproval.Text = "Pending Approval";
            btnShowPendingApproval.UseVisualStyleBackColor = true;
            btnShowPendingApproval.Click += new System.EventHandler(this.btnShowPendingApproval_Click);
            // 
            // btnManageContent
            // 
            btnManageContent.Location = new System.Drawing.Point(601, 52);
            btnManageContent.Name = "btnManageContent";
            btnManageContent.Size = new System.Drawing.Size(176, 23);
            btnManageContent.TabIndex = 26;
            btnManageContent.Text = "Regression Tests";
            btnManageContent.UseVisualStyleBackColor = true;
            btnManageContent.Click += new System.EventHandler(this.btnManageContent_Click);
            // 
            // PLManager
            // 
            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            ClientSize = new System.Drawing.Size(800, 302);
            Controls.Add(btnManageContent);
            Controls.Add(btnShowPendingApproval);
            Controls.Add(label8);
            Controls.Add(__ContentStoreID);
            Controls.Add(SearchResults);
            Controls.Add(tbPostalCode);
            Controls.Add(label4);
            Controls.Add(btnGetPage);
            Controls.Add(__SelectedSeller);
            Controls.Add(_lnkLblSellerId);
            Controls.Add(label6);
            Controls.Add(_URLNotes);
            Controls.Add(button5);
            Controls.Add(label5);
            Controls.Add(_btnGetPage2);
            Controls.Add(button3);
            Controls.Add(_URLDD);
            Controls.Add(label3);
            Controls.Add(txtSize);
            Controls.Add(button2);
            Controls.Add(button1);
            Controls.Add(txtURL);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(cboRetailers);
            KeyPreview = true;
            MaximizeBox = false;
            Name = "PLManager";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "PLManager";
            Load += new System.EventHandler(this.PLManager_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GetPage_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Reports the retailer ID last stored by a fetch, a save or a saved-URL fetch, not
        /// necessarily the seller now shown in the combo.
        /// </summary>
        public int RetailerID { get { return currentRetailerID; } }

        /// <summary>
        /// Opens the parse dialog on myData. The retailer ID comes from currentRetailer when its ID
        /// is positive, otherwise from currentDataProvider's RetailerIDToEmulate. For example, a
        /// null currentRetailer and no provider leave the ID at 0.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
		{
			if (myData == string.Empty)
			{
				MessageBox.Show("No data to Parse!");
				return;
			}

            int retailerId = 0;
            if (currentRetailer != null && currentRetailer.RetailerId > 0)
            {
                retailerId = currentRetailer.RetailerId;
            }
            else if (currentDataProvider != null)
            {
                retailerId = currentDataProvider.RetailerIDToEmulate;
            }

            // Zero or less means neither source supplied an ID, so no dialog is opened.
            if (retailerId <= 0)
            {
                MessageBox.Show("Error! RetailerID cannot be < 0");
                return;
            }

		    // Gets a fresh CookieManager, so no cookies from an earlier fetch carry over into this
		    // dialog.
		    ParseDefinitions pd = new ParseDefinitions(retailerId, myData, new CookieManager());
			pd.ShowDialog();
			// Disposed once closed: left to the finalizer, its web browsers would shut down Mono's
			// browser engine at a random time, breaking the browsers of a dialog being opened.
			pd.Dispose();
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// The steps depend on each other in order: settings, then the fetcher, then DbHelper, then
		/// the approver check. A throw at any step skips the rest, shows the message and blanks the
		/// connection string, but LoadRetailers still runs afterwards.
		/// </summary>
		private void PLManager_Load(object sender, System.EventArgs e)
		{
		
			try
			{
				// AppSettings returns null for a missing key, so ToString throws here and the
				// catch below handles it.
				dbConnectionString = ConfigurationManager.AppSettings["dbConnectionString"].ToString();
				ida = new PriceLister.InternetDataAccess.WebAccess();
                dbHelper = new DbHelper(dbConnectionString, ref errorManager);
                // The Pending Approval button is shown only when DbHelper reports that the
                // signed-in user is an approver.
                btnShowPendingApproval.Visible = dbHelper.IsUserApprover(AuthenticatedUser.CurrentUser.UserName);
            }
			catch(Exception ex)
			{
				MessageBox.Show(string.Format("Error occured on initialization! {0} {1}", ex.Message, ex.StackTrace));
				dbConnectionString = "";
			}

			errorManager = new ErrorManager();
			// Starting at empty rather than null lets the empty-string checks in the parse
			// handlers work before the first fetch.
			myData = string.Empty;

			LoadRetailers();
		}

        /// <summary>
        /// Adds each active vendor to the combo and records the index that Items.Add returns. For
        /// example, the third vendor added with ID 512 is stored as 512 → 2. Dictionary.Add throws
        /// on a repeated retailer ID.
        /// </summary>
        private void LoadRetailers()
        {
            List<RetailerModel> retailers = new List<RetailerModel>(dbHelper.GetActiveVendors2());

            foreach (RetailerModel retailer in retailers)
            {
                int idxInComboBox = cboRetailers.Items.Add(retailer);
                _sellerIndexInComboBox.Add(retailer.RetailerId, idxInComboBox);
            }

            // With no vendors there is nothing to select, so the user is told and the application
            // is asked to exit.
            if (_sellerIndexInComboBox.Count == 0)
            {
                MessageBox.Show("Error loading retailers! Please restart the application to try again.");
                Application.Exit();
            }
        }

        /// <summary>
        /// Fetches a page for the parse dialog from exactly one source, a URL or a content store
        /// ID. The steps are: validate the input, fetch, record the seller, then open the dialog
        /// when some text came back.
        /// </summary>
        private async void btnGetPage_Click(object sender, EventArgs e)
        {
			long contentStoreId = 0;
			string sContentStoreId = __ContentStoreID.Text.Trim();
			// A blank ID counts as 0. Trimmed digits parse, so " 123 " gives 123, while text such
			// as "abc" is rejected.
			if (!string.IsNullOrWhiteSpace(sContentStoreId) && !long.TryParse(sContentStoreId, out contentStoreId))
			{
				MessageBox.Show("Invalid ContentStoreID!");
				return;
			}

			// A seller must already be chosen only for URL fetches; for a content ID the seller
			// can be taken from the content item.
			if (contentStoreId == 0 && cboRetailers.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a retailer first or enter correct content store ID.");
                cboRetailers.Focus();
                return;
            }

			if (txtURL.Text == string.Empty && __ContentStoreID.Text == string.Empty)
			{
				MessageBox.Show("Please enter a url or contentID");
				txtURL.Focus();
				return;
			}

			// Both boxes filled is refused, so exactly one source is used.
			if (txtURL.Text != string.Empty && __ContentStoreID.Text != string.Empty)
			{
				MessageBox.Show("Please enter ONLY a url OR contentID");
				txtURL.Focus();
				return;
			}

            // The key comes from app settings; a missing or malformed value makes the Guid
            // constructor throw before the button is disabled.
            Guid myKey = new Guid(ConfigurationManager.AppSettings["myKey"]);

            // Re-enabled after the fetch. Exceptions from GetWebData and from the content store are
            // caught, so the button comes back even when the fetch fails.
            btnGetPage.Enabled = false;

            // This one variable is passed by ref to GetWebData and then handed to the parse
            // dialog, so the dialog gets the cookie state from this fetch.
            CookieManager cookieManager = new CookieManager();

			if (contentStoreId > 0)
			{
				AxContentItem contentItem;
				try
				{
					// While this awaits, the UI thread keeps running; the disabled button stops a
					// second fetch from starting.
					contentItem = await new AxContentDownload().GetContentWithMetaData(contentStoreId, myKey);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
					btnGetPage.Enabled = true;
					return;
				}

				// A seller that is not in the combo (not an active vendor) is asked for like an
				// unknown one.
				int sellerIndex;
				if (contentItem.SellerId == 0 || !_sellerIndexInComboBox.TryGetValue(contentItem.SellerId, out sellerIndex))
				{
					MessageBox.Show("Could not determine the seller from the content store ID. Please select the seller.");
					// A seller the user picked earlier is kept and the fetch continues; with no
					// selection the handler stops here.
					if (cboRetailers.SelectedIndex == -1)
						return;
				}
				else
				{
					// Content items name their seller by ID, found in the combo index map, which
					// holds the vendors loaded at startup. Setting SelectedIndex also fires
					// cboRetailers_SelectedIndexChanged, which reloads the saved URLs for that
					// seller.
					cboRetailers.SelectedIndex = sellerIndex;
				}

				try
				{
					myData = contentItem.HtmlContent;
				}
				catch (Exception ex2)
				{
					MessageBox.Show(ex2.Message);
				}
			}
			else
			{
				if (txtURL.Text.IndexOf("http", 0) < 0)
				{
					txtURL.Text = "http://" + txtURL.Text;
				}

				try
				{
					string postalCode = tbPostalCode.Text.Trim();
					string newUrl = string.Empty;
					// The fetch runs only when currentRetailer has a positive ID; otherwise myData
					// keeps what the previous fetch left.
					if (currentRetailer != null && currentRetailer.RetailerId > 0)
					{
						// Page type: no postal code and the box unchecked gives ProductPage; no
						// postal code and the box checked gives SearchPage; any postal code gives
						// SearchPageWithPostalCode, whatever the checkbox says.
						if (string.IsNullOrWhiteSpace(postalCode) && !SearchResults.Checked)
						{

							myData = ida.GetWebData(txtURL.Text, string.Empty, currentRetailer.RetailerId, ref newUrl, "GET", string.Empty, ParsePageTypes.ProductPage, ref cookieManager);
						}
						else if (string.IsNullOrWhiteSpace(postalCode) && SearchResults.Checked)
						{
							myData = ida.GetWebData(txtURL.Text, string.Empty, currentRetailer.RetailerId, ref newUrl, "GET", string.Empty, ParsePageTypes.SearchPage, ref cookieManager);
						}
						else
						{
							myData = ida.GetWebData(txtURL.Text, string.Empty, currentRetailer.RetailerId, ref newUrl, "GET", string.Empty, ParsePageTypes.SearchPageWithPostalCode, ref cookieManager, postalCode);
						}
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
					// Emptying the data keeps the parse dialog from opening on a failed fetch.
					myData = string.Empty;
				}
			}

			txtSize.Text = myData.Length.ToString();
            btnGetPage.Enabled = true;

			// The combo selection, which the content item may have just changed, becomes the
			// retailer used by the dialog and by RetailerID.
			if (cboRetailers.SelectedIndex >= 0)
			{
				currentRetailer = (RetailerModel)cboRetailers.SelectedItem;
				currentRetailerID = currentRetailer.RetailerId;
			}

			if (objForm != null)
			{
				objForm = null;
			}

			// contentStoreId is 0 for a URL fetch.
			if (myData != string.Empty)
			{
				objForm = new ParseDefinitions(currentRetailerID, myData, cookieManager, contentStoreId);
				objForm.ShowDialog();
				objForm.Dispose();
			}
        }

        /// <summary>
        /// Sellers whose CrawlerVersion is "Crawler 6" get a warning icon whenever the URL box has
        /// text; any other case clears all warnings.
        /// </summary>
        private void checkURLUsage()
        {
            // This also runs on every keystroke in the URL box, so typing resets currentRetailer
            // to the combo selection, which is null when nothing is selected.
            currentRetailer = (RetailerModel)cboRetailers.SelectedItem;

            if (currentRetailer != null && currentRetailer.CrawlerVersion == "Crawler 6")
            {
                if (txtURL?.TextLength != 0)
                {
                    warningProvider.SetIconPadding(txtURL, 5);
                    warningProvider.SetIconAlignment(txtURL, ErrorIconAlignment.MiddleLeft);
                    warningProvider.SetError(txtURL, "Crawler 6 sellers use content id's only.");
                    return; // We're done here. Leave the function
                }
            }
            warningProvider.Clear();
        }

        /// <summary>
        /// Re-enables both fetch buttons and clears the title box before loading the new seller's
        /// saved URLs.
        /// </summary>
        private void cboRetailers_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            _btnGetPage2.Enabled = true;
            btnGetPage.Enabled = true;
            _URLNotes.Text = string.Empty;
            currentRetailer = (RetailerModel)cboRetailers.SelectedItem;

            if (currentRetailer != null)
            {
                 __SelectedSeller.Text = string.Format("{0} - {1} - {2}",currentRetailer.RetailerName,currentRetailer.RetailerId,currentRetailer.CrawlerVersion);
                 // The saved-URL list is rebuilt whenever a seller is selected.
                 LoadSavedURLs(currentRetailer.RetailerId);
            }

            checkURLUsage();
        }

        private void lnkLblSellerId_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // When the combo text is blank, the earlier currentRetailer is kept. Text that matches
            // no item gives a null SelectedItem.
            if (!string.IsNullOrWhiteSpace(cboRetailers.Text.Trim()))
            {
                currentRetailer = (RetailerModel)cboRetailers.SelectedItem;
            }
            if (currentRetailer == null)
            {
                MessageBox.Show("Please select a retailer first");
                cboRetailers.Focus();
                return;
            }
            // Opens the seller's admin page, with the seller ID in the query string, through the
            // system's default handler.
            Process.Start(string.Format("https://admin.shopadmin.example/retailers/retaileradmin.aspx?sellerid={0}",
                currentRetailer.RetailerId));
        }

        /// <summary>
        /// Saves the URL box and title box for the selected seller, then reloads the list so the
        /// new entry appears. The seller, URL and title must all be present.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (cboRetailers.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a retailer or data provider first");
                cboRetailers.Focus();
                return;
            }
            if (txtURL.Text == string.Empty)
            {
                MessageBox.Show("Please enter a url");
                txtURL.Focus();
                return;
            }

            if (_URLNotes.Text == string.Empty)
            {
                MessageBox.Show("Please enter a title for the url!");
                _URLNotes.Focus();
                return;
            }

            if (cboRetailers.SelectedIndex >= 0)
            {
                currentRetailer = (RetailerModel)cboRetailers.SelectedItem;
                currentRetailerID = currentRetailer.RetailerId;
            }

            if (txtURL.Text.IndexOf("http", 0) < 0)
            {
                txtURL.Text = "http://" + txtURL.Text;
            }

            // currentRetailerID was just taken from the combo, so the URL is stored under the
            // seller shown.
            dbHelper.SaveURL(currentRetailerID, txtURL.Text, _URLNotes.Text);
            

            MessageBox.Show("URL saved!");
            LoadSavedURLs(currentRetailerID);
        }

        /// <summary>
        /// Deletes the selected saved URL and reloads that seller's list.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (_URLDD.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a saved url first");
                _URLDD.Focus();
                return;
            }

            // The saved URL is deleted for the seller it was listed under.
            SavedURL savedURL = (SavedURL)_URLDD.SelectedItem;
            dbHelper.DeleteURL(savedURL.RetailerID, savedURL.URL);

            MessageBox.Show("URL deleted!");
            LoadSavedURLs(savedURL.RetailerID);
        }

        /// <summary>
        /// Rebuilds the drop-down from the "notes" and "url" columns, both trimmed. A row with
        /// notes "Home" and url "/p" shows as "Home (/p)". An empty table leaves the list empty
        /// with no selection, and otherwise the first entry is selected.
        /// </summary>
        public void LoadSavedURLs(int retailerID)
        {
            DataTable dt = dbHelper.GetPLManagerURLList(retailerID);
            string title = string.Empty;
            string url = string.Empty;

            SavedURL savedURL = null;
            _URLDD.Items.Clear();

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    title = dt.Rows[i]["notes"].ToString().Trim();
                    url = dt.Rows[i]["url"].ToString().Trim();
                    savedURL = new SavedURL();
                    savedURL.UrlTitle = string.Format("{0} ({1})", title, url);
                    savedURL.URL = url;
                    savedURL.RetailerID = retailerID;

                    _URLDD.Items.Add(savedURL);
                }

                _URLDD.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Fetches the selected saved URL under the retailer ID stored with it and opens the parse
        /// dialog on the result with fresh cookies.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (_URLDD.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a saved url first");
                _URLDD.Focus();
                return;
            }

            SavedURL savedURL = (SavedURL)_URLDD.SelectedItem;
            currentRetailerID = savedURL.RetailerID;

            _btnGetPage2.Enabled = false;
            try
            {
                string newUrl = string.Empty;

                // The fetch needs a current seller with a positive ID, although the ID sent is the
                // saved URL's own.
                if (currentRetailer != null
                    && currentRetailer.RetailerId > 0)
                {

                    myData = ida.GetWebData(savedURL.URL, string.Empty, savedURL.RetailerID, ref newUrl, "GET");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                myData = string.Empty;
            }

            txtSize.Text = myData.Length.ToString();
            _btnGetPage2.Enabled = true;

            if (objForm != null)
            {
                objForm = null;
            }

            if (myData != string.Empty)
            {
                objForm = new ParseDefinitions(savedURL.RetailerID, myData ,new CookieManager());
                objForm.ShowDialog();
                objForm.Dispose();
            }
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void button4_Click_1(object sender, EventArgs e)
        {
            // test getting something from PS COMMON and ws
            PLWS ws = new PLWS();
            List<RawDataProvider> dataproviders = ws.GetRawDataProviderObjects(new Guid(ConfigurationManager.AppSettings["myKey"].ToString()));

        }

        /// <summary>
        /// Ctrl+A selects the whole URL; suppressing the key press stops the keystroke from
        /// reaching the text box.
        /// </summary>
        private void txtURL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.A)
            {
                txtURL.SelectionStart = 0;
                txtURL.SelectionLength = txtURL.Text.Length;
                e.SuppressKeyPress = true;
            }
        }

        private void txtURL_TextChanged(object sender, EventArgs e)
        {
            checkURLUsage();
        }

        /// <summary>
        /// The same Ctrl+A select-all behaviour for the seller combo's text.
        /// </summary>
        private void cboRetailers_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.A)
            {
                cboRetailers.SelectionStart = 0;
                cboRetailers.SelectionLength = cboRetailers.Text.Length;
                e.SuppressKeyPress = true;
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void SearchResults_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Selects the whole URL on entry so that new input replaces it.
        /// </summary>
        private void txtURL_Enter(object sender, EventArgs e)
        {
            txtURL.Focus();
            txtURL.SelectAll();
        }

        /// <summary>
        /// Opens the pending-approval list as a modal dialog with the shared DbHelper and new
        /// helpers; the using block disposes it once it closes.
        /// </summary>
        private void btnShowPendingApproval_Click(object sender, EventArgs e)
        {
            using (PendingApprovalParseDefinitionItemList frm = 
                new PendingApprovalParseDefinitionItemList(dbHelper, new ParseDefinitionHelper(dbConnectionString, ref errorManager), new lib.ParseDefinitionGuard(dbConnectionString)))
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Because KeyPreview is on, the form sees Enter first from any control and clicks Get
        /// Page.
        /// </summary>
        private void GetPage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnGetPage.PerformClick();
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Opens the regression-test dialog for the combo's selected seller, which is null when
        /// none is selected.
        /// </summary>
        private void btnManageContent_Click(object sender, EventArgs e)
        {
            RetailerModel selCurrentRetailer = (RetailerModel)cboRetailers.SelectedItem;
            using (TestParseDefinition frm =
                new TestParseDefinition(dbHelper, new ParseDefinitionHelper(dbConnectionString, ref errorManager), selCurrentRetailer))
            {
                frm.ShowDialog(this);
            }
        }
    }

    /// <summary>
    /// One saved URL in the drop-down, with the seller ID it was loaded for, so delete and fetch
    /// use that seller.
    /// </summary>
    public class SavedURL
    {
        private string url;
        public string URL
        {
            get { return this.url; }
            set { this.url = value; }
        }

        private string urlTitle;
        public string UrlTitle
        {
            get { return this.urlTitle; }
            set { this.urlTitle = value; }
        }

        private int retailerID;
        public int RetailerID
        {
            get { return this.retailerID; }
            set { this.retailerID = value; }
        }

        /// <summary>
        /// The combo shows this text. LoadSavedURLs always sets the title first; a null title would
        /// make this throw.
        /// </summary>
        public override string ToString()
        {
            return this.urlTitle.ToString();
        }
    }
}
