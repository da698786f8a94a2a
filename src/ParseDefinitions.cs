/*
 * Windows Forms dialog that works with the parse definitions of a single retailer. Construction
 * reads the database connection string from the application settings and builds database and
 * parse-definition helpers that share one error manager. It then loads the retailer's parse
 * definitions and seller regular expressions into fields, and keeps the passed web content, cookie
 * manager and optional content store ID for later use by the form. For a fixed set of retailer IDs
 * it warns the user before the form is shown.
 */
using PriceLister.PLCommonLib;
using PriceLister.PLCommonLib.Lib;
using PriceLister.PLCommonLib.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Text;
using System.Windows.Forms;
using System.Configuration;
using PriceLister.InternetDataAccess.Lib;
using PLManager.lib;
using PLManager.types;
using System.Security.Policy;
using System.Runtime;

namespace PLManager
{
    public partial class ParseDefinitions : Form
    {
        private CookieManager cookieManager;
        private ParseManager myParsedManager;

        
        /// <summary>
        /// Read-only view of the retailer ID fixed at construction; nothing in this class changes
        /// it afterwards.
        /// </summary>
        public int CurrentRetailer { get { return _currentRetailerId; } }
        private PriceLister.PLCommonLib.ErrorManager errorManager;
        private string parseDefName;
        private string parseType;

        #region Constructors
        public void ProcessError()
        {
            StringBuilder sb = new StringBuilder();
            if (sb.ToString() != string.Empty)
            {
                MessageBox.Show(sb.ToString());
            }
        }

        /// <summary>
        /// Runs the three-argument constructor first, so all loading is done before the content
        /// store ID is stored; with the shorter constructor that field keeps the default 0.
        /// </summary>
        public ParseDefinitions(int retailerID, string webData, CookieManager _cookieManager, long contentStoreId) : this(retailerID,  webData, _cookieManager)
        {
            _contentStoreId = contentStoreId;
        }

        public ParseDefinitions(int retailerID, string webData, CookieManager _cookieManager)
        {
            errorManager = new PriceLister.PLCommonLib.ErrorManager();
            parseDefName = string.Empty;
            parseType = string.Empty;
            InitializeComponent();

            // Captures the synchronization context current on the constructing thread, after
            // InitializeComponent has run.
            _modalFormHandler = new types.ModalFormHandler(this, System.Threading.SynchronizationContext.Current) ;

            // If reading the settings throws, an empty connection string is used and the helpers
            // below are still built with it.
            try
            {
                dbConnectionString = ConfigurationManager.AppSettings["dbConnectionString"];
            }
            catch
            {
                dbConnectionString = string.Empty;
            }

            cookieManager = _cookieManager;

            errorManager = new PriceLister.PLCommonLib.ErrorManager();

            _currentRetailerId = retailerID;

            #region initialize gui controls for testing website
            webContent = webData;
            #endregion

            #region initialize values for parsing controls

            // Guid.Empty marks that no parse definition is selected yet.
            currentParseDefinitionID = Guid.Empty;
            currentParseDefinitionName = string.Empty;


            // Both panels get a sunken 3D border; this is set here after InitializeComponent
            // rather than in the designer code.
            panel1.BorderStyle = BorderStyle.Fixed3D;
            panel2.BorderStyle = BorderStyle.Fixed3D;

            // The helpers need the connection string, so they are built only after it is read;
            // each gets the same error manager by reference.
            pdHelper = new PriceLister.PLCommonLib.ParseDefinitionHelper(dbConnectionString, ref errorManager);
            dbHelper2 = new PriceLister.PLCommonLib.Lib.DbHelper(dbConnectionString, ref errorManager);
            dbHelper = new global::PLManager.lib.DbHelper(dbConnectionString, ref errorManager);

            // Loads from the database at construction time, so the dialog's data reflects the
            // database as of opening it.
            retailerParseDefinitions = pdHelper.LoadParseDefinitionsForRetailer(_currentRetailerId);

            //load the regular expressions
            sellerRegularExpressions = pdHelper.LoadSellerRegularExpressions(_currentRetailerId);

            // For these exact retailer IDs only, a blocking message box appears during
            // construction; any other ID skips it.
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
        private Guid currentParseDefinitionID;
        private int _currentRetailerId;
        private PriceLister.PLCommonLib.ParseDefinitionHelper pdHelper;
        private global::PLManager.lib.DbHelper dbHelper;
        private PriceLister.PLCommonLib.Lib.DbHelper dbHelper2;
        private string webContent;

        private int currentSelectedSellerRegExID;

        private string dbConnectionString;

        /// <summary>
        /// Disposes the designer's component container when it exists, then lets the base form
        /// release its own resources.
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
        private List<SellerRegularExpression> sellerRegularExpressions;
        private ParsedContent _parsedContent;
        private IEnumerable<ParsedValueDetail> _parsedValues;
        long _contentStoreId;
        private ModalFormHandler _modalFormHandler;
        private ParseDefinitionTestContent _testContent;
    }
}
