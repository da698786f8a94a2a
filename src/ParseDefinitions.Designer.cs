using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Windows.Forms;

namespace PLManager
{
    public partial class ParseDefinitions : Form
    {
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.__VersionLabel = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.__ContentStoreIDText = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.btnNote = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this._Notes = new System.Windows.Forms.RichTextBox();
            this._NewNote = new System.Windows.Forms.RichTextBox();
            this.editModeCB = new System.Windows.Forms.CheckBox();
            this.button8 = new System.Windows.Forms.Button();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPageStandard = new System.Windows.Forms.TabPage();
            this._shortDescription2 = new System.Windows.Forms.ListBox();
            this.label48 = new System.Windows.Forms.Label();
            this._vatPrice = new System.Windows.Forms.ListBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this._productNotFound = new System.Windows.Forms.ListBox();
            this.label44 = new System.Windows.Forms.Label();
            this._newWithContractExtensionPrice = new System.Windows.Forms.ListBox();
            this.label42 = new System.Windows.Forms.Label();
            this._newWithNewContractPrice = new System.Windows.Forms.ListBox();
            this.label39 = new System.Windows.Forms.Label();
            this._basketPrice = new System.Windows.Forms.ListBox();
            this._GameESRBRating = new System.Windows.Forms.ListBox();
            this.label28 = new System.Windows.Forms.Label();
            this._GameDeveloper = new System.Windows.Forms.ListBox();
            this.label27 = new System.Windows.Forms.Label();
            this._GameFormatName = new System.Windows.Forms.ListBox();
            this.label26 = new System.Windows.Forms.Label();
            this._misc = new System.Windows.Forms.ListBox();
            this.label24 = new System.Windows.Forms.Label();
            this._instantRebate = new System.Windows.Forms.ListBox();
            this.label23 = new System.Windows.Forms.Label();
            this._ProductImageURL = new System.Windows.Forms.ListBox();
            this.label22 = new System.Windows.Forms.Label();
            this._CategoryHTML = new System.Windows.Forms.ListBox();
            this.label21 = new System.Windows.Forms.Label();
            this._RetailerProductID = new System.Windows.Forms.ListBox();
            this.label10 = new System.Windows.Forms.Label();
            this._ShippingCost = new System.Windows.Forms.ListBox();
            this.label20 = new System.Windows.Forms.Label();
            this._upc = new System.Windows.Forms.ListBox();
            this.label18 = new System.Windows.Forms.Label();
            this._stock = new System.Windows.Forms.ListBox();
            this.label17 = new System.Windows.Forms.Label();
            this._quantityInStock = new System.Windows.Forms.ListBox();
            this.label16 = new System.Windows.Forms.Label();
            this._manufacturerPartNumber = new System.Windows.Forms.ListBox();
            this.label15 = new System.Windows.Forms.Label();
            this._manufacturer = new System.Windows.Forms.ListBox();
            this.label14 = new System.Windows.Forms.Label();
            this._mailInRebate = new System.Windows.Forms.ListBox();
            this.label13 = new System.Windows.Forms.Label();
            this._RetailerPartNumber = new System.Windows.Forms.ListBox();
            this.label12 = new System.Windows.Forms.Label();
            this._SalesRank = new System.Windows.Forms.ListBox();
            this.label11 = new System.Windows.Forms.Label();
            this._listPrice = new System.Windows.Forms.ListBox();
            this.label9 = new System.Windows.Forms.Label();
            this._price = new System.Windows.Forms.ListBox();
            this.label8 = new System.Windows.Forms.Label();
            this._longDescription = new System.Windows.Forms.ListBox();
            this._shortDescription = new System.Windows.Forms.ListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPageBrandMonitor = new System.Windows.Forms.TabPage();
            this.listBoxAPlusContentBM = new System.Windows.Forms.ListBox();
            this.label85 = new System.Windows.Forms.Label();
            this.listBoxProductRankBM = new System.Windows.Forms.ListBox();
            this.listBoxReviewCountBM = new System.Windows.Forms.ListBox();
            this.label86 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.listBoxPriceBM = new System.Windows.Forms.ListBox();
            this.label83 = new System.Windows.Forms.Label();
            this.listBoxFlavorBM = new System.Windows.Forms.ListBox();
            this.label82 = new System.Windows.Forms.Label();
            this.listBoxColorBM = new System.Windows.Forms.ListBox();
            this.label81 = new System.Windows.Forms.Label();
            this.listBoxUPCBM = new System.Windows.Forms.ListBox();
            this.label79 = new System.Windows.Forms.Label();
            this.listBoxVideoUrlBM = new System.Windows.Forms.ListBox();
            this.label62 = new System.Windows.Forms.Label();
            this.listBoxBrandLogoUrlBM = new System.Windows.Forms.ListBox();
            this.label61 = new System.Windows.Forms.Label();
            this.listBoxProductImageUrlBM = new System.Windows.Forms.ListBox();
            this.label60 = new System.Windows.Forms.Label();
            this.listBoxModelBM = new System.Windows.Forms.ListBox();
            this.listBoxSKUBM = new System.Windows.Forms.ListBox();
            this.label59 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.listBoxLongDescriptionBM = new System.Windows.Forms.ListBox();
            this.label56 = new System.Windows.Forms.Label();
            this.listBoxShortDescriptionBM = new System.Windows.Forms.ListBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.listBoxProductTitleBM = new System.Windows.Forms.ListBox();
            this.tabPageOffers = new System.Windows.Forms.TabPage();
            this._OfferLandingPage = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this._isProductSpecific = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this._OfferRestrictions = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this._OfferTags = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this._OfferDetails = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this._OfferTitle = new System.Windows.Forms.TextBox();
            this._OfferEndDate = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this._OfferStartDate = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this._Offers = new System.Windows.Forms.ListBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tabPageDefinitions = new System.Windows.Forms.TabPage();
            this.button2 = new System.Windows.Forms.Button();
            this._CreateDefaultParseDefinitions = new System.Windows.Forms.Button();
            this._parseDefinitionList = new System.Windows.Forms.ListBox();
            this._Import = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnParseAll = new System.Windows.Forms.Button();
            this._DeleteCurrentParseDefinition = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.tabRegExs = new System.Windows.Forms.TabPage();
            this._RegExsList = new System.Windows.Forms.ListBox();
            this._wordWrap = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this._OccurencesFound = new System.Windows.Forms.Label();
            this._TabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.__ParseTimeMS2 = new System.Windows.Forms.Label();
            this._ParseDefinitionStatus = new System.Windows.Forms.Label();
            this.btnParseCurrent = new System.Windows.Forms.Button();
            this.btnDeleteParseDefinition = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this._ParseDefinitionIndexToDelete = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblControlCount = new System.Windows.Forms.Label();
            this.btnAddDefinition = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this._SellerRegExsTab = new System.Windows.Forms.TabPage();
            this.label75 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.__SellerRegEx_DeleteBTN = new System.Windows.Forms.Button();
            this.__SellerRegEx_SaveBTN = new System.Windows.Forms.Button();
            this.__SellerRegEx_DateModified_Label = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.__SellerRegEx_DateEntered_Label = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.__SellerRegEx_ModifiedBy_Label = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.__SellerRegEx_EnteredBy_Label = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.__SellerRegEx_URLEncodePpostProcess_CB = new System.Windows.Forms.CheckBox();
            this.__SellerRegEx_URLEncodePreProcess_CB = new System.Windows.Forms.CheckBox();
            this.__SellerRegEx_HTMLDecodeURL_CB = new System.Windows.Forms.CheckBox();
            this.__SellerRegEx_URLDecodePostProcess_CB = new System.Windows.Forms.CheckBox();
            this.__SellerRegEx_URLDecodePreProcess_CB = new System.Windows.Forms.CheckBox();
            this.label73 = new System.Windows.Forms.Label();
            this.__SellerRegEx_EndBoundaryRegEx_TB = new System.Windows.Forms.TextBox();
            this.label72 = new System.Windows.Forms.Label();
            this.__SellerRegEx_BeginBoundaryRegEx_TB = new System.Windows.Forms.TextBox();
            this.label71 = new System.Windows.Forms.Label();
            this.__SellerRegEx_AppendText_TB = new System.Windows.Forms.TextBox();
            this.__SellerRegEx_RegEx_TB = new System.Windows.Forms.TextBox();
            this.__SellerRegEx_Notes_TB = new System.Windows.Forms.TextBox();
            this.__SellerRegEx_PrePendText_TB = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.__SellerRegEx_RegExType_DD = new System.Windows.Forms.ComboBox();
            this.__SellerRegExName_TB = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.__SellerRegExID_Label = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.__SellerRegExParse_Results = new System.Windows.Forms.TextBox();
            this.__ParseRegExs = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.btnRemoveDefinition = new System.Windows.Forms.Button();
            this._logicDefinition = new System.Windows.Forms.TextBox();
            this.lblcc4 = new System.Windows.Forms.Label();
            this.lblLogicDefinitionControlCount = new System.Windows.Forms.Label();
            this.btnAddLogicDefinition = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.btnRenderHTML = new System.Windows.Forms.Button();
            this.wbHtmlContent = new System.Windows.Forms.WebBrowser();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.lblValidURLs = new System.Windows.Forms.Label();
            this.btnSellerTestReRun = new System.Windows.Forms.Button();
            this.lblSellerTestMfgVendorPID = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.lblSellerTestMfgPartNo = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.lblSellerTestMfgName = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.tbSellerTestURLCount = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.lblSellerTestProcess = new System.Windows.Forms.Label();
            this.dgSellerTestResults = new System.Windows.Forms.DataGridView();
            this.lblSellerTestShort = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.lblSellerTestStock = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.lblSellerTestPrice = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.btnSellerTestRun = new System.Windows.Forms.Button();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this._WordWrap3CB = new System.Windows.Forms.CheckBox();
            this._OccurencesFound3 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this._FindText3 = new System.Windows.Forms.TextBox();
            this._Content3 = new System.Windows.Forms.RichTextBox();
            this._WebBrowser3 = new System.Windows.Forms.WebBrowser();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this._WordWrap4CB = new System.Windows.Forms.CheckBox();
            this._OccurencesFound4 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.button6 = new System.Windows.Forms.Button();
            this._FindText4 = new System.Windows.Forms.TextBox();
            this._Content4 = new System.Windows.Forms.RichTextBox();
            this._WebBrowser4 = new System.Windows.Forms.WebBrowser();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this._WordWrap5CB = new System.Windows.Forms.CheckBox();
            this._OccurencesFound5 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.button7 = new System.Windows.Forms.Button();
            this._FindText5 = new System.Windows.Forms.TextBox();
            this._Content5 = new System.Windows.Forms.RichTextBox();
            this._WebBrowser5 = new System.Windows.Forms.WebBrowser();
            this.label25 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this._findText = new System.Windows.Forms.TextBox();
            this._webContent2 = new System.Windows.Forms.RichTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnSaveAsTestContent = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtTestContentNote = new System.Windows.Forms.TextBox();
            this.tabControl2.SuspendLayout();
            this.tabPageStandard.SuspendLayout();
            this.tabPageBrandMonitor.SuspendLayout();
            this.tabPageOffers.SuspendLayout();
            this.tabPageDefinitions.SuspendLayout();
            this.tabRegExs.SuspendLayout();
            this._TabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this._SellerRegExsTab.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSellerTestResults)).BeginInit();
            this.tabPage10.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // __VersionLabel
            // 
            this.__VersionLabel.AutoSize = true;
            this.__VersionLabel.Location = new System.Drawing.Point(1226, 18);
            this.__VersionLabel.Name = "__VersionLabel";
            this.__VersionLabel.Size = new System.Drawing.Size(47, 13);
            this.__VersionLabel.TabIndex = 30;
            this.__VersionLabel.Text = "[version]";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(1171, 82);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(54, 13);
            this.label63.TabIndex = 29;
            this.label63.Text = "Find Text:";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(1370, 102);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 28;
            this.button4.Text = "Clear";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click_1);
            // 
            // __ContentStoreIDText
            // 
            this.__ContentStoreIDText.Location = new System.Drawing.Point(1254, 766);
            this.__ContentStoreIDText.Name = "__ContentStoreIDText";
            this.__ContentStoreIDText.Size = new System.Drawing.Size(177, 20);
            this.__ContentStoreIDText.TabIndex = 25;
            this.__ContentStoreIDText.TextChanged += new System.EventHandler(this.__ContentStoreIDText_TextChanged);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(1437, 764);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(111, 23);
            this.button3.TabIndex = 27;
            this.button3.Text = "Load Content";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnNote
            // 
            this.btnNote.Location = new System.Drawing.Point(12, 871);
            this.btnNote.Name = "btnNote";
            this.btnNote.Size = new System.Drawing.Size(96, 23);
            this.btnNote.TabIndex = 19;
            this.btnNote.Text = "Add New Note";
            this.btnNote.UseVisualStyleBackColor = true;
            this.btnNote.Click += new System.EventHandler(this.btnNote_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(1164, 769);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 23);
            this.label2.TabIndex = 26;
            this.label2.Text = "Content StoreID:";
            // 
            // _Notes
            // 
            this._Notes.Location = new System.Drawing.Point(10, 797);
            this._Notes.Name = "_Notes";
            this._Notes.Size = new System.Drawing.Size(1150, 69);
            this._Notes.TabIndex = 18;
            this._Notes.Text = "";
            // 
            // _NewNote
            // 
            this._NewNote.Location = new System.Drawing.Point(113, 871);
            this._NewNote.Name = "_NewNote";
            this._NewNote.Size = new System.Drawing.Size(1047, 48);
            this._NewNote.TabIndex = 17;
            this._NewNote.Text = "";
            // 
            // editModeCB
            // 
            this.editModeCB.AutoSize = true;
            this.editModeCB.Location = new System.Drawing.Point(1551, 112);
            this.editModeCB.Name = "editModeCB";
            this.editModeCB.Size = new System.Drawing.Size(74, 17);
            this.editModeCB.TabIndex = 8;
            this.editModeCB.Text = "Edit Mode";
            this.editModeCB.UseVisualStyleBackColor = true;
            this.editModeCB.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(1296, 102);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(68, 22);
            this.button8.TabIndex = 7;
            this.button8.Text = "Find Next";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPageStandard);
            this.tabControl2.Controls.Add(this.tabPageBrandMonitor);
            this.tabControl2.Controls.Add(this.tabPageOffers);
            this.tabControl2.Controls.Add(this.tabPageDefinitions);
            this.tabControl2.Controls.Add(this.tabRegExs);
            this.tabControl2.Location = new System.Drawing.Point(8, 6);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 3;
            this.tabControl2.Size = new System.Drawing.Size(456, 787);
            this.tabControl2.TabIndex = 12;
            // 
            // tabPageStandard
            // 
            this.tabPageStandard.Controls.Add(this._shortDescription2);
            this.tabPageStandard.Controls.Add(this.label48);
            this.tabPageStandard.Controls.Add(this._vatPrice);
            this.tabPageStandard.Controls.Add(this.label47);
            this.tabPageStandard.Controls.Add(this.label46);
            this.tabPageStandard.Controls.Add(this._productNotFound);
            this.tabPageStandard.Controls.Add(this.label44);
            this.tabPageStandard.Controls.Add(this._newWithContractExtensionPrice);
            this.tabPageStandard.Controls.Add(this.label42);
            this.tabPageStandard.Controls.Add(this._newWithNewContractPrice);
            this.tabPageStandard.Controls.Add(this.label39);
            this.tabPageStandard.Controls.Add(this._basketPrice);
            this.tabPageStandard.Controls.Add(this._GameESRBRating);
            this.tabPageStandard.Controls.Add(this.label28);
            this.tabPageStandard.Controls.Add(this._GameDeveloper);
            this.tabPageStandard.Controls.Add(this.label27);
            this.tabPageStandard.Controls.Add(this._GameFormatName);
            this.tabPageStandard.Controls.Add(this.label26);
            this.tabPageStandard.Controls.Add(this._misc);
            this.tabPageStandard.Controls.Add(this.label24);
            this.tabPageStandard.Controls.Add(this._instantRebate);
            this.tabPageStandard.Controls.Add(this.label23);
            this.tabPageStandard.Controls.Add(this._ProductImageURL);
            this.tabPageStandard.Controls.Add(this.label22);
            this.tabPageStandard.Controls.Add(this._CategoryHTML);
            this.tabPageStandard.Controls.Add(this.label21);
            this.tabPageStandard.Controls.Add(this._RetailerProductID);
            this.tabPageStandard.Controls.Add(this.label10);
            this.tabPageStandard.Controls.Add(this._ShippingCost);
            this.tabPageStandard.Controls.Add(this.label20);
            this.tabPageStandard.Controls.Add(this._upc);
            this.tabPageStandard.Controls.Add(this.label18);
            this.tabPageStandard.Controls.Add(this._stock);
            this.tabPageStandard.Controls.Add(this.label17);
            this.tabPageStandard.Controls.Add(this._quantityInStock);
            this.tabPageStandard.Controls.Add(this.label16);
            this.tabPageStandard.Controls.Add(this._manufacturerPartNumber);
            this.tabPageStandard.Controls.Add(this.label15);
            this.tabPageStandard.Controls.Add(this._manufacturer);
            this.tabPageStandard.Controls.Add(this.label14);
            this.tabPageStandard.Controls.Add(this._mailInRebate);
            this.tabPageStandard.Controls.Add(this.label13);
            this.tabPageStandard.Controls.Add(this._RetailerPartNumber);
            this.tabPageStandard.Controls.Add(this.label12);
            this.tabPageStandard.Controls.Add(this._SalesRank);
            this.tabPageStandard.Controls.Add(this.label11);
            this.tabPageStandard.Controls.Add(this._listPrice);
            this.tabPageStandard.Controls.Add(this.label9);
            this.tabPageStandard.Controls.Add(this._price);
            this.tabPageStandard.Controls.Add(this.label8);
            this.tabPageStandard.Controls.Add(this._longDescription);
            this.tabPageStandard.Controls.Add(this._shortDescription);
            this.tabPageStandard.Controls.Add(this.label6);
            this.tabPageStandard.Controls.Add(this.label5);
            this.tabPageStandard.Location = new System.Drawing.Point(4, 22);
            this.tabPageStandard.Name = "tabPageStandard";
            this.tabPageStandard.Size = new System.Drawing.Size(448, 761);
            this.tabPageStandard.TabIndex = 0;
            this.tabPageStandard.Text = "Standard";
            // 
            // _shortDescription2
            // 
            this._shortDescription2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._shortDescription2.HorizontalScrollbar = true;
            this._shortDescription2.ItemHeight = 9;
            this._shortDescription2.Location = new System.Drawing.Point(9, 68);
            this._shortDescription2.Name = "_shortDescription2";
            this._shortDescription2.Size = new System.Drawing.Size(437, 31);
            this._shortDescription2.TabIndex = 56;
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(9, 54);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(131, 11);
            this.label48.TabIndex = 55;
            this.label48.Text = "Short Description 2:";
            // 
            // _vatPrice
            // 
            this._vatPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._vatPrice.FormattingEnabled = true;
            this._vatPrice.ItemHeight = 9;
            this._vatPrice.Location = new System.Drawing.Point(154, 134);
            this._vatPrice.Name = "_vatPrice";
            this._vatPrice.Size = new System.Drawing.Size(108, 31);
            this._vatPrice.TabIndex = 54;
            this._vatPrice.MouseMove += new System.Windows.Forms.MouseEventHandler(this._vatPrice_MouseMove);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(155, 117);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(107, 13);
            this.label47.TabIndex = 53;
            this.label47.Text = "Price w/o Tax (VAT):";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(311, 490);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(100, 13);
            this.label46.TabIndex = 52;
            this.label46.Text = "Product Not Found:";
            // 
            // _productNotFound
            // 
            this._productNotFound.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._productNotFound.HorizontalScrollbar = true;
            this._productNotFound.ItemHeight = 9;
            this._productNotFound.Location = new System.Drawing.Point(310, 507);
            this._productNotFound.Name = "_productNotFound";
            this._productNotFound.Size = new System.Drawing.Size(135, 31);
            this._productNotFound.TabIndex = 51;
            this._productNotFound.MouseMove += new System.Windows.Forms.MouseEventHandler(this._productNotFound_MouseMove);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(166, 167);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(89, 13);
            this.label44.TabIndex = 50;
            this.label44.Text = "ContractExtPrice:";
            // 
            // _newWithContractExtensionPrice
            // 
            this._newWithContractExtensionPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._newWithContractExtensionPrice.ItemHeight = 9;
            this._newWithContractExtensionPrice.Location = new System.Drawing.Point(169, 184);
            this._newWithContractExtensionPrice.Name = "_newWithContractExtensionPrice";
            this._newWithContractExtensionPrice.Size = new System.Drawing.Size(83, 31);
            this._newWithContractExtensionPrice.TabIndex = 49;
            this._newWithContractExtensionPrice.MouseMove += new System.Windows.Forms.MouseEventHandler(this._newWithContractExtensionPrice_MouseMove);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label42.Location = new System.Drawing.Point(78, 167);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(82, 13);
            this.label42.TabIndex = 48;
            this.label42.Text = "NContractPrice:";
            // 
            // _newWithNewContractPrice
            // 
            this._newWithNewContractPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._newWithNewContractPrice.HorizontalScrollbar = true;
            this._newWithNewContractPrice.ItemHeight = 9;
            this._newWithNewContractPrice.Location = new System.Drawing.Point(81, 183);
            this._newWithNewContractPrice.Name = "_newWithNewContractPrice";
            this._newWithNewContractPrice.Size = new System.Drawing.Size(64, 31);
            this._newWithNewContractPrice.TabIndex = 47;
            this._newWithNewContractPrice.MouseMove += new System.Windows.Forms.MouseEventHandler(this._newWithNewContractPrice_MouseMove);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(5, 166);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(67, 13);
            this.label39.TabIndex = 46;
            this.label39.Text = "BasketPrice:";
            // 
            // _basketPrice
            // 
            this._basketPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._basketPrice.ItemHeight = 9;
            this._basketPrice.Location = new System.Drawing.Point(8, 183);
            this._basketPrice.Name = "_basketPrice";
            this._basketPrice.Size = new System.Drawing.Size(65, 31);
            this._basketPrice.TabIndex = 45;
            this._basketPrice.MouseMove += new System.Windows.Forms.MouseEventHandler(this._basketPrice_MouseMove);
            // 
            // _GameESRBRating
            // 
            this._GameESRBRating.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._GameESRBRating.HorizontalScrollbar = true;
            this._GameESRBRating.ItemHeight = 9;
            this._GameESRBRating.Location = new System.Drawing.Point(150, 506);
            this._GameESRBRating.Name = "_GameESRBRating";
            this._GameESRBRating.Size = new System.Drawing.Size(88, 22);
            this._GameESRBRating.TabIndex = 44;
            this._GameESRBRating.MouseMove += new System.Windows.Forms.MouseEventHandler(this._GameESRBRating_MouseMove);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(148, 490);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(90, 16);
            this.label28.TabIndex = 43;
            this.label28.Text = "Game ESRB:";
            // 
            // _GameDeveloper
            // 
            this._GameDeveloper.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._GameDeveloper.HorizontalScrollbar = true;
            this._GameDeveloper.ItemHeight = 9;
            this._GameDeveloper.Location = new System.Drawing.Point(77, 506);
            this._GameDeveloper.Name = "_GameDeveloper";
            this._GameDeveloper.Size = new System.Drawing.Size(66, 22);
            this._GameDeveloper.TabIndex = 42;
            this._GameDeveloper.MouseMove += new System.Windows.Forms.MouseEventHandler(this._GameDeveloper_MouseMove);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(76, 490);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(64, 16);
            this.label27.TabIndex = 41;
            this.label27.Text = "GameDlpr:";
            // 
            // _GameFormatName
            // 
            this._GameFormatName.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._GameFormatName.HorizontalScrollbar = true;
            this._GameFormatName.ItemHeight = 9;
            this._GameFormatName.Location = new System.Drawing.Point(6, 506);
            this._GameFormatName.Name = "_GameFormatName";
            this._GameFormatName.Size = new System.Drawing.Size(64, 22);
            this._GameFormatName.TabIndex = 40;
            this._GameFormatName.MouseMove += new System.Windows.Forms.MouseEventHandler(this._GameFormatName_MouseMove);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(4, 490);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(80, 16);
            this.label26.TabIndex = 39;
            this.label26.Text = "GameFormat:";
            // 
            // _misc
            // 
            this._misc.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._misc.HorizontalScrollbar = true;
            this._misc.ItemHeight = 9;
            this._misc.Location = new System.Drawing.Point(4, 602);
            this._misc.Name = "_misc";
            this._misc.Size = new System.Drawing.Size(441, 112);
            this._misc.TabIndex = 38;
            this._misc.MouseMove += new System.Windows.Forms.MouseEventHandler(this._misc_MouseMove);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(4, 590);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(64, 16);
            this.label24.TabIndex = 37;
            this.label24.Text = "MISC:";
            // 
            // _instantRebate
            // 
            this._instantRebate.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._instantRebate.ItemHeight = 9;
            this._instantRebate.Location = new System.Drawing.Point(268, 184);
            this._instantRebate.Name = "_instantRebate";
            this._instantRebate.Size = new System.Drawing.Size(64, 31);
            this._instantRebate.TabIndex = 36;
            this._instantRebate.MouseMove += new System.Windows.Forms.MouseEventHandler(this._instantRebate_MouseMove);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(268, 167);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(64, 16);
            this.label23.TabIndex = 35;
            this.label23.Text = "Instant:";
            // 
            // _ProductImageURL
            // 
            this._ProductImageURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._ProductImageURL.ItemHeight = 9;
            this._ProductImageURL.Location = new System.Drawing.Point(5, 448);
            this._ProductImageURL.Name = "_ProductImageURL";
            this._ProductImageURL.Size = new System.Drawing.Size(440, 40);
            this._ProductImageURL.TabIndex = 34;
            this._ProductImageURL.MouseMove += new System.Windows.Forms.MouseEventHandler(this._ProductImageURL_MouseMove);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(6, 432);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(104, 16);
            this.label22.TabIndex = 33;
            this.label22.Text = "ProductImageURL:";
            // 
            // _CategoryHTML
            // 
            this._CategoryHTML.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._CategoryHTML.ItemHeight = 9;
            this._CategoryHTML.Location = new System.Drawing.Point(6, 390);
            this._CategoryHTML.Name = "_CategoryHTML";
            this._CategoryHTML.Size = new System.Drawing.Size(439, 40);
            this._CategoryHTML.TabIndex = 32;
            this._CategoryHTML.MouseMove += new System.Windows.Forms.MouseEventHandler(this._CategoryHTML_MouseMove);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(6, 374);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(104, 13);
            this.label21.TabIndex = 31;
            this.label21.Text = "CategoryHTML:";
            // 
            // _RetailerProductID
            // 
            this._RetailerProductID.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._RetailerProductID.ItemHeight = 9;
            this._RetailerProductID.Location = new System.Drawing.Point(311, 232);
            this._RetailerProductID.Name = "_RetailerProductID";
            this._RetailerProductID.Size = new System.Drawing.Size(135, 31);
            this._RetailerProductID.TabIndex = 30;
            this._RetailerProductID.MouseMove += new System.Windows.Forms.MouseEventHandler(this._RetailerProductID_MouseMove);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(311, 216);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(112, 16);
            this.label10.TabIndex = 29;
            this.label10.Text = "Vendor Product ID:";
            // 
            // _ShippingCost
            // 
            this._ShippingCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._ShippingCost.ItemHeight = 9;
            this._ShippingCost.Location = new System.Drawing.Point(7, 232);
            this._ShippingCost.Name = "_ShippingCost";
            this._ShippingCost.Size = new System.Drawing.Size(156, 31);
            this._ShippingCost.TabIndex = 28;
            this._ShippingCost.MouseMove += new System.Windows.Forms.MouseEventHandler(this._ShippingCost_MouseMove);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(7, 216);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(64, 16);
            this.label20.TabIndex = 27;
            this.label20.Text = "ShipCost:";
            // 
            // _upc
            // 
            this._upc.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._upc.ItemHeight = 9;
            this._upc.Location = new System.Drawing.Point(282, 133);
            this._upc.Name = "_upc";
            this._upc.Size = new System.Drawing.Size(164, 31);
            this._upc.TabIndex = 26;
            this._upc.MouseMove += new System.Windows.Forms.MouseEventHandler(this._upc_MouseMove);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(280, 117);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(64, 16);
            this.label18.TabIndex = 25;
            this.label18.Text = "UPC:";
            // 
            // _stock
            // 
            this._stock.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._stock.ItemHeight = 9;
            this._stock.Location = new System.Drawing.Point(7, 331);
            this._stock.Name = "_stock";
            this._stock.Size = new System.Drawing.Size(250, 40);
            this._stock.TabIndex = 24;
            this._stock.MouseMove += new System.Windows.Forms.MouseEventHandler(this._stock_MouseMove);
            // 
            // label17
            // 
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Location = new System.Drawing.Point(8, 316);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(64, 16);
            this.label17.TabIndex = 23;
            this.label17.Text = "Stock:";
            // 
            // _quantityInStock
            // 
            this._quantityInStock.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._quantityInStock.ItemHeight = 9;
            this._quantityInStock.Location = new System.Drawing.Point(244, 282);
            this._quantityInStock.Name = "_quantityInStock";
            this._quantityInStock.Size = new System.Drawing.Size(80, 31);
            this._quantityInStock.TabIndex = 22;
            this._quantityInStock.MouseMove += new System.Windows.Forms.MouseEventHandler(this._quantityInStock_MouseMove);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(244, 266);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(88, 16);
            this.label16.TabIndex = 21;
            this.label16.Text = "Quantity Stock:";
            // 
            // _manufacturerPartNumber
            // 
            this._manufacturerPartNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._manufacturerPartNumber.ItemHeight = 9;
            this._manufacturerPartNumber.Location = new System.Drawing.Point(120, 282);
            this._manufacturerPartNumber.Name = "_manufacturerPartNumber";
            this._manufacturerPartNumber.Size = new System.Drawing.Size(118, 31);
            this._manufacturerPartNumber.TabIndex = 20;
            this._manufacturerPartNumber.MouseMove += new System.Windows.Forms.MouseEventHandler(this._manufacturerPartNumber_MouseMove);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(120, 266);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 16);
            this.label15.TabIndex = 19;
            this.label15.Text = "Mfg Part #:";
            // 
            // _manufacturer
            // 
            this._manufacturer.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._manufacturer.ItemHeight = 9;
            this._manufacturer.Location = new System.Drawing.Point(7, 282);
            this._manufacturer.Name = "_manufacturer";
            this._manufacturer.Size = new System.Drawing.Size(106, 31);
            this._manufacturer.TabIndex = 18;
            this._manufacturer.MouseMove += new System.Windows.Forms.MouseEventHandler(this._manufacturer_MouseMove);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 266);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(72, 16);
            this.label14.TabIndex = 17;
            this.label14.Text = "Manufacturer:";
            // 
            // _mailInRebate
            // 
            this._mailInRebate.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._mailInRebate.ItemHeight = 9;
            this._mailInRebate.Location = new System.Drawing.Point(348, 184);
            this._mailInRebate.Name = "_mailInRebate";
            this._mailInRebate.Size = new System.Drawing.Size(88, 31);
            this._mailInRebate.TabIndex = 16;
            this._mailInRebate.MouseMove += new System.Windows.Forms.MouseEventHandler(this._mailInRebate_MouseMove);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(345, 167);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(64, 16);
            this.label13.TabIndex = 15;
            this.label13.Text = "Mail-In:";
            // 
            // _RetailerPartNumber
            // 
            this._RetailerPartNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._RetailerPartNumber.ItemHeight = 9;
            this._RetailerPartNumber.Location = new System.Drawing.Point(169, 232);
            this._RetailerPartNumber.Name = "_RetailerPartNumber";
            this._RetailerPartNumber.Size = new System.Drawing.Size(136, 31);
            this._RetailerPartNumber.TabIndex = 14;
            this._RetailerPartNumber.MouseMove += new System.Windows.Forms.MouseEventHandler(this._RetailerPartNumber_MouseMove);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(169, 216);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(122, 13);
            this.label12.TabIndex = 13;
            this.label12.Text = "Vendor Part#:";
            // 
            // _SalesRank
            // 
            this._SalesRank.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._SalesRank.ItemHeight = 9;
            this._SalesRank.Location = new System.Drawing.Point(330, 282);
            this._SalesRank.Name = "_SalesRank";
            this._SalesRank.Size = new System.Drawing.Size(66, 31);
            this._SalesRank.TabIndex = 12;
            this._SalesRank.MouseMove += new System.Windows.Forms.MouseEventHandler(this._SalesRank_MouseMove);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(330, 266);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(64, 16);
            this.label11.TabIndex = 11;
            this.label11.Text = "SalesRank:";
            // 
            // _listPrice
            // 
            this._listPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._listPrice.ItemHeight = 9;
            this._listPrice.Location = new System.Drawing.Point(81, 133);
            this._listPrice.Name = "_listPrice";
            this._listPrice.Size = new System.Drawing.Size(62, 31);
            this._listPrice.TabIndex = 8;
            this._listPrice.MouseMove += new System.Windows.Forms.MouseEventHandler(this._listPrice_MouseMove);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(81, 117);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 16);
            this.label9.TabIndex = 7;
            this.label9.Text = "List:";
            // 
            // _price
            // 
            this._price.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._price.ItemHeight = 9;
            this._price.Location = new System.Drawing.Point(9, 133);
            this._price.Name = "_price";
            this._price.Size = new System.Drawing.Size(64, 31);
            this._price.TabIndex = 6;
            this._price.MouseMove += new System.Windows.Forms.MouseEventHandler(this._price_MouseMove);
            // 
            // label8
            // 
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(9, 117);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 16);
            this.label8.TabIndex = 5;
            this.label8.Text = "Price:";
            // 
            // _longDescription
            // 
            this._longDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._longDescription.HorizontalScrollbar = true;
            this._longDescription.ItemHeight = 9;
            this._longDescription.Location = new System.Drawing.Point(4, 547);
            this._longDescription.Name = "_longDescription";
            this._longDescription.Size = new System.Drawing.Size(441, 40);
            this._longDescription.TabIndex = 4;
            this._longDescription.MouseMove += new System.Windows.Forms.MouseEventHandler(this._longDescription_MouseMove);
            // 
            // _shortDescription
            // 
            this._shortDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this._shortDescription.HorizontalScrollbar = true;
            this._shortDescription.ItemHeight = 9;
            this._shortDescription.Location = new System.Drawing.Point(8, 18);
            this._shortDescription.Name = "_shortDescription";
            this._shortDescription.Size = new System.Drawing.Size(437, 31);
            this._shortDescription.TabIndex = 3;
            this._shortDescription.MouseMove += new System.Windows.Forms.MouseEventHandler(this._shortDescription_MouseMove);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(4, 531);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 16);
            this.label6.TabIndex = 1;
            this.label6.Text = "Long Description:";
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(8, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(132, 15);
            this.label5.TabIndex = 0;
            this.label5.Text = "Short Description (Title):";
            // 
            // tabPageBrandMonitor
            // 
            this.tabPageBrandMonitor.BackColor = System.Drawing.Color.LightBlue;
            this.tabPageBrandMonitor.Controls.Add(this.listBoxAPlusContentBM);
            this.tabPageBrandMonitor.Controls.Add(this.label85);
            this.tabPageBrandMonitor.Controls.Add(this.listBoxProductRankBM);
            this.tabPageBrandMonitor.Controls.Add(this.listBoxReviewCountBM);
            this.tabPageBrandMonitor.Controls.Add(this.label86);
            this.tabPageBrandMonitor.Controls.Add(this.label84);
            this.tabPageBrandMonitor.Controls.Add(this.listBoxPriceBM);
            this.tabPageBrandMonitor.Controls.Add(this.label83);
            this.tabPageBrandMonitor.Controls.Add(this.listBoxFlavorBM);
            this.tabPageBrandMonitor.Controls.Add(this.label82);
            this.tabPageBrandMonitor.Controls.Add(this.listBoxColorBM);
            this.tabPageBrandMonitor.Controls.Add(this.label81);
            this.tabPageBrandMonitor.Controls.Add(this.listBoxUPCBM);
            this.tabPageBrandMonitor.Controls.Add(this.label79);
            this.tabPageBrandMonitor.Controls.Add(this.listBoxVideoUrlBM);
            this.tabPageBrandMonitor.Controls.Add(this.label62);
            this.tabPageBrandMonitor.Controls.Add(this.listBoxBrandLogoUrlBM);
            this.tabPageBrandMonitor.Controls.Add(this.label61);
            this.tabPageBrandMonitor.Controls.Add(this.listBoxProductImageUrlBM);
            this.tabPageBrandMonitor.Controls.Add(this.label60);
            this.tabPageBrandMonitor.Controls.Add(this.listBoxModelBM);
            this.tabPageBrandMonitor.Controls.Add(this.listBoxSKUBM);
            this.tabPageBrandMonitor.Controls.Add(this.label59);
            this.tabPageBrandMonitor.Controls.Add(this.label57);
            this.tabPageBrandMonitor.Controls.Add(this.listBoxLongDescriptionBM);
            this.tabPageBrandMonitor.Controls.Add(this.label56);
            this.tabPageBrandMonitor.Controls.Add(this.listBoxShortDescriptionBM);
            this.tabPageBrandMonitor.Controls.Add(this.label54);
            this.tabPageBrandMonitor.Controls.Add(this.label52);
            this.tabPageBrandMonitor.Controls.Add(this.listBoxProductTitleBM);
            this.tabPageBrandMonitor.Location = new System.Drawing.Point(4, 22);
            this.tabPageBrandMonitor.Name = "tabPageBrandMonitor";
            this.tabPageBrandMonitor.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBrandMonitor.Size = new System.Drawing.Size(448, 761);
            this.tabPageBrandMonitor.TabIndex = 3;
            this.tabPageBrandMonitor.Text = "Brand Monitor";
            // 
            // listBoxAPlusContentBM
            // 
            this.listBoxAPlusContentBM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.listBoxAPlusContentBM.HorizontalScrollbar = true;
            this.listBoxAPlusContentBM.Location = new System.Drawing.Point(308, 598);
            this.listBoxAPlusContentBM.Name = "listBoxAPlusContentBM";
            this.listBoxAPlusContentBM.Size = new System.Drawing.Size(91, 30);
            this.listBoxAPlusContentBM.TabIndex = 31;
            // 
            // label85
            // 
            this.label85.Location = new System.Drawing.Point(305, 580);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(94, 15);
            this.label85.TabIndex = 30;
            this.label85.Text = "APlusContent:";
            // 
            // listBoxProductRankBM
            // 
            this.listBoxProductRankBM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.listBoxProductRankBM.HorizontalScrollbar = true;
            this.listBoxProductRankBM.Location = new System.Drawing.Point(8, 649);
            this.listBoxProductRankBM.Name = "listBoxProductRankBM";
            this.listBoxProductRankBM.Size = new System.Drawing.Size(91, 30);
            this.listBoxProductRankBM.TabIndex = 29;
            // 
            // listBoxReviewCountBM
            // 
            this.listBoxReviewCountBM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.listBoxReviewCountBM.HorizontalScrollbar = true;
            this.listBoxReviewCountBM.Location = new System.Drawing.Point(9, 598);
            this.listBoxReviewCountBM.Name = "listBoxReviewCountBM";
            this.listBoxReviewCountBM.Size = new System.Drawing.Size(91, 30);
            this.listBoxReviewCountBM.TabIndex = 29;
            // 
            // label86
            // 
            this.label86.Location = new System.Drawing.Point(5, 631);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(94, 15);
            this.label86.TabIndex = 28;
            this.label86.Text = "Product Rank:";
            // 
            // label84
            // 
            this.label84.Location = new System.Drawing.Point(6, 580);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(94, 15);
            this.label84.TabIndex = 28;
            this.label84.Text = "Review Count:";
            // 
            // listBoxPriceBM
            // 
            this.listBoxPriceBM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.listBoxPriceBM.HorizontalScrollbar = true;
            this.listBoxPriceBM.Location = new System.Drawing.Point(9, 314);
            this.listBoxPriceBM.Name = "listBoxPriceBM";
            this.listBoxPriceBM.Size = new System.Drawing.Size(97, 30);
            this.listBoxPriceBM.TabIndex = 27;
            // 
            // label83
            // 
            this.label83.Location = new System.Drawing.Point(12, 296);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(91, 15);
            this.label83.TabIndex = 26;
            this.label83.Text = "Price:";
            // 
            // listBoxFlavorBM
            // 
            this.listBoxFlavorBM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.listBoxFlavorBM.HorizontalScrollbar = true;
            this.listBoxFlavorBM.Location = new System.Drawing.Point(209, 598);
            this.listBoxFlavorBM.Name = "listBoxFlavorBM";
            this.listBoxFlavorBM.Size = new System.Drawing.Size(93, 30);
            this.listBoxFlavorBM.TabIndex = 25;
            // 
            // label82
            // 
            this.label82.Location = new System.Drawing.Point(206, 580);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(80, 15);
            this.label82.TabIndex = 24;
            this.label82.Text = "Flavor:";
            // 
            // listBoxColorBM
            // 
            this.listBoxColorBM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.listBoxColorBM.HorizontalScrollbar = true;
            this.listBoxColorBM.Location = new System.Drawing.Point(112, 598);
            this.listBoxColorBM.Name = "listBoxColorBM";
            this.listBoxColorBM.Size = new System.Drawing.Size(91, 30);
            this.listBoxColorBM.TabIndex = 23;
            // 
            // label81
            // 
            this.label81.Location = new System.Drawing.Point(109, 580);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(94, 15);
            this.label81.TabIndex = 22;
            this.label81.Text = "Color:";
            // 
            // listBoxUPCBM
            // 
            this.listBoxUPCBM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.listBoxUPCBM.HorizontalScrollbar = true;
            this.listBoxUPCBM.Location = new System.Drawing.Point(308, 314);
            this.listBoxUPCBM.Name = "listBoxUPCBM";
            this.listBoxUPCBM.Size = new System.Drawing.Size(97, 30);
            this.listBoxUPCBM.TabIndex = 21;
            // 
            // label79
            // 
            this.label79.Location = new System.Drawing.Point(308, 296);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(97, 15);
            this.label79.TabIndex = 20;
            this.label79.Text = "UPC:";
            // 
            // listBoxVideoUrlBM
            // 
            this.listBoxVideoUrlBM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.listBoxVideoUrlBM.HorizontalScrollbar = true;
            this.listBoxVideoUrlBM.ItemHeight = 15;
            this.listBoxVideoUrlBM.Location = new System.Drawing.Point(8, 532);
            this.listBoxVideoUrlBM.Name = "listBoxVideoUrlBM";
            this.listBoxVideoUrlBM.Size = new System.Drawing.Size(432, 34);
            this.listBoxVideoUrlBM.TabIndex = 19;
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(8, 514);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(132, 15);
            this.label62.TabIndex = 18;
            this.label62.Text = "Video URL:";
            // 
            // listBoxBrandLogoUrlBM
            // 
            this.listBoxBrandLogoUrlBM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.listBoxBrandLogoUrlBM.HorizontalScrollbar = true;
            this.listBoxBrandLogoUrlBM.ItemHeight = 15;
            this.listBoxBrandLogoUrlBM.Location = new System.Drawing.Point(9, 472);
            this.listBoxBrandLogoUrlBM.Name = "listBoxBrandLogoUrlBM";
            this.listBoxBrandLogoUrlBM.Size = new System.Drawing.Size(431, 34);
            this.listBoxBrandLogoUrlBM.TabIndex = 17;
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(9, 454);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(132, 15);
            this.label61.TabIndex = 16;
            this.label61.Text = "Brand Logo URL:";
            // 
            // listBoxProductImageUrlBM
            // 
            this.listBoxProductImageUrlBM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.listBoxProductImageUrlBM.HorizontalScrollbar = true;
            this.listBoxProductImageUrlBM.ItemHeight = 15;
            this.listBoxProductImageUrlBM.Location = new System.Drawing.Point(6, 370);
            this.listBoxProductImageUrlBM.Name = "listBoxProductImageUrlBM";
            this.listBoxProductImageUrlBM.Size = new System.Drawing.Size(434, 79);
            this.listBoxProductImageUrlBM.TabIndex = 15;
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(6, 352);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(132, 15);
            this.label60.TabIndex = 14;
            this.label60.Text = "Product Image URL:";
            // 
            // listBoxModelBM
            // 
            this.listBoxModelBM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.listBoxModelBM.HorizontalScrollbar = true;
            this.listBoxModelBM.Location = new System.Drawing.Point(209, 314);
            this.listBoxModelBM.Name = "listBoxModelBM";
            this.listBoxModelBM.Size = new System.Drawing.Size(93, 30);
            this.listBoxModelBM.TabIndex = 13;
            // 
            // listBoxSKUBM
            // 
            this.listBoxSKUBM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.listBoxSKUBM.HorizontalScrollbar = true;
            this.listBoxSKUBM.Location = new System.Drawing.Point(112, 314);
            this.listBoxSKUBM.Name = "listBoxSKUBM";
            this.listBoxSKUBM.Size = new System.Drawing.Size(91, 30);
            this.listBoxSKUBM.TabIndex = 12;
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(206, 296);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(112, 15);
            this.label59.TabIndex = 11;
            this.label59.Text = "Model:";
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(109, 296);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(132, 15);
            this.label57.TabIndex = 10;
            this.label57.Text = "SKU:";
            // 
            // listBoxLongDescriptionBM
            // 
            this.listBoxLongDescriptionBM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.listBoxLongDescriptionBM.HorizontalScrollbar = true;
            this.listBoxLongDescriptionBM.ItemHeight = 15;
            this.listBoxLongDescriptionBM.Location = new System.Drawing.Point(6, 208);
            this.listBoxLongDescriptionBM.Name = "listBoxLongDescriptionBM";
            this.listBoxLongDescriptionBM.Size = new System.Drawing.Size(434, 79);
            this.listBoxLongDescriptionBM.TabIndex = 9;
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(6, 190);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(132, 15);
            this.label56.TabIndex = 8;
            this.label56.Text = "Long Description:";
            // 
            // listBoxShortDescriptionBM
            // 
            this.listBoxShortDescriptionBM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.listBoxShortDescriptionBM.HorizontalScrollbar = true;
            this.listBoxShortDescriptionBM.ItemHeight = 15;
            this.listBoxShortDescriptionBM.Location = new System.Drawing.Point(6, 102);
            this.listBoxShortDescriptionBM.Name = "listBoxShortDescriptionBM";
            this.listBoxShortDescriptionBM.Size = new System.Drawing.Size(434, 79);
            this.listBoxShortDescriptionBM.TabIndex = 7;
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(6, 84);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(132, 15);
            this.label54.TabIndex = 6;
            this.label54.Text = "Short Description:";
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(6, 11);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(132, 15);
            this.label52.TabIndex = 5;
            this.label52.Text = "Product Title:";
            // 
            // listBoxProductTitleBM
            // 
            this.listBoxProductTitleBM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.listBoxProductTitleBM.HorizontalScrollbar = true;
            this.listBoxProductTitleBM.ItemHeight = 15;
            this.listBoxProductTitleBM.Location = new System.Drawing.Point(6, 27);
            this.listBoxProductTitleBM.Name = "listBoxProductTitleBM";
            this.listBoxProductTitleBM.Size = new System.Drawing.Size(434, 49);
            this.listBoxProductTitleBM.TabIndex = 4;
            // 
            // tabPageOffers
            // 
            this.tabPageOffers.BackColor = System.Drawing.Color.SkyBlue;
            this.tabPageOffers.Controls.Add(this._OfferLandingPage);
            this.tabPageOffers.Controls.Add(this.label37);
            this.tabPageOffers.Controls.Add(this._isProductSpecific);
            this.tabPageOffers.Controls.Add(this.label38);
            this.tabPageOffers.Controls.Add(this._OfferRestrictions);
            this.tabPageOffers.Controls.Add(this.label36);
            this.tabPageOffers.Controls.Add(this._OfferTags);
            this.tabPageOffers.Controls.Add(this.label34);
            this.tabPageOffers.Controls.Add(this._OfferDetails);
            this.tabPageOffers.Controls.Add(this.label31);
            this.tabPageOffers.Controls.Add(this._OfferTitle);
            this.tabPageOffers.Controls.Add(this._OfferEndDate);
            this.tabPageOffers.Controls.Add(this.label35);
            this.tabPageOffers.Controls.Add(this._OfferStartDate);
            this.tabPageOffers.Controls.Add(this.label32);
            this.tabPageOffers.Controls.Add(this.label30);
            this.tabPageOffers.Controls.Add(this._Offers);
            this.tabPageOffers.Controls.Add(this.label29);
            this.tabPageOffers.Location = new System.Drawing.Point(4, 22);
            this.tabPageOffers.Name = "tabPageOffers";
            this.tabPageOffers.Size = new System.Drawing.Size(448, 761);
            this.tabPageOffers.TabIndex = 2;
            this.tabPageOffers.Text = "Offers";
            // 
            // _OfferLandingPage
            // 
            this._OfferLandingPage.Location = new System.Drawing.Point(9, 673);
            this._OfferLandingPage.Multiline = true;
            this._OfferLandingPage.Name = "_OfferLandingPage";
            this._OfferLandingPage.Size = new System.Drawing.Size(235, 41);
            this._OfferLandingPage.TabIndex = 23;
            // 
            // label37
            // 
            this.label37.ForeColor = System.Drawing.Color.MediumBlue;
            this.label37.Location = new System.Drawing.Point(6, 653);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(238, 16);
            this.label37.TabIndex = 22;
            this.label37.Text = "Landing Page";
            // 
            // _isProductSpecific
            // 
            this._isProductSpecific.AutoSize = true;
            this._isProductSpecific.Location = new System.Drawing.Point(106, 627);
            this._isProductSpecific.Name = "_isProductSpecific";
            this._isProductSpecific.Size = new System.Drawing.Size(101, 13);
            this._isProductSpecific.TabIndex = 21;
            this._isProductSpecific.Text = "[is Product Specific]";
            // 
            // label38
            // 
            this.label38.ForeColor = System.Drawing.Color.MediumBlue;
            this.label38.Location = new System.Drawing.Point(7, 627);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(102, 18);
            this.label38.TabIndex = 20;
            this.label38.Text = "isProduct Specific:";
            // 
            // _OfferRestrictions
            // 
            this._OfferRestrictions.Location = new System.Drawing.Point(9, 573);
            this._OfferRestrictions.Multiline = true;
            this._OfferRestrictions.Name = "_OfferRestrictions";
            this._OfferRestrictions.Size = new System.Drawing.Size(235, 41);
            this._OfferRestrictions.TabIndex = 19;
            // 
            // label36
            // 
            this.label36.ForeColor = System.Drawing.Color.MediumBlue;
            this.label36.Location = new System.Drawing.Point(6, 553);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(238, 16);
            this.label36.TabIndex = 18;
            this.label36.Text = "Restrictions";
            // 
            // _OfferTags
            // 
            this._OfferTags.Location = new System.Drawing.Point(9, 508);
            this._OfferTags.Multiline = true;
            this._OfferTags.Name = "_OfferTags";
            this._OfferTags.Size = new System.Drawing.Size(235, 41);
            this._OfferTags.TabIndex = 17;
            // 
            // label34
            // 
            this.label34.ForeColor = System.Drawing.Color.MediumBlue;
            this.label34.Location = new System.Drawing.Point(6, 488);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(238, 16);
            this.label34.TabIndex = 16;
            this.label34.Text = "Tags";
            // 
            // _OfferDetails
            // 
            this._OfferDetails.Location = new System.Drawing.Point(9, 278);
            this._OfferDetails.Multiline = true;
            this._OfferDetails.Name = "_OfferDetails";
            this._OfferDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this._OfferDetails.Size = new System.Drawing.Size(235, 203);
            this._OfferDetails.TabIndex = 15;
            this._OfferDetails.TextChanged += new System.EventHandler(this._OfferDetails_TextChanged);
            this._OfferDetails.DoubleClick += new System.EventHandler(this._OfferDetails_DoubleClick);
            // 
            // label31
            // 
            this.label31.ForeColor = System.Drawing.Color.MediumBlue;
            this.label31.Location = new System.Drawing.Point(6, 258);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(238, 17);
            this.label31.TabIndex = 14;
            this.label31.Text = "Details";
            // 
            // _OfferTitle
            // 
            this._OfferTitle.Location = new System.Drawing.Point(10, 170);
            this._OfferTitle.Multiline = true;
            this._OfferTitle.Name = "_OfferTitle";
            this._OfferTitle.Size = new System.Drawing.Size(235, 41);
            this._OfferTitle.TabIndex = 13;
            // 
            // _OfferEndDate
            // 
            this._OfferEndDate.AutoSize = true;
            this._OfferEndDate.Location = new System.Drawing.Point(108, 236);
            this._OfferEndDate.Name = "_OfferEndDate";
            this._OfferEndDate.Size = new System.Drawing.Size(84, 13);
            this._OfferEndDate.TabIndex = 12;
            this._OfferEndDate.Text = "[Offer End Date]";
            // 
            // label35
            // 
            this.label35.ForeColor = System.Drawing.Color.MediumBlue;
            this.label35.Location = new System.Drawing.Point(109, 214);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(55, 18);
            this.label35.TabIndex = 11;
            this.label35.Text = "End Date:";
            // 
            // _OfferStartDate
            // 
            this._OfferStartDate.AutoSize = true;
            this._OfferStartDate.Location = new System.Drawing.Point(6, 236);
            this._OfferStartDate.Name = "_OfferStartDate";
            this._OfferStartDate.Size = new System.Drawing.Size(87, 13);
            this._OfferStartDate.TabIndex = 10;
            this._OfferStartDate.Text = "[Offer Start Date]";
            // 
            // label32
            // 
            this.label32.ForeColor = System.Drawing.Color.MediumBlue;
            this.label32.Location = new System.Drawing.Point(7, 214);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(71, 18);
            this.label32.TabIndex = 9;
            this.label32.Text = "Start Date:";
            // 
            // label30
            // 
            this.label30.ForeColor = System.Drawing.Color.MediumBlue;
            this.label30.Location = new System.Drawing.Point(7, 150);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(238, 16);
            this.label30.TabIndex = 7;
            this.label30.Text = "Title";
            // 
            // _Offers
            // 
            this._Offers.FormattingEnabled = true;
            this._Offers.Location = new System.Drawing.Point(6, 24);
            this._Offers.Name = "_Offers";
            this._Offers.Size = new System.Drawing.Size(239, 95);
            this._Offers.TabIndex = 6;
            this._Offers.SelectedIndexChanged += new System.EventHandler(this._Offers_SelectedIndexChanged);
            // 
            // label29
            // 
            this.label29.ForeColor = System.Drawing.Color.MediumBlue;
            this.label29.Location = new System.Drawing.Point(3, 8);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(93, 16);
            this.label29.TabIndex = 4;
            this.label29.Text = "Offers:";
            // 
            // tabPageDefinitions
            // 
            this.tabPageDefinitions.Controls.Add(this.button2);
            this.tabPageDefinitions.Controls.Add(this._CreateDefaultParseDefinitions);
            this.tabPageDefinitions.Controls.Add(this._parseDefinitionList);
            this.tabPageDefinitions.Controls.Add(this._Import);
            this.tabPageDefinitions.Controls.Add(this.btnSave);
            this.tabPageDefinitions.Controls.Add(this.btnParseAll);
            this.tabPageDefinitions.Controls.Add(this._DeleteCurrentParseDefinition);
            this.tabPageDefinitions.Controls.Add(this.btnNew);
            this.tabPageDefinitions.Controls.Add(this.btnSaveAs);
            this.tabPageDefinitions.Location = new System.Drawing.Point(4, 22);
            this.tabPageDefinitions.Name = "tabPageDefinitions";
            this.tabPageDefinitions.Size = new System.Drawing.Size(448, 761);
            this.tabPageDefinitions.TabIndex = 1;
            this.tabPageDefinitions.Text = "Definitions";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(174, 655);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(64, 23);
            this.button2.TabIndex = 13;
            this.button2.Text = "Refresh";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // _CreateDefaultParseDefinitions
            // 
            this._CreateDefaultParseDefinitions.Location = new System.Drawing.Point(254, 655);
            this._CreateDefaultParseDefinitions.Name = "_CreateDefaultParseDefinitions";
            this._CreateDefaultParseDefinitions.Size = new System.Drawing.Size(88, 23);
            this._CreateDefaultParseDefinitions.TabIndex = 12;
            this._CreateDefaultParseDefinitions.Text = "Create Default";
            this._CreateDefaultParseDefinitions.Click += new System.EventHandler(this._CreateDefaultParseDefinitions_Click);
            // 
            // _parseDefinitionList
            // 
            this._parseDefinitionList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this._parseDefinitionList.HorizontalScrollbar = true;
            this._parseDefinitionList.Location = new System.Drawing.Point(8, 34);
            this._parseDefinitionList.Name = "_parseDefinitionList";
            this._parseDefinitionList.Size = new System.Drawing.Size(437, 615);
            this._parseDefinitionList.TabIndex = 11;
            this._parseDefinitionList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this._parseDefinitionList_DrawItem);
            this._parseDefinitionList.SelectedIndexChanged += new System.EventHandler(this._showParseDefinition);
            this._parseDefinitionList.DoubleClick += new System.EventHandler(this._showParseDefinition);
            // 
            // _Import
            // 
            this._Import.Location = new System.Drawing.Point(99, 655);
            this._Import.Name = "_Import";
            this._Import.Size = new System.Drawing.Size(56, 23);
            this._Import.TabIndex = 10;
            this._Import.Text = "Import";
            this._Import.Click += new System.EventHandler(this._Import_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(112, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnParseAll
            // 
            this.btnParseAll.Location = new System.Drawing.Point(8, 5);
            this.btnParseAll.Name = "btnParseAll";
            this.btnParseAll.Size = new System.Drawing.Size(88, 23);
            this.btnParseAll.TabIndex = 6;
            this.btnParseAll.Text = "PARSE!";
            this.btnParseAll.Click += new System.EventHandler(this.btnParseAll_Click);
            // 
            // _DeleteCurrentParseDefinition
            // 
            this._DeleteCurrentParseDefinition.Location = new System.Drawing.Point(359, 655);
            this._DeleteCurrentParseDefinition.Name = "_DeleteCurrentParseDefinition";
            this._DeleteCurrentParseDefinition.Size = new System.Drawing.Size(75, 23);
            this._DeleteCurrentParseDefinition.TabIndex = 14;
            this._DeleteCurrentParseDefinition.Text = "Delete";
            this._DeleteCurrentParseDefinition.Click += new System.EventHandler(this._DeleteCurrentParseDefinition_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(8, 655);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 10;
            this.btnNew.Text = "New";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Location = new System.Drawing.Point(194, 5);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(75, 23);
            this.btnSaveAs.TabIndex = 5;
            this.btnSaveAs.Text = "SaveAs";
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // tabRegExs
            // 
            this.tabRegExs.BackColor = System.Drawing.Color.GreenYellow;
            this.tabRegExs.Controls.Add(this._RegExsList);
            this.tabRegExs.Location = new System.Drawing.Point(4, 22);
            this.tabRegExs.Name = "tabRegExs";
            this.tabRegExs.Padding = new System.Windows.Forms.Padding(3);
            this.tabRegExs.Size = new System.Drawing.Size(448, 761);
            this.tabRegExs.TabIndex = 4;
            this.tabRegExs.Text = "RegExs";
            // 
            // _RegExsList
            // 
            this._RegExsList.FormattingEnabled = true;
            this._RegExsList.Location = new System.Drawing.Point(4, 12);
            this._RegExsList.Name = "_RegExsList";
            this._RegExsList.Size = new System.Drawing.Size(438, 641);
            this._RegExsList.TabIndex = 0;
            this._RegExsList.SelectedIndexChanged += new System.EventHandler(this._RegExsList_SelectedIndexChanged);
            // 
            // _wordWrap
            // 
            this._wordWrap.Location = new System.Drawing.Point(1551, 91);
            this._wordWrap.Name = "_wordWrap";
            this._wordWrap.Size = new System.Drawing.Size(104, 24);
            this._wordWrap.TabIndex = 6;
            this._wordWrap.Text = "WordWrap";
            this._wordWrap.CheckedChanged += new System.EventHandler(this._wordWrap_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(1698, 23);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // _OccurencesFound
            // 
            this._OccurencesFound.Location = new System.Drawing.Point(1661, 75);
            this._OccurencesFound.Name = "_OccurencesFound";
            this._OccurencesFound.Size = new System.Drawing.Size(24, 23);
            this._OccurencesFound.TabIndex = 5;
            this._OccurencesFound.Text = "0";
            // 
            // _TabControl1
            // 
            this._TabControl1.Controls.Add(this.tabPage1);
            this._TabControl1.Controls.Add(this._SellerRegExsTab);
            this._TabControl1.Controls.Add(this.tabPage2);
            this._TabControl1.Controls.Add(this.tabPage3);
            this._TabControl1.Controls.Add(this.tabPage7);
            this._TabControl1.Controls.Add(this.tabPage9);
            this._TabControl1.Controls.Add(this.tabPage10);
            this._TabControl1.Controls.Add(this.tabPage11);
            this._TabControl1.Controls.Add(this.tabPage12);
            this._TabControl1.Location = new System.Drawing.Point(466, 28);
            this._TabControl1.Name = "_TabControl1";
            this._TabControl1.SelectedIndex = 0;
            this._TabControl1.Size = new System.Drawing.Size(696, 768);
            this._TabControl1.TabIndex = 0;
            this._TabControl1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tabControl1_MouseDoubleClick);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.__ParseTimeMS2);
            this.tabPage1.Controls.Add(this._ParseDefinitionStatus);
            this.tabPage1.Controls.Add(this.btnParseCurrent);
            this.tabPage1.Controls.Add(this.btnDeleteParseDefinition);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this._ParseDefinitionIndexToDelete);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.lblControlCount);
            this.tabPage1.Controls.Add(this.btnAddDefinition);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.label19);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(688, 742);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Parse Definitions";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // __ParseTimeMS2
            // 
            this.__ParseTimeMS2.AutoSize = true;
            this.__ParseTimeMS2.Location = new System.Drawing.Point(8, 691);
            this.__ParseTimeMS2.Name = "__ParseTimeMS2";
            this.__ParseTimeMS2.Size = new System.Drawing.Size(0, 13);
            this.__ParseTimeMS2.TabIndex = 12;
            // 
            // _ParseDefinitionStatus
            // 
            this._ParseDefinitionStatus.Location = new System.Drawing.Point(632, 24);
            this._ParseDefinitionStatus.Name = "_ParseDefinitionStatus";
            this._ParseDefinitionStatus.Size = new System.Drawing.Size(40, 23);
            this._ParseDefinitionStatus.TabIndex = 8;
            // 
            // btnParseCurrent
            // 
            this.btnParseCurrent.Location = new System.Drawing.Point(35, 15);
            this.btnParseCurrent.Name = "btnParseCurrent";
            this.btnParseCurrent.Size = new System.Drawing.Size(75, 23);
            this.btnParseCurrent.TabIndex = 7;
            this.btnParseCurrent.Text = "Parse";
            this.btnParseCurrent.Click += new System.EventHandler(this.btnParseCurrent_Click);
            // 
            // btnDeleteParseDefinition
            // 
            this.btnDeleteParseDefinition.Location = new System.Drawing.Point(344, 16);
            this.btnDeleteParseDefinition.Name = "btnDeleteParseDefinition";
            this.btnDeleteParseDefinition.Size = new System.Drawing.Size(120, 23);
            this.btnDeleteParseDefinition.TabIndex = 6;
            this.btnDeleteParseDefinition.Text = "Remove Sequence";
            this.btnDeleteParseDefinition.Click += new System.EventHandler(this.btnDeleteParseDefinition_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(210, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 23);
            this.label4.TabIndex = 5;
            this.label4.Text = "SequenceID:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _ParseDefinitionIndexToDelete
            // 
            this._ParseDefinitionIndexToDelete.Location = new System.Drawing.Point(288, 16);
            this._ParseDefinitionIndexToDelete.Name = "_ParseDefinitionIndexToDelete";
            this._ParseDefinitionIndexToDelete.Size = new System.Drawing.Size(40, 20);
            this._ParseDefinitionIndexToDelete.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(528, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "Parse Def Count:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblControlCount
            // 
            this.lblControlCount.Location = new System.Drawing.Point(637, 10);
            this.lblControlCount.Name = "lblControlCount";
            this.lblControlCount.Size = new System.Drawing.Size(48, 16);
            this.lblControlCount.TabIndex = 2;
            this.lblControlCount.Text = "0";
            // 
            // btnAddDefinition
            // 
            this.btnAddDefinition.Location = new System.Drawing.Point(116, 15);
            this.btnAddDefinition.Name = "btnAddDefinition";
            this.btnAddDefinition.Size = new System.Drawing.Size(88, 23);
            this.btnAddDefinition.TabIndex = 1;
            this.btnAddDefinition.Text = "Add Sequence";
            this.btnAddDefinition.Click += new System.EventHandler(this.btnAddDefinition_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Location = new System.Drawing.Point(8, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(672, 634);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(528, 24);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(96, 16);
            this.label19.TabIndex = 9;
            this.label19.Text = "Parse Status:";
            this.label19.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // _SellerRegExsTab
            // 
            this._SellerRegExsTab.Controls.Add(this.label75);
            this._SellerRegExsTab.Controls.Add(this.label74);
            this._SellerRegExsTab.Controls.Add(this.__SellerRegEx_DeleteBTN);
            this._SellerRegExsTab.Controls.Add(this.__SellerRegEx_SaveBTN);
            this._SellerRegExsTab.Controls.Add(this.__SellerRegEx_DateModified_Label);
            this._SellerRegExsTab.Controls.Add(this.label78);
            this._SellerRegExsTab.Controls.Add(this.__SellerRegEx_DateEntered_Label);
            this._SellerRegExsTab.Controls.Add(this.label80);
            this._SellerRegExsTab.Controls.Add(this.__SellerRegEx_ModifiedBy_Label);
            this._SellerRegExsTab.Controls.Add(this.label77);
            this._SellerRegExsTab.Controls.Add(this.__SellerRegEx_EnteredBy_Label);
            this._SellerRegExsTab.Controls.Add(this.label76);
            this._SellerRegExsTab.Controls.Add(this.__SellerRegEx_URLEncodePpostProcess_CB);
            this._SellerRegExsTab.Controls.Add(this.__SellerRegEx_URLEncodePreProcess_CB);
            this._SellerRegExsTab.Controls.Add(this.__SellerRegEx_HTMLDecodeURL_CB);
            this._SellerRegExsTab.Controls.Add(this.__SellerRegEx_URLDecodePostProcess_CB);
            this._SellerRegExsTab.Controls.Add(this.__SellerRegEx_URLDecodePreProcess_CB);
            this._SellerRegExsTab.Controls.Add(this.label73);
            this._SellerRegExsTab.Controls.Add(this.__SellerRegEx_EndBoundaryRegEx_TB);
            this._SellerRegExsTab.Controls.Add(this.label72);
            this._SellerRegExsTab.Controls.Add(this.__SellerRegEx_BeginBoundaryRegEx_TB);
            this._SellerRegExsTab.Controls.Add(this.label71);
            this._SellerRegExsTab.Controls.Add(this.__SellerRegEx_AppendText_TB);
            this._SellerRegExsTab.Controls.Add(this.__SellerRegEx_RegEx_TB);
            this._SellerRegExsTab.Controls.Add(this.__SellerRegEx_Notes_TB);
            this._SellerRegExsTab.Controls.Add(this.__SellerRegEx_PrePendText_TB);
            this._SellerRegExsTab.Controls.Add(this.label70);
            this._SellerRegExsTab.Controls.Add(this.label69);
            this._SellerRegExsTab.Controls.Add(this.label68);
            this._SellerRegExsTab.Controls.Add(this.__SellerRegEx_RegExType_DD);
            this._SellerRegExsTab.Controls.Add(this.__SellerRegExName_TB);
            this._SellerRegExsTab.Controls.Add(this.label67);
            this._SellerRegExsTab.Controls.Add(this.label66);
            this._SellerRegExsTab.Controls.Add(this.__SellerRegExID_Label);
            this._SellerRegExsTab.Controls.Add(this.label65);
            this._SellerRegExsTab.Controls.Add(this.label64);
            this._SellerRegExsTab.Controls.Add(this.__SellerRegExParse_Results);
            this._SellerRegExsTab.Controls.Add(this.__ParseRegExs);
            this._SellerRegExsTab.Location = new System.Drawing.Point(4, 22);
            this._SellerRegExsTab.Name = "_SellerRegExsTab";
            this._SellerRegExsTab.Size = new System.Drawing.Size(688, 742);
            this._SellerRegExsTab.TabIndex = 9;
            this._SellerRegExsTab.Text = "RegExs";
            this._SellerRegExsTab.UseVisualStyleBackColor = true;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(139, 213);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(389, 13);
            this.label75.TabIndex = 39;
            this.label75.Text = "Start with @@required@@ to make the boundary regex required otherwise it fails";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(30, 46);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(154, 13);
            this.label74.TabIndex = 38;
            this.label74.Text = "Content is pulled from Content5";
            // 
            // __SellerRegEx_DeleteBTN
            // 
            this.__SellerRegEx_DeleteBTN.Location = new System.Drawing.Point(569, 17);
            this.__SellerRegEx_DeleteBTN.Name = "__SellerRegEx_DeleteBTN";
            this.__SellerRegEx_DeleteBTN.Size = new System.Drawing.Size(75, 23);
            this.__SellerRegEx_DeleteBTN.TabIndex = 37;
            this.__SellerRegEx_DeleteBTN.Text = "Delete";
            this.__SellerRegEx_DeleteBTN.UseVisualStyleBackColor = true;
            this.__SellerRegEx_DeleteBTN.Click += new System.EventHandler(this.__SellerRegEx_DeleteBTN_Click);
            // 
            // __SellerRegEx_SaveBTN
            // 
            this.__SellerRegEx_SaveBTN.Location = new System.Drawing.Point(125, 18);
            this.__SellerRegEx_SaveBTN.Name = "__SellerRegEx_SaveBTN";
            this.__SellerRegEx_SaveBTN.Size = new System.Drawing.Size(75, 23);
            this.__SellerRegEx_SaveBTN.TabIndex = 36;
            this.__SellerRegEx_SaveBTN.Text = "Save";
            this.__SellerRegEx_SaveBTN.UseVisualStyleBackColor = true;
            this.__SellerRegEx_SaveBTN.Click += new System.EventHandler(this.__SellerRegEx_SaveBTN_Click);
            // 
            // __SellerRegEx_DateModified_Label
            // 
            this.__SellerRegEx_DateModified_Label.AutoSize = true;
            this.__SellerRegEx_DateModified_Label.Location = new System.Drawing.Point(501, 86);
            this.__SellerRegEx_DateModified_Label.Name = "__SellerRegEx_DateModified_Label";
            this.__SellerRegEx_DateModified_Label.Size = new System.Drawing.Size(13, 13);
            this.__SellerRegEx_DateModified_Label.TabIndex = 35;
            this.__SellerRegEx_DateModified_Label.Text = "[]";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(422, 86);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(76, 13);
            this.label78.TabIndex = 34;
            this.label78.Text = "Date Modified:";
            // 
            // __SellerRegEx_DateEntered_Label
            // 
            this.__SellerRegEx_DateEntered_Label.AutoSize = true;
            this.__SellerRegEx_DateEntered_Label.Location = new System.Drawing.Point(501, 68);
            this.__SellerRegEx_DateEntered_Label.Name = "__SellerRegEx_DateEntered_Label";
            this.__SellerRegEx_DateEntered_Label.Size = new System.Drawing.Size(13, 13);
            this.__SellerRegEx_DateEntered_Label.TabIndex = 33;
            this.__SellerRegEx_DateEntered_Label.Text = "[]";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(422, 68);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(73, 13);
            this.label80.TabIndex = 32;
            this.label80.Text = "Date Entered:";
            // 
            // __SellerRegEx_ModifiedBy_Label
            // 
            this.__SellerRegEx_ModifiedBy_Label.AutoSize = true;
            this.__SellerRegEx_ModifiedBy_Label.Location = new System.Drawing.Point(365, 86);
            this.__SellerRegEx_ModifiedBy_Label.Name = "__SellerRegEx_ModifiedBy_Label";
            this.__SellerRegEx_ModifiedBy_Label.Size = new System.Drawing.Size(13, 13);
            this.__SellerRegEx_ModifiedBy_Label.TabIndex = 31;
            this.__SellerRegEx_ModifiedBy_Label.Text = "[]";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(294, 86);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(65, 13);
            this.label77.TabIndex = 30;
            this.label77.Text = "Modified By:";
            // 
            // __SellerRegEx_EnteredBy_Label
            // 
            this.__SellerRegEx_EnteredBy_Label.AutoSize = true;
            this.__SellerRegEx_EnteredBy_Label.Location = new System.Drawing.Point(365, 68);
            this.__SellerRegEx_EnteredBy_Label.Name = "__SellerRegEx_EnteredBy_Label";
            this.__SellerRegEx_EnteredBy_Label.Size = new System.Drawing.Size(13, 13);
            this.__SellerRegEx_EnteredBy_Label.TabIndex = 29;
            this.__SellerRegEx_EnteredBy_Label.Text = "[]";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(297, 68);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(62, 13);
            this.label76.TabIndex = 28;
            this.label76.Text = "Entered By:";
            // 
            // __SellerRegEx_URLEncodePpostProcess_CB
            // 
            this.__SellerRegEx_URLEncodePpostProcess_CB.AutoSize = true;
            this.__SellerRegEx_URLEncodePpostProcess_CB.Location = new System.Drawing.Point(384, 375);
            this.__SellerRegEx_URLEncodePpostProcess_CB.Name = "__SellerRegEx_URLEncodePpostProcess_CB";
            this.__SellerRegEx_URLEncodePpostProcess_CB.Size = new System.Drawing.Size(153, 17);
            this.__SellerRegEx_URLEncodePpostProcess_CB.TabIndex = 27;
            this.__SellerRegEx_URLEncodePpostProcess_CB.Text = "URL Encode Post Process";
            this.__SellerRegEx_URLEncodePpostProcess_CB.UseVisualStyleBackColor = true;
            // 
            // __SellerRegEx_URLEncodePreProcess_CB
            // 
            this.__SellerRegEx_URLEncodePreProcess_CB.AutoSize = true;
            this.__SellerRegEx_URLEncodePreProcess_CB.Location = new System.Drawing.Point(384, 352);
            this.__SellerRegEx_URLEncodePreProcess_CB.Name = "__SellerRegEx_URLEncodePreProcess_CB";
            this.__SellerRegEx_URLEncodePreProcess_CB.Size = new System.Drawing.Size(148, 17);
            this.__SellerRegEx_URLEncodePreProcess_CB.TabIndex = 26;
            this.__SellerRegEx_URLEncodePreProcess_CB.Text = "URL Encode Pre Process";
            this.__SellerRegEx_URLEncodePreProcess_CB.UseVisualStyleBackColor = true;
            // 
            // __SellerRegEx_HTMLDecodeURL_CB
            // 
            this.__SellerRegEx_HTMLDecodeURL_CB.AutoSize = true;
            this.__SellerRegEx_HTMLDecodeURL_CB.Location = new System.Drawing.Point(44, 352);
            this.__SellerRegEx_HTMLDecodeURL_CB.Name = "__SellerRegEx_HTMLDecodeURL_CB";
            this.__SellerRegEx_HTMLDecodeURL_CB.Size = new System.Drawing.Size(122, 17);
            this.__SellerRegEx_HTMLDecodeURL_CB.TabIndex = 25;
            this.__SellerRegEx_HTMLDecodeURL_CB.Text = "HTML Decode URL";
            this.__SellerRegEx_HTMLDecodeURL_CB.UseVisualStyleBackColor = true;
            // 
            // __SellerRegEx_URLDecodePostProcess_CB
            // 
            this.__SellerRegEx_URLDecodePostProcess_CB.AutoSize = true;
            this.__SellerRegEx_URLDecodePostProcess_CB.Location = new System.Drawing.Point(187, 375);
            this.__SellerRegEx_URLDecodePostProcess_CB.Name = "__SellerRegEx_URLDecodePostProcess_CB";
            this.__SellerRegEx_URLDecodePostProcess_CB.Size = new System.Drawing.Size(154, 17);
            this.__SellerRegEx_URLDecodePostProcess_CB.TabIndex = 24;
            this.__SellerRegEx_URLDecodePostProcess_CB.Text = "URL Decode Post Process";
            this.__SellerRegEx_URLDecodePostProcess_CB.UseVisualStyleBackColor = true;
            // 
            // __SellerRegEx_URLDecodePreProcess_CB
            // 
            this.__SellerRegEx_URLDecodePreProcess_CB.AutoSize = true;
            this.__SellerRegEx_URLDecodePreProcess_CB.Location = new System.Drawing.Point(187, 352);
            this.__SellerRegEx_URLDecodePreProcess_CB.Name = "__SellerRegEx_URLDecodePreProcess_CB";
            this.__SellerRegEx_URLDecodePreProcess_CB.Size = new System.Drawing.Size(149, 17);
            this.__SellerRegEx_URLDecodePreProcess_CB.TabIndex = 23;
            this.__SellerRegEx_URLDecodePreProcess_CB.Text = "URL Decode Pre Process";
            this.__SellerRegEx_URLDecodePreProcess_CB.UseVisualStyleBackColor = true;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(21, 193);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(112, 13);
            this.label73.TabIndex = 21;
            this.label73.Text = "End Boundary RegEx:";
            // 
            // __SellerRegEx_EndBoundaryRegEx_TB
            // 
            this.__SellerRegEx_EndBoundaryRegEx_TB.Location = new System.Drawing.Point(142, 190);
            this.__SellerRegEx_EndBoundaryRegEx_TB.Name = "__SellerRegEx_EndBoundaryRegEx_TB";
            this.__SellerRegEx_EndBoundaryRegEx_TB.Size = new System.Drawing.Size(528, 20);
            this.__SellerRegEx_EndBoundaryRegEx_TB.TabIndex = 20;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(21, 167);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(115, 13);
            this.label72.TabIndex = 19;
            this.label72.Text = "Start Boundary RegEx:";
            // 
            // __SellerRegEx_BeginBoundaryRegEx_TB
            // 
            this.__SellerRegEx_BeginBoundaryRegEx_TB.Location = new System.Drawing.Point(142, 164);
            this.__SellerRegEx_BeginBoundaryRegEx_TB.Name = "__SellerRegEx_BeginBoundaryRegEx_TB";
            this.__SellerRegEx_BeginBoundaryRegEx_TB.Size = new System.Drawing.Size(528, 20);
            this.__SellerRegEx_BeginBoundaryRegEx_TB.TabIndex = 18;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(54, 417);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(38, 13);
            this.label71.TabIndex = 17;
            this.label71.Text = "Notes:";
            // 
            // __SellerRegEx_AppendText_TB
            // 
            this.__SellerRegEx_AppendText_TB.Location = new System.Drawing.Point(98, 306);
            this.__SellerRegEx_AppendText_TB.Name = "__SellerRegEx_AppendText_TB";
            this.__SellerRegEx_AppendText_TB.Size = new System.Drawing.Size(572, 20);
            this.__SellerRegEx_AppendText_TB.TabIndex = 16;
            // 
            // __SellerRegEx_RegEx_TB
            // 
            this.__SellerRegEx_RegEx_TB.Location = new System.Drawing.Point(98, 278);
            this.__SellerRegEx_RegEx_TB.Name = "__SellerRegEx_RegEx_TB";
            this.__SellerRegEx_RegEx_TB.Size = new System.Drawing.Size(572, 20);
            this.__SellerRegEx_RegEx_TB.TabIndex = 15;
            // 
            // __SellerRegEx_Notes_TB
            // 
            this.__SellerRegEx_Notes_TB.Location = new System.Drawing.Point(98, 414);
            this.__SellerRegEx_Notes_TB.Name = "__SellerRegEx_Notes_TB";
            this.__SellerRegEx_Notes_TB.Size = new System.Drawing.Size(572, 20);
            this.__SellerRegEx_Notes_TB.TabIndex = 14;
            // 
            // __SellerRegEx_PrePendText_TB
            // 
            this.__SellerRegEx_PrePendText_TB.Location = new System.Drawing.Point(98, 252);
            this.__SellerRegEx_PrePendText_TB.Name = "__SellerRegEx_PrePendText_TB";
            this.__SellerRegEx_PrePendText_TB.Size = new System.Drawing.Size(572, 20);
            this.__SellerRegEx_PrePendText_TB.TabIndex = 13;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(21, 309);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(71, 13);
            this.label70.TabIndex = 12;
            this.label70.Text = "Append Text:";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(17, 255);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(75, 13);
            this.label69.TabIndex = 11;
            this.label69.Text = "PrePend Text:";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(50, 283);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(42, 13);
            this.label68.TabIndex = 10;
            this.label68.Text = "RegEx:";
            // 
            // __SellerRegEx_RegExType_DD
            // 
            this.__SellerRegEx_RegExType_DD.FormattingEnabled = true;
            this.__SellerRegEx_RegExType_DD.Location = new System.Drawing.Point(98, 137);
            this.__SellerRegEx_RegExType_DD.Name = "__SellerRegEx_RegExType_DD";
            this.__SellerRegEx_RegExType_DD.Size = new System.Drawing.Size(285, 21);
            this.__SellerRegEx_RegExType_DD.TabIndex = 9;
            // 
            // __SellerRegExName_TB
            // 
            this.__SellerRegExName_TB.Location = new System.Drawing.Point(98, 111);
            this.__SellerRegExName_TB.Name = "__SellerRegExName_TB";
            this.__SellerRegExName_TB.Size = new System.Drawing.Size(572, 20);
            this.__SellerRegExName_TB.TabIndex = 8;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(54, 112);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(38, 13);
            this.label67.TabIndex = 7;
            this.label67.Text = "Name:";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(58, 140);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(34, 13);
            this.label66.TabIndex = 6;
            this.label66.Text = "Type:";
            // 
            // __SellerRegExID_Label
            // 
            this.__SellerRegExID_Label.AutoSize = true;
            this.__SellerRegExID_Label.Location = new System.Drawing.Point(169, 77);
            this.__SellerRegExID_Label.Name = "__SellerRegExID_Label";
            this.__SellerRegExID_Label.Size = new System.Drawing.Size(13, 13);
            this.__SellerRegExID_Label.TabIndex = 5;
            this.__SellerRegExID_Label.Text = "[]";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(122, 77);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(21, 13);
            this.label65.TabIndex = 4;
            this.label65.Text = "ID:";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(4, 463);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(72, 13);
            this.label64.TabIndex = 3;
            this.label64.Text = "Parse Results";
            // 
            // __SellerRegExParse_Results
            // 
            this.__SellerRegExParse_Results.Location = new System.Drawing.Point(3, 482);
            this.__SellerRegExParse_Results.Multiline = true;
            this.__SellerRegExParse_Results.Name = "__SellerRegExParse_Results";
            this.__SellerRegExParse_Results.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.__SellerRegExParse_Results.Size = new System.Drawing.Size(682, 254);
            this.__SellerRegExParse_Results.TabIndex = 2;
            this.__SellerRegExParse_Results.WordWrap = false;
            // 
            // __ParseRegExs
            // 
            this.__ParseRegExs.Location = new System.Drawing.Point(20, 18);
            this.__ParseRegExs.Name = "__ParseRegExs";
            this.__ParseRegExs.Size = new System.Drawing.Size(75, 23);
            this.__ParseRegExs.TabIndex = 1;
            this.__ParseRegExs.Text = "Parse";
            this.__ParseRegExs.UseVisualStyleBackColor = true;
            this.__ParseRegExs.Click += new System.EventHandler(this.__ParseRegExs_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.btnRemoveDefinition);
            this.tabPage2.Controls.Add(this._logicDefinition);
            this.tabPage2.Controls.Add(this.lblcc4);
            this.tabPage2.Controls.Add(this.lblLogicDefinitionControlCount);
            this.tabPage2.Controls.Add(this.btnAddLogicDefinition);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(688, 742);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Logic Definitions";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(200, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 23);
            this.label3.TabIndex = 6;
            this.label3.Text = "Sequence ID:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnRemoveDefinition
            // 
            this.btnRemoveDefinition.Location = new System.Drawing.Point(328, 16);
            this.btnRemoveDefinition.Name = "btnRemoveDefinition";
            this.btnRemoveDefinition.Size = new System.Drawing.Size(120, 23);
            this.btnRemoveDefinition.TabIndex = 5;
            this.btnRemoveDefinition.Text = "Remove Definition";
            this.btnRemoveDefinition.Click += new System.EventHandler(this.btnRemoveDefinition_Click);
            // 
            // _logicDefinition
            // 
            this._logicDefinition.Location = new System.Drawing.Point(296, 16);
            this._logicDefinition.Name = "_logicDefinition";
            this._logicDefinition.Size = new System.Drawing.Size(24, 20);
            this._logicDefinition.TabIndex = 4;
            // 
            // lblcc4
            // 
            this.lblcc4.Location = new System.Drawing.Point(528, 16);
            this.lblcc4.Name = "lblcc4";
            this.lblcc4.Size = new System.Drawing.Size(112, 23);
            this.lblcc4.TabIndex = 3;
            this.lblcc4.Text = "Logic Control Count:";
            this.lblcc4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLogicDefinitionControlCount
            // 
            this.lblLogicDefinitionControlCount.Location = new System.Drawing.Point(648, 16);
            this.lblLogicDefinitionControlCount.Name = "lblLogicDefinitionControlCount";
            this.lblLogicDefinitionControlCount.Size = new System.Drawing.Size(24, 23);
            this.lblLogicDefinitionControlCount.TabIndex = 2;
            this.lblLogicDefinitionControlCount.Text = "0";
            this.lblLogicDefinitionControlCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAddLogicDefinition
            // 
            this.btnAddLogicDefinition.Location = new System.Drawing.Point(32, 16);
            this.btnAddLogicDefinition.Name = "btnAddLogicDefinition";
            this.btnAddLogicDefinition.Size = new System.Drawing.Size(136, 23);
            this.btnAddLogicDefinition.TabIndex = 1;
            this.btnAddLogicDefinition.Text = "Add Logic Definition";
            this.btnAddLogicDefinition.Click += new System.EventHandler(this.btnAddLogicDefinition_Click);
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Location = new System.Drawing.Point(8, 80);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(672, 576);
            this.panel2.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Controls.Add(this.textBox2);
            this.tabPage3.Controls.Add(this.textBox1);
            this.tabPage3.Controls.Add(this.label33);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(688, 742);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Retailer Data Rules";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 40);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 23);
            this.label7.TabIndex = 3;
            this.label7.Text = "Maximum Length:";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(144, 40);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(104, 20);
            this.textBox2.TabIndex = 2;
            this.textBox2.Text = "0";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(144, 16);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(104, 20);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "0";
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(16, 16);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(120, 23);
            this.label33.TabIndex = 1;
            this.label33.Text = "Minimum Length:";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.btnRenderHTML);
            this.tabPage7.Controls.Add(this.wbHtmlContent);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(688, 742);
            this.tabPage7.TabIndex = 4;
            this.tabPage7.Text = "HTML";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // btnRenderHTML
            // 
            this.btnRenderHTML.Location = new System.Drawing.Point(589, 6);
            this.btnRenderHTML.Name = "btnRenderHTML";
            this.btnRenderHTML.Size = new System.Drawing.Size(93, 23);
            this.btnRenderHTML.TabIndex = 2;
            this.btnRenderHTML.Text = "Render HTML";
            this.btnRenderHTML.Click += new System.EventHandler(this.btnRenderHTML_Click);
            // 
            // wbHtmlContent
            // 
            this.wbHtmlContent.AllowNavigation = false;
            this.wbHtmlContent.Location = new System.Drawing.Point(3, 35);
            this.wbHtmlContent.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbHtmlContent.Name = "wbHtmlContent";
            this.wbHtmlContent.ScriptErrorsSuppressed = true;
            this.wbHtmlContent.Size = new System.Drawing.Size(682, 679);
            this.wbHtmlContent.TabIndex = 0;
            this.wbHtmlContent.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.lblValidURLs);
            this.tabPage9.Controls.Add(this.btnSellerTestReRun);
            this.tabPage9.Controls.Add(this.lblSellerTestMfgVendorPID);
            this.tabPage9.Controls.Add(this.label53);
            this.tabPage9.Controls.Add(this.lblSellerTestMfgPartNo);
            this.tabPage9.Controls.Add(this.label55);
            this.tabPage9.Controls.Add(this.lblSellerTestMfgName);
            this.tabPage9.Controls.Add(this.label58);
            this.tabPage9.Controls.Add(this.tbSellerTestURLCount);
            this.tabPage9.Controls.Add(this.label50);
            this.tabPage9.Controls.Add(this.lblSellerTestProcess);
            this.tabPage9.Controls.Add(this.dgSellerTestResults);
            this.tabPage9.Controls.Add(this.lblSellerTestShort);
            this.tabPage9.Controls.Add(this.label51);
            this.tabPage9.Controls.Add(this.lblSellerTestStock);
            this.tabPage9.Controls.Add(this.label49);
            this.tabPage9.Controls.Add(this.lblSellerTestPrice);
            this.tabPage9.Controls.Add(this.label40);
            this.tabPage9.Controls.Add(this.btnSellerTestRun);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(688, 742);
            this.tabPage9.TabIndex = 5;
            this.tabPage9.Text = "Seller Test";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // lblValidURLs
            // 
            this.lblValidURLs.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblValidURLs.Location = new System.Drawing.Point(407, 34);
            this.lblValidURLs.Name = "lblValidURLs";
            this.lblValidURLs.Size = new System.Drawing.Size(267, 21);
            this.lblValidURLs.TabIndex = 27;
            this.lblValidURLs.Text = "Bad webcontent found, valid URL count is now ";
            this.lblValidURLs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblValidURLs.Visible = false;
            // 
            // btnSellerTestReRun
            // 
            this.btnSellerTestReRun.Location = new System.Drawing.Point(489, 81);
            this.btnSellerTestReRun.Name = "btnSellerTestReRun";
            this.btnSellerTestReRun.Size = new System.Drawing.Size(75, 23);
            this.btnSellerTestReRun.TabIndex = 26;
            this.btnSellerTestReRun.Text = "Re-Run";
            this.btnSellerTestReRun.Visible = false;
            this.btnSellerTestReRun.Click += new System.EventHandler(this.btnSellerTestReRun_Click);
            // 
            // lblSellerTestMfgVendorPID
            // 
            this.lblSellerTestMfgVendorPID.Location = new System.Drawing.Point(356, 78);
            this.lblSellerTestMfgVendorPID.Name = "lblSellerTestMfgVendorPID";
            this.lblSellerTestMfgVendorPID.Size = new System.Drawing.Size(63, 23);
            this.lblSellerTestMfgVendorPID.TabIndex = 25;
            this.lblSellerTestMfgVendorPID.Text = "0";
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(216, 78);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(134, 23);
            this.label53.TabIndex = 24;
            this.label53.Text = "Pass Rate (Vendor PID):";
            // 
            // lblSellerTestMfgPartNo
            // 
            this.lblSellerTestMfgPartNo.Location = new System.Drawing.Point(356, 51);
            this.lblSellerTestMfgPartNo.Name = "lblSellerTestMfgPartNo";
            this.lblSellerTestMfgPartNo.Size = new System.Drawing.Size(63, 23);
            this.lblSellerTestMfgPartNo.TabIndex = 23;
            this.lblSellerTestMfgPartNo.Text = "0";
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(216, 51);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(134, 23);
            this.label55.TabIndex = 22;
            this.label55.Text = "Pass Rate (Mfg Part #):";
            // 
            // lblSellerTestMfgName
            // 
            this.lblSellerTestMfgName.Location = new System.Drawing.Point(356, 23);
            this.lblSellerTestMfgName.Name = "lblSellerTestMfgName";
            this.lblSellerTestMfgName.Size = new System.Drawing.Size(63, 23);
            this.lblSellerTestMfgName.TabIndex = 21;
            this.lblSellerTestMfgName.Text = "0";
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(216, 23);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(134, 23);
            this.label58.TabIndex = 20;
            this.label58.Text = "Pass Rate (Mfg Name):";
            // 
            // tbSellerTestURLCount
            // 
            this.tbSellerTestURLCount.Location = new System.Drawing.Point(641, 14);
            this.tbSellerTestURLCount.MaxLength = 3;
            this.tbSellerTestURLCount.Name = "tbSellerTestURLCount";
            this.tbSellerTestURLCount.Size = new System.Drawing.Size(33, 20);
            this.tbSellerTestURLCount.TabIndex = 19;
            this.tbSellerTestURLCount.Text = "50";
            this.tbSellerTestURLCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(524, 11);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(111, 23);
            this.label50.TabIndex = 18;
            this.label50.Text = "# of URLs (Max 500):";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSellerTestProcess
            // 
            this.lblSellerTestProcess.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblSellerTestProcess.Location = new System.Drawing.Point(580, 51);
            this.lblSellerTestProcess.Name = "lblSellerTestProcess";
            this.lblSellerTestProcess.Size = new System.Drawing.Size(94, 23);
            this.lblSellerTestProcess.TabIndex = 17;
            this.lblSellerTestProcess.Text = "Processing...";
            this.lblSellerTestProcess.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSellerTestProcess.Visible = false;
            // 
            // dgSellerTestResults
            // 
            this.dgSellerTestResults.AllowUserToAddRows = false;
            this.dgSellerTestResults.AllowUserToDeleteRows = false;
            this.dgSellerTestResults.BackgroundColor = System.Drawing.SystemColors.ScrollBar;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgSellerTestResults.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgSellerTestResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSellerTestResults.Location = new System.Drawing.Point(12, 114);
            this.dgSellerTestResults.Name = "dgSellerTestResults";
            this.dgSellerTestResults.ReadOnly = true;
            this.dgSellerTestResults.Size = new System.Drawing.Size(662, 597);
            this.dgSellerTestResults.TabIndex = 16;
            this.dgSellerTestResults.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSellerTestResults_CellContentClick);
            // 
            // lblSellerTestShort
            // 
            this.lblSellerTestShort.Location = new System.Drawing.Point(147, 78);
            this.lblSellerTestShort.Name = "lblSellerTestShort";
            this.lblSellerTestShort.Size = new System.Drawing.Size(63, 23);
            this.lblSellerTestShort.TabIndex = 15;
            this.lblSellerTestShort.Text = "0";
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(26, 78);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(103, 23);
            this.label51.TabIndex = 14;
            this.label51.Text = "Pass Rate (Short):";
            // 
            // lblSellerTestStock
            // 
            this.lblSellerTestStock.Location = new System.Drawing.Point(147, 51);
            this.lblSellerTestStock.Name = "lblSellerTestStock";
            this.lblSellerTestStock.Size = new System.Drawing.Size(63, 23);
            this.lblSellerTestStock.TabIndex = 13;
            this.lblSellerTestStock.Text = "0";
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(26, 51);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(103, 23);
            this.label49.TabIndex = 12;
            this.label49.Text = "Pass Rate (Stock):";
            // 
            // lblSellerTestPrice
            // 
            this.lblSellerTestPrice.Location = new System.Drawing.Point(147, 23);
            this.lblSellerTestPrice.Name = "lblSellerTestPrice";
            this.lblSellerTestPrice.Size = new System.Drawing.Size(63, 23);
            this.lblSellerTestPrice.TabIndex = 10;
            this.lblSellerTestPrice.Text = "0";
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(26, 23);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(103, 23);
            this.label40.TabIndex = 9;
            this.label40.Text = "Pass Rate (Price):";
            // 
            // btnSellerTestRun
            // 
            this.btnSellerTestRun.Location = new System.Drawing.Point(580, 77);
            this.btnSellerTestRun.Name = "btnSellerTestRun";
            this.btnSellerTestRun.Size = new System.Drawing.Size(94, 31);
            this.btnSellerTestRun.TabIndex = 8;
            this.btnSellerTestRun.Text = "Run Test";
            this.btnSellerTestRun.Click += new System.EventHandler(this.btnSellerTestRun_Click);
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this._WordWrap3CB);
            this.tabPage10.Controls.Add(this._OccurencesFound3);
            this.tabPage10.Controls.Add(this.label41);
            this.tabPage10.Controls.Add(this.button5);
            this.tabPage10.Controls.Add(this._FindText3);
            this.tabPage10.Controls.Add(this._Content3);
            this.tabPage10.Controls.Add(this._WebBrowser3);
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(688, 742);
            this.tabPage10.TabIndex = 6;
            this.tabPage10.Text = "Content3";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // _WordWrap3CB
            // 
            this._WordWrap3CB.Location = new System.Drawing.Point(587, 7);
            this._WordWrap3CB.Name = "_WordWrap3CB";
            this._WordWrap3CB.Size = new System.Drawing.Size(80, 24);
            this._WordWrap3CB.TabIndex = 18;
            this._WordWrap3CB.Text = "WordWrap";
            this._WordWrap3CB.CheckedChanged += new System.EventHandler(this._WordWrap3CB_CheckedChanged);
            // 
            // _OccurencesFound3
            // 
            this._OccurencesFound3.Location = new System.Drawing.Point(553, 9);
            this._OccurencesFound3.Name = "_OccurencesFound3";
            this._OccurencesFound3.Size = new System.Drawing.Size(33, 23);
            this._OccurencesFound3.TabIndex = 17;
            this._OccurencesFound3.Text = "0";
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(433, 9);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(103, 23);
            this.label41.TabIndex = 16;
            this.label41.Text = "Occurences Found:";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(353, 9);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 23);
            this.button5.TabIndex = 15;
            this.button5.Text = "Find";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // _FindText3
            // 
            this._FindText3.Location = new System.Drawing.Point(9, 9);
            this._FindText3.Name = "_FindText3";
            this._FindText3.Size = new System.Drawing.Size(336, 20);
            this._FindText3.TabIndex = 14;
            // 
            // _Content3
            // 
            this._Content3.Location = new System.Drawing.Point(9, 38);
            this._Content3.Name = "_Content3";
            this._Content3.Size = new System.Drawing.Size(670, 317);
            this._Content3.TabIndex = 13;
            this._Content3.Text = "";
            // 
            // _WebBrowser3
            // 
            this._WebBrowser3.Location = new System.Drawing.Point(9, 384);
            this._WebBrowser3.MinimumSize = new System.Drawing.Size(20, 20);
            this._WebBrowser3.Name = "_WebBrowser3";
            this._WebBrowser3.Size = new System.Drawing.Size(670, 352);
            this._WebBrowser3.TabIndex = 12;
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this._WordWrap4CB);
            this.tabPage11.Controls.Add(this._OccurencesFound4);
            this.tabPage11.Controls.Add(this.label43);
            this.tabPage11.Controls.Add(this.button6);
            this.tabPage11.Controls.Add(this._FindText4);
            this.tabPage11.Controls.Add(this._Content4);
            this.tabPage11.Controls.Add(this._WebBrowser4);
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Size = new System.Drawing.Size(688, 742);
            this.tabPage11.TabIndex = 7;
            this.tabPage11.Text = "Content4";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // _WordWrap4CB
            // 
            this._WordWrap4CB.Location = new System.Drawing.Point(587, 7);
            this._WordWrap4CB.Name = "_WordWrap4CB";
            this._WordWrap4CB.Size = new System.Drawing.Size(80, 24);
            this._WordWrap4CB.TabIndex = 18;
            this._WordWrap4CB.Text = "WordWrap";
            this._WordWrap4CB.CheckedChanged += new System.EventHandler(this._WordWrap4CB_CheckedChanged);
            // 
            // _OccurencesFound4
            // 
            this._OccurencesFound4.Location = new System.Drawing.Point(553, 9);
            this._OccurencesFound4.Name = "_OccurencesFound4";
            this._OccurencesFound4.Size = new System.Drawing.Size(33, 23);
            this._OccurencesFound4.TabIndex = 17;
            this._OccurencesFound4.Text = "0";
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(433, 9);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(103, 23);
            this.label43.TabIndex = 16;
            this.label43.Text = "Occurences Found:";
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(353, 9);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(75, 23);
            this.button6.TabIndex = 15;
            this.button6.Text = "Find";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // _FindText4
            // 
            this._FindText4.Location = new System.Drawing.Point(9, 9);
            this._FindText4.Name = "_FindText4";
            this._FindText4.Size = new System.Drawing.Size(336, 20);
            this._FindText4.TabIndex = 14;
            // 
            // _Content4
            // 
            this._Content4.Location = new System.Drawing.Point(9, 38);
            this._Content4.Name = "_Content4";
            this._Content4.Size = new System.Drawing.Size(670, 317);
            this._Content4.TabIndex = 13;
            this._Content4.Text = "";
            // 
            // _WebBrowser4
            // 
            this._WebBrowser4.Location = new System.Drawing.Point(9, 384);
            this._WebBrowser4.MinimumSize = new System.Drawing.Size(20, 20);
            this._WebBrowser4.Name = "_WebBrowser4";
            this._WebBrowser4.Size = new System.Drawing.Size(670, 352);
            this._WebBrowser4.TabIndex = 12;
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this._WordWrap5CB);
            this.tabPage12.Controls.Add(this._OccurencesFound5);
            this.tabPage12.Controls.Add(this.label45);
            this.tabPage12.Controls.Add(this.button7);
            this.tabPage12.Controls.Add(this._FindText5);
            this.tabPage12.Controls.Add(this._Content5);
            this.tabPage12.Controls.Add(this._WebBrowser5);
            this.tabPage12.Location = new System.Drawing.Point(4, 22);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Size = new System.Drawing.Size(688, 742);
            this.tabPage12.TabIndex = 8;
            this.tabPage12.Text = "Content5";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // _WordWrap5CB
            // 
            this._WordWrap5CB.Location = new System.Drawing.Point(587, 7);
            this._WordWrap5CB.Name = "_WordWrap5CB";
            this._WordWrap5CB.Size = new System.Drawing.Size(80, 24);
            this._WordWrap5CB.TabIndex = 18;
            this._WordWrap5CB.Text = "WordWrap";
            this._WordWrap5CB.CheckedChanged += new System.EventHandler(this._WordWrap5CB_CheckedChanged);
            // 
            // _OccurencesFound5
            // 
            this._OccurencesFound5.Location = new System.Drawing.Point(553, 9);
            this._OccurencesFound5.Name = "_OccurencesFound5";
            this._OccurencesFound5.Size = new System.Drawing.Size(33, 23);
            this._OccurencesFound5.TabIndex = 17;
            this._OccurencesFound5.Text = "0";
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(433, 9);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(103, 23);
            this.label45.TabIndex = 16;
            this.label45.Text = "Occurences Found:";
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(353, 9);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(75, 23);
            this.button7.TabIndex = 15;
            this.button7.Text = "Find";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // _FindText5
            // 
            this._FindText5.Location = new System.Drawing.Point(9, 9);
            this._FindText5.Name = "_FindText5";
            this._FindText5.Size = new System.Drawing.Size(336, 20);
            this._FindText5.TabIndex = 14;
            // 
            // _Content5
            // 
            this._Content5.Location = new System.Drawing.Point(9, 38);
            this._Content5.Name = "_Content5";
            this._Content5.Size = new System.Drawing.Size(670, 317);
            this._Content5.TabIndex = 13;
            this._Content5.Text = "";
            // 
            // _WebBrowser5
            // 
            this._WebBrowser5.Location = new System.Drawing.Point(9, 384);
            this._WebBrowser5.MinimumSize = new System.Drawing.Size(20, 20);
            this._WebBrowser5.Name = "_WebBrowser5";
            this._WebBrowser5.Size = new System.Drawing.Size(670, 352);
            this._WebBrowser5.TabIndex = 12;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(1552, 75);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(103, 16);
            this.label25.TabIndex = 4;
            this.label25.Text = "Occurences Found:";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(1231, 101);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(59, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Find All";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // _findText
            // 
            this._findText.Location = new System.Drawing.Point(1231, 75);
            this._findText.Name = "_findText";
            this._findText.Size = new System.Drawing.Size(296, 20);
            this._findText.TabIndex = 1;
            // 
            // _webContent2
            // 
            this._webContent2.AcceptsTab = true;
            this._webContent2.AutoWordSelection = true;
            this._webContent2.CausesValidation = false;
            this._webContent2.DetectUrls = false;
            this._webContent2.Font = new System.Drawing.Font("Arial", 9F);
            this._webContent2.HideSelection = false;
            this._webContent2.Location = new System.Drawing.Point(1164, 140);
            this._webContent2.Name = "_webContent2";
            this._webContent2.ReadOnly = true;
            this._webContent2.ShowSelectionMargin = true;
            this._webContent2.Size = new System.Drawing.Size(609, 608);
            this._webContent2.TabIndex = 3;
            this._webContent2.Text = "";
            this._webContent2.WordWrap = false;
            // 
            // btnSaveAsTestContent
            // 
            this.btnSaveAsTestContent.Location = new System.Drawing.Point(488, 88);
            this.btnSaveAsTestContent.Name = "btnSaveAsTestContent";
            this.btnSaveAsTestContent.Size = new System.Drawing.Size(103, 23);
            this.btnSaveAsTestContent.TabIndex = 31;
            this.btnSaveAsTestContent.Text = "Save";
            this.btnSaveAsTestContent.UseVisualStyleBackColor = true;
            this.btnSaveAsTestContent.Click += new System.EventHandler(this.btnSaveAsTestContent_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtTestContentNote);
            this.groupBox1.Controls.Add(this.btnSaveAsTestContent);
            this.groupBox1.Location = new System.Drawing.Point(1176, 798);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(597, 117);
            this.groupBox1.TabIndex = 32;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Test Content";
            // 
            // txtTestContentNote
            // 
            this.txtTestContentNote.Location = new System.Drawing.Point(14, 19);
            this.txtTestContentNote.Multiline = true;
            this.txtTestContentNote.Name = "txtTestContentNote";
            this.txtTestContentNote.Size = new System.Drawing.Size(577, 63);
            this.txtTestContentNote.TabIndex = 32;
            // 
            // ParseDefinitions
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1789, 927);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.__VersionLabel);
            this.Controls.Add(this.label63);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.__ContentStoreIDText);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.btnNote);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._Notes);
            this.Controls.Add(this._NewNote);
            this.Controls.Add(this.editModeCB);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this._wordWrap);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this._OccurencesFound);
            this.Controls.Add(this._TabControl1);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.button1);
            this.Controls.Add(this._findText);
            this.Controls.Add(this._webContent2);
            this.KeyPreview = true;
            this.Name = "ParseDefinitions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ParseDefinitions";
            this.Load += new System.EventHandler(this.ParseDefinitions_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.hotKeys_KeyDown);
            this.tabControl2.ResumeLayout(false);
            this.tabPageStandard.ResumeLayout(false);
            this.tabPageStandard.PerformLayout();
            this.tabPageBrandMonitor.ResumeLayout(false);
            this.tabPageOffers.ResumeLayout(false);
            this.tabPageOffers.PerformLayout();
            this.tabPageDefinitions.ResumeLayout(false);
            this.tabRegExs.ResumeLayout(false);
            this._TabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this._SellerRegExsTab.ResumeLayout(false);
            this._SellerRegExsTab.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSellerTestResults)).EndInit();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            this.tabPage12.ResumeLayout(false);
            this.tabPage12.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Windows Form Designer generated code
        private System.Windows.Forms.Label __VersionLabel;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Button button4;
        /// <summary>
        /// Typing here raises __ContentStoreIDText_TextChanged on every keystroke. The Load Content
        /// button beside it is button3.
        /// </summary>
        private System.Windows.Forms.TextBox __ContentStoreIDText;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button btnNote;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RichTextBox _Notes;
        private System.Windows.Forms.RichTextBox _NewNote;
        /// <summary>
        /// Toggling this box runs checkBox1_CheckedChanged. The handler keeps its designer name
        /// even though the control is editModeCB, so search for that name when tracing edit mode.
        /// </summary>
        private System.Windows.Forms.CheckBox editModeCB;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPageStandard;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// DrawMode is OwnerDrawFixed, so the list shows nothing unless
        /// _parseDefinitionList_DrawItem draws each row.
        /// </summary>
        private System.Windows.Forms.ListBox _parseDefinitionList;
        private System.Windows.Forms.ListBox _shortDescription2;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.ListBox _vatPrice;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.ListBox _productNotFound;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.ListBox _newWithContractExtensionPrice;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.ListBox _newWithNewContractPrice;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.ListBox _basketPrice;
        private System.Windows.Forms.ListBox _GameESRBRating;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ListBox _GameDeveloper;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ListBox _GameFormatName;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ListBox _misc;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ListBox _instantRebate;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ListBox _ProductImageURL;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ListBox _CategoryHTML;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ListBox _RetailerProductID;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ListBox _ShippingCost;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ListBox _upc;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ListBox _stock;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ListBox _quantityInStock;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ListBox _manufacturerPartNumber;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ListBox _manufacturer;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ListBox _mailInRebate;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ListBox _RetailerPartNumber;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ListBox _SalesRank;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ListBox _listPrice;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ListBox _price;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ListBox _longDescription;
        private System.Windows.Forms.ListBox _shortDescription;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage tabPageBrandMonitor;
        private System.Windows.Forms.ListBox listBoxAPlusContentBM;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.ListBox listBoxProductRankBM;
        private System.Windows.Forms.ListBox listBoxReviewCountBM;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.ListBox listBoxPriceBM;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.ListBox listBoxFlavorBM;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.ListBox listBoxColorBM;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.ListBox listBoxUPCBM;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.ListBox listBoxVideoUrlBM;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.ListBox listBoxBrandLogoUrlBM;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.ListBox listBoxProductImageUrlBM;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.ListBox listBoxModelBM;
        private System.Windows.Forms.ListBox listBoxSKUBM;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.ListBox listBoxLongDescriptionBM;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.ListBox listBoxShortDescriptionBM;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.ListBox listBoxProductTitleBM;
        private System.Windows.Forms.TabPage tabPageOffers;
        private System.Windows.Forms.TextBox _OfferLandingPage;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label _isProductSpecific;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox _OfferRestrictions;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox _OfferTags;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox _OfferDetails;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox _OfferTitle;
        private System.Windows.Forms.Label _OfferEndDate;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label _OfferStartDate;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ListBox _Offers;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TabPage tabPageDefinitions;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button _CreateDefaultParseDefinitions;
        private System.Windows.Forms.Button _Import;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnParseAll;
        private System.Windows.Forms.Button _DeleteCurrentParseDefinition;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnSaveAs;
        private System.Windows.Forms.TabPage tabRegExs;
        private System.Windows.Forms.ListBox _RegExsList;
        private System.Windows.Forms.CheckBox _wordWrap;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label _OccurencesFound;
        /// <summary>
        /// This control holds the work tabs in this order: Parse Definitions, RegExs, Logic
        /// Definitions, Retailer Data Rules, HTML, Seller Test, Content3, Content4 and Content5. A
        /// double click anywhere on the strip goes to tabControl1_MouseDoubleClick.
        /// </summary>
        private System.Windows.Forms.TabControl _TabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label __ParseTimeMS2;
        private System.Windows.Forms.Label _ParseDefinitionStatus;
        private System.Windows.Forms.Button btnParseCurrent;
        private System.Windows.Forms.Button btnDeleteParseDefinition;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// The number of the sequence that Remove Sequence acts on is typed here as free text.
        /// Nothing on the form limits it to digits.
        /// </summary>
        private System.Windows.Forms.TextBox _ParseDefinitionIndexToDelete;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblControlCount;
        private System.Windows.Forms.Button btnAddDefinition;
        /// <summary>
        /// The panel has AutoScroll set so that the added sequence rows can grow past its 634 pixel
        /// height.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabPage _SellerRegExsTab;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Button __SellerRegEx_DeleteBTN;
        private System.Windows.Forms.Button __SellerRegEx_SaveBTN;
        private System.Windows.Forms.Label __SellerRegEx_DateModified_Label;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label __SellerRegEx_DateEntered_Label;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label __SellerRegEx_ModifiedBy_Label;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label __SellerRegEx_EnteredBy_Label;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.CheckBox __SellerRegEx_URLEncodePpostProcess_CB;
        private System.Windows.Forms.CheckBox __SellerRegEx_URLEncodePreProcess_CB;
        private System.Windows.Forms.CheckBox __SellerRegEx_HTMLDecodeURL_CB;
        private System.Windows.Forms.CheckBox __SellerRegEx_URLDecodePostProcess_CB;
        private System.Windows.Forms.CheckBox __SellerRegEx_URLDecodePreProcess_CB;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.TextBox __SellerRegEx_EndBoundaryRegEx_TB;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.TextBox __SellerRegEx_BeginBoundaryRegEx_TB;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.TextBox __SellerRegEx_AppendText_TB;
        private System.Windows.Forms.TextBox __SellerRegEx_RegEx_TB;
        private System.Windows.Forms.TextBox __SellerRegEx_Notes_TB;
        private System.Windows.Forms.TextBox __SellerRegEx_PrePendText_TB;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label68;
        /// <summary>
        /// The designer puts no items in this drop-down, so its list of types must be filled at run
        /// time.
        /// </summary>
        private System.Windows.Forms.ComboBox __SellerRegEx_RegExType_DD;
        private System.Windows.Forms.TextBox __SellerRegExName_TB;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label __SellerRegExID_Label;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox __SellerRegExParse_Results;
        private System.Windows.Forms.Button __ParseRegExs;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnRemoveDefinition;
        private System.Windows.Forms.TextBox _logicDefinition;
        private System.Windows.Forms.Label lblcc4;
        private System.Windows.Forms.Label lblLogicDefinitionControlCount;
        private System.Windows.Forms.Button btnAddLogicDefinition;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Button btnRenderHTML;
        /// <summary>
        /// AllowNavigation is false and script errors are suppressed, so rendered page content
        /// cannot move this browser to another page or raise script error dialogs.
        /// </summary>
        private System.Windows.Forms.WebBrowser wbHtmlContent;
        private System.Windows.Forms.TabPage tabPage9;
        /// <summary>
        /// This label stays hidden until it is needed. Its text ends with a trailing space so that
        /// the valid URL count can be appended after it.
        /// </summary>
        private System.Windows.Forms.Label lblValidURLs;
        private System.Windows.Forms.Button btnSellerTestReRun;
        private System.Windows.Forms.Label lblSellerTestMfgVendorPID;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label lblSellerTestMfgPartNo;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label lblSellerTestMfgName;
        private System.Windows.Forms.Label label58;
        /// <summary>
        /// The default is 50 URLs per run.
        /// </summary>
        private System.Windows.Forms.TextBox tbSellerTestURLCount;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label lblSellerTestProcess;
        /// <summary>
        /// The grid is read-only and users cannot add or delete rows, so it is changed only from
        /// code.
        /// </summary>
        private System.Windows.Forms.DataGridView dgSellerTestResults;
        private System.Windows.Forms.Label lblSellerTestShort;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label lblSellerTestStock;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label lblSellerTestPrice;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Button btnSellerTestRun;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.CheckBox _WordWrap3CB;
        private System.Windows.Forms.Label _OccurencesFound3;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.TextBox _FindText3;
        private System.Windows.Forms.RichTextBox _Content3;
        private System.Windows.Forms.WebBrowser _WebBrowser3;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.CheckBox _WordWrap4CB;
        private System.Windows.Forms.Label _OccurencesFound4;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.TextBox _FindText4;
        private System.Windows.Forms.RichTextBox _Content4;
        private System.Windows.Forms.WebBrowser _WebBrowser4;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.CheckBox _WordWrap5CB;
        private System.Windows.Forms.Label _OccurencesFound5;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.TextBox _FindText5;
        private System.Windows.Forms.RichTextBox _Content5;
        private System.Windows.Forms.WebBrowser _WebBrowser5;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox _findText;
        /// <summary>
        /// This box is read-only, does not word wrap and has HideSelection off, so text matched by
        /// Find All or Find Next stays highlighted after focus moves elsewhere.
        /// </summary>
        private System.Windows.Forms.RichTextBox _webContent2;
        private ToolTip toolTip1;
        private Button btnSaveAsTestContent;
        private GroupBox groupBox1;
        private TextBox txtTestContentNote;
        #endregion
    }
}
