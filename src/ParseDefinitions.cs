using PLCommonLib.Shared;
using PriceLister.PLCommonLib;
using PriceLister.PLCommonLib.BrandMonitor.BEService;
using PriceLister.PLCommonLib.Enums;
using PriceLister.PLCommonLib.Lib;
using PriceLister.PLCommonLib.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Text;
using System.Windows.Forms;
using PriceLister.PLCommonLib.Indexing.SOLR;
using System.Configuration;
using InternetDataAccess.Utilities;
using PriceLister.InternetDataAccess.Lib;
using PLManager.lib;
using PLManager.types;
using System.Security.Policy;
using System.Runtime;
using PriceLister.PLCommonLib.ParserEngine;

namespace PLManager
{
    public partial class ParseDefinitions : Form
    {
        private Button btnSave;
        private Button btnSaveAs;
        private Button btnOK;
        private Button btnNew;
        private TabControl tabControl2;
        private TabPage tabPageStandard;
        private TabPage tabPageDefinitions;
        private Label label5;
        private Label label6;
        private ListBox _parseDefinitionList;
        private Button btnParseAll;
        private ListBox _shortDescription;
        private ListBox _longDescription;
        private Label label8;
        private ListBox _price;
        private ListBox _listPrice;
        private Label label9;
        private Label label11;
        private Label label12;
        private ListBox _mailInRebate;
        private Label label13;
        private ListBox _manufacturer;
        private Label label14;
        private ListBox _manufacturerPartNumber;
        private Label label15;
        private ListBox _quantityInStock;
        private Label label16;
        private ListBox _stock;
        private Label label17;
        private ListBox _upc;
        private Label label18;
        private ListBox _ShippingCost;
        private Label label20;
        private ListBox _SalesRank;
        private ListBox _RetailerPartNumber;
        private ListBox _RetailerProductID;
        private Label label10;
        private ListBox _CategoryHTML;
        private Label label21;
        private ListBox _ProductImageURL;
        private Label label22;
        private Button _DeleteCurrentParseDefinition;
        private ListBox _instantRebate;
        private Label label23;
        private ListBox _misc;
        private Label label24;
        private TextBox _findText;
        private Button button1;
        private RichTextBox _webContent2;
        private Label label25;
        private Label _OccurencesFound;
        private CheckBox _wordWrap;
        private Button _CreateDefaultParseDefinitions;
        private Button _Import;
        private Button button2;
        private RichTextBox _NewNote;
        private RichTextBox _Notes;
        private Button btnNote;
        private ListBox _GameFormatName;
        private Label label26;
        private ListBox _GameESRBRating;
        private Label label28;
        private ListBox _GameDeveloper;
        private Label label27;
        private TabPage tabPageOffers;
        private TextBox _OfferLandingPage;
        private Label label37;
        private Label _isProductSpecific;
        private Label label38;
        private TextBox _OfferRestrictions;
        private Label label36;
        private TextBox _OfferTags;
        private Label label34;
        private TextBox _OfferDetails;
        private Label label31;
        private TextBox _OfferTitle;
        private Label _OfferEndDate;
        private Label label35;
        private Label _OfferStartDate;
        private Label label32;
        private Label label30;
        private ListBox _Offers;
        private Label label29;
        private Button button8;
        private CookieManager cookieManager;
        private ListBox _basketPrice;
        private Label label39;
        private ListBox _newWithNewContractPrice;
        private ListBox _newWithContractExtensionPrice;
        private Label label42;
        private Label label44;
        private ListBox _productNotFound;
        private Label label46;
        private CheckBox editModeCB;
        private Label label47;
        private ListBox _vatPrice;
        private ParseManager myParsedManager;
        private TextBox __ContentStoreIDText;
        private Button button3;
        private Label label2;
        private ListBox _shortDescription2;
        private Label label48;
        private TabPage tabPageBrandMonitor;
        private Label label52;
        private ListBox listBoxProductTitleBM;
        private Label label54;
        private ListBox listBoxVideoUrlBM;
        private Label label62;
        private ListBox listBoxBrandLogoUrlBM;
        private Label label61;
        private ListBox listBoxProductImageUrlBM;
        private Label label60;
        private ListBox listBoxModelBM;
        private ListBox listBoxSKUBM;
        private Label label59;
        private Label label57;
        private ListBox listBoxLongDescriptionBM;
        private Label label56;
        private ListBox listBoxShortDescriptionBM;
        private TabPage tabPage12;
        private CheckBox _WordWrap5CB;
        private Label _OccurencesFound5;
        private Label label45;
        private Button button7;
        private TextBox _FindText5;
        private RichTextBox _Content5;
        private WebBrowser _WebBrowser5;
        private TabPage tabPage11;
        private CheckBox _WordWrap4CB;
        private Label _OccurencesFound4;
        private Label label43;
        private Button button6;
        private TextBox _FindText4;
        private RichTextBox _Content4;
        private WebBrowser _WebBrowser4;
        private TabPage tabPage10;
        private CheckBox _WordWrap3CB;
        private Label _OccurencesFound3;
        private Label label41;
        private Button button5;
        private TextBox _FindText3;
        private RichTextBox _Content3;
        private WebBrowser _WebBrowser3;
        private TabPage tabPage9;
        private Label lblValidURLs;
        private Button btnSellerTestReRun;
        private Label lblSellerTestMfgVendorPID;
        private Label label53;
        private Label lblSellerTestMfgPartNo;
        private Label label55;
        private Label lblSellerTestMfgName;
        private Label label58;
        private TextBox tbSellerTestURLCount;
        private Label label50;
        private Label lblSellerTestProcess;
        private DataGridView dgSellerTestResults;
        private Label lblSellerTestShort;
        private Label label51;
        private Label lblSellerTestStock;
        private Label label49;
        private Label lblSellerTestPrice;
        private Label label40;
        private Button btnSellerTestRun;
        private TabPage tabPage7;
        private Button btnRenderHTML;
        private WebBrowser wbHtmlContent;
        private TabPage tabPage3;
        private Label label7;
        private TextBox textBox2;
        private TextBox textBox1;
        private Label label33;
        private TabPage tabPage2;
        private Label label3;
        private Button btnRemoveDefinition;
        private TextBox _logicDefinition;
        private Label lblcc4;
        private Label lblLogicDefinitionControlCount;
        private Button btnAddLogicDefinition;
        private Panel panel2;
        private TabPage tabPage1;
        private Label __ParseTimeMS2;
        private Label _ParseDefinitionStatus;
        private Button btnParseCurrent;
        private Button btnDeleteParseDefinition;
        private Label label4;
        private TextBox _ParseDefinitionIndexToDelete;
        private Label label1;
        private Label lblControlCount;
        private Button btnAddDefinition;
        private Panel panel1;
        private Label label19;
        private TabControl _TabControl1;
        private Button button4;
        private Label label63;
        private Label __VersionLabel;
        private TabPage tabRegExs;
        private ListBox _RegExsList;

        private TabPage _SellerRegExsTab;
        private Label __SellerRegEx_DateModified_Label;
        private Label label78;
        private Label __SellerRegEx_DateEntered_Label;
        private Label label80;
        private Label __SellerRegEx_ModifiedBy_Label;
        private Label label77;
        private Label __SellerRegEx_EnteredBy_Label;
        private Label label76;
        private CheckBox __SellerRegEx_URLEncodePpostProcess_CB;
        private CheckBox __SellerRegEx_URLEncodePreProcess_CB;
        private CheckBox __SellerRegEx_HTMLDecodeURL_CB;
        private CheckBox __SellerRegEx_URLDecodePostProcess_CB;
        private CheckBox __SellerRegEx_URLDecodePreProcess_CB;
        private Label label73;
        private TextBox __SellerRegEx_EndBoundaryRegEx_TB;
        private Label label72;
        private TextBox __SellerRegEx_BeginBoundaryRegEx_TB;
        private Label label71;
        private TextBox __SellerRegEx_AppendText_TB;
        private TextBox __SellerRegEx_RegEx_TB;
        private TextBox __SellerRegEx_Notes_TB;
        private TextBox __SellerRegEx_PrePendText_TB;
        private Label label70;
        private Label label69;
        private Label label68;
        private ComboBox __SellerRegEx_RegExType_DD;
        private TextBox __SellerRegExName_TB;
        private Label label67;
        private Label label66;
        private Label __SellerRegExID_Label;
        private Label label65;
        private Label label64;
        private TextBox __SellerRegExParse_Results;
        private Button __ParseRegExs;
        private Button __SellerRegEx_SaveBTN;
        private Button __SellerRegEx_DeleteBTN;
        
        /// <summary>
        /// Read-only view of the retailer passed to the constructor. It never changes for the life
        /// of the form.
        /// </summary>
        public int CurrentRetailer { get { return _currentRetailerId; } }
        private PriceLister.PLCommonLib.ErrorManager errorManager;
        private string parseDefName;
        private string parseType;

        #region Constructors
        /// <summary>
        /// The StringBuilder is created empty and never appended to, so the message box is never
        /// shown as the method stands.
        /// </summary>
        public void ProcessError()
        {
            StringBuilder sb = new StringBuilder();
            if (sb.ToString() != string.Empty)
            {
                MessageBox.Show(sb.ToString());
            }
        }

        /// <summary>
        /// Runs the three-argument constructor first, so _contentStoreId is assigned after all
        /// controls, helpers and definitions are loaded. Code in that constructor sees
        /// _contentStoreId as 0.
        /// </summary>
        public ParseDefinitions(int retailerID, string webData, CookieManager _cookieManager, long contentStoreId) : this(retailerID,  webData, _cookieManager)
        {
            _contentStoreId = contentStoreId;
        }

        /// <summary>
        /// Builds the form, connects the helpers to the configured database and loads this
        /// retailer's parse definitions and regular expressions. Both loads run synchronously in
        /// the constructor, so a slow database delays the dialog opening.
        /// </summary>
        public ParseDefinitions(int retailerID, string webData, CookieManager _cookieManager)
        {
            errorManager = new PriceLister.PLCommonLib.ErrorManager();
            parseDefName = string.Empty;
            parseType = string.Empty;
            InitializeComponent();

            // Captures the synchronization context of the constructing thread, which is the UI
            // thread when the form is built from UI code. If the form is constructed on a thread
            // without a context, Current is null and that null is passed on.
            _modalFormHandler = new types.ModalFormHandler(this, System.Threading.SynchronizationContext.Current) ;

            // AppSettings returns null rather than throwing when the key is missing, so a missing
            // key leaves dbConnectionString null, not empty. The catch only covers a failure to
            // read the configuration itself.
            try
            {
                dbConnectionString = ConfigurationManager.AppSettings["dbConnectionString"];
            }
            catch
            {
                dbConnectionString = string.Empty;
            }

            cookieManager = _cookieManager;

            // This replaces the ErrorManager created at the top of the constructor. The helpers
            // below receive this second instance.
            errorManager = new PriceLister.PLCommonLib.ErrorManager();

            _currentRetailerId = retailerID;

            #region initialize gui controls for testing website
            webContent = webData;
            #endregion

            #region initialize values for parsing controls

            // Guid.Empty marks that no parse definition is selected yet. The field name is spelled
            // this way throughout the class.
            currnetParseDefinitionID = Guid.Empty;
            currentParseDefinitionName = string.Empty;


            // Gives the panels that hold the dynamically added definition controls a visible
            // border.
            panel1.BorderStyle = BorderStyle.Fixed3D;
            panel2.BorderStyle = BorderStyle.Fixed3D;

            // The helpers take errorManager by ref after the reassignment above, so they share the
            // instance the form keeps in its field.
            pdHelper = new PriceLister.PLCommonLib.ParseDefinitionHelper(dbConnectionString, ref errorManager);
            dbHelper2 = new PriceLister.PLCommonLib.Lib.DbHelper(dbConnectionString, ref errorManager);
            // Two unrelated DbHelper types are in scope, so the global:: qualifier picks the one
            // in PLManager.lib. dbHelper2 holds the PLCommonLib version.
            dbHelper = new global::PLManager.lib.DbHelper(dbConnectionString, ref errorManager);

            // Loaded once per form instance. Definitions another user saves for this retailer
            // after the dialog opens are not seen until the dialog is reopened.
            retailerParseDefinitions = pdHelper.LoadParseDefinitionsForRetailer(_currentRetailerId);

            //load the regular expressions
            sellerRegularExpressions = pdHelper.LoadSellerRegularExpressions(_currentRetailerId);

            // Sellers listed here have price and stock handled by a marketplace crawler, so the
            // dialog only warns on open. The check keys on the retailerID argument, so the notice
            // is shown before the form is displayed, and nothing here blocks saving price or stock
            // rules.
            if (
            retailerID == 1
            || retailerID == 2
            || retailerID == 135788
            || retailerID == 141172
            || retailerID == 415978
            || retailerID == 431108
            || retailerID == 1174536
            || retailerID == 1396508
            || retailerID == 1809570
            || retailerID == 3811531
            || retailerID == 3843881
            || retailerID == 3848195
            || retailerID == 4262341
            || retailerID == 4526656
            || retailerID == 4839789
                )
            {
                MessageBox.Show("NOTICE: Do not write Price and stock definitions as they have been disabled for this seller. A marketplace crawler takes care of all price and stock parsing instead.");
            }
            #endregion
        }
        #endregion
        private System.ComponentModel.IContainer components = null;
        private string currentParseDefinitionName;
        private Guid currnetParseDefinitionID;
        private int _currentRetailerId;
        private PriceLister.PLCommonLib.ParseDefinitionHelper pdHelper;
        private global::PLManager.lib.DbHelper dbHelper;
        private PriceLister.PLCommonLib.Lib.DbHelper dbHelper2;
        private string webContent;

        /// <summary>
        /// Defaults to 0 until a seller regular expression is selected.
        /// </summary>
        private int currentSelectedSellerRegExID;

        private string dbConnectionString;

        /// <summary>
        /// Disposes only the designer component container. Controls are disposed by the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private ParseDefinition[] retailerParseDefinitions;                
        private Button btnSaveAsTestContent;
        private List<SellerRegularExpression> sellerRegularExpressions;
        private Label label74;
        private Label label75;
        private ListBox listBoxPriceBM;
        private Label label83;
        private ListBox listBoxFlavorBM;
        private Label label82;
        private ListBox listBoxColorBM;
        private Label label81;
        private ListBox listBoxUPCBM;
        private Label label79;
        private ListBox listBoxAPlusContentBM;
        private Label label85;
        private ListBox listBoxReviewCountBM;
        private Label label84;
        private ListBox listBoxProductRankBM;
        private Label label86;
        private ToolTip toolTip1;
        private ParsedContent _parsedContent;
        private IEnumerable<ParsedValueDetail> _parsedValues;
        private GroupBox groupBox1;
        private TextBox txtTestContentNote;
        /// <summary>
        /// Stays 0 when the three-argument constructor is used.
        /// </summary>
        long _contentStoreId;
        private ModalFormHandler _modalFormHandler;
        private ParseDefinitionTestContent _testContent;
    }
}
