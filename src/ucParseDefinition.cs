/*
 * Presents one ParseDefinitionRecord as a panel of labelled editors and reads the edited values
 * back. Every public property reads or writes its control directly, so the controls hold the only
 * copy of the values and a getter returns whatever the user has typed. SetParseDefinitionRecord
 * pushes a record in through those properties. Enum fields travel as their names through drop-down
 * lists, and numeric fields are clamped to each spinner's range by SetNumericValue. The
 * constructor fills the lists before anything selects from them, and ucParseDefinition_Layout
 * places the panel in its parent by SequenceID.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PriceLister.PLCommonLib.Types;

namespace PLManager
{
    /// <summary>
    /// One rule row of a parse definition: every field of a ParseDefinitionRecord in an editable
    /// control, plus the data the last parse found for it.
    /// </summary>
    public class ucParseDefinition : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Caption labels; of these, only lblSequenceID, lblParseDefinitionItemID and
        /// lblPendingApproval change at run time.
        /// </summary>
        private System.Windows.Forms.Label lblSequenceIDCaption;
        private System.Windows.Forms.Label lblSequenceID;
        private System.Windows.Forms.Label lblParseDefinitionItemIDCaption;
        private System.Windows.Forms.Label lblParseDefinitionItemID;
        private System.Windows.Forms.Label lblPendingApproval;
        private System.Windows.Forms.Label lblParseDefinitionField;
        private System.Windows.Forms.Label lblFieldEnrollment;
        private System.Windows.Forms.Label lblBeginText;
        private System.Windows.Forms.Label lblEndText;
        private System.Windows.Forms.Label lblRegularExpression;
        private System.Windows.Forms.Label lblOverrideText;
        private System.Windows.Forms.Label lblStartMarker;
        private System.Windows.Forms.Label lblEndMarker;
        private System.Windows.Forms.Label lblPrePendText;
        private System.Windows.Forms.Label lblAppendText;
        private System.Windows.Forms.Label lblFindText1;
        private System.Windows.Forms.Label lblReplaceText1;
        private System.Windows.Forms.Label lblFindText2;
        private System.Windows.Forms.Label lblReplaceText2;
        private System.Windows.Forms.Label lblFindText3;
        private System.Windows.Forms.Label lblReplaceText3;
        private System.Windows.Forms.Label lblFindText4;
        private System.Windows.Forms.Label lblReplaceText4;
        private System.Windows.Forms.Label lblFindText5;
        private System.Windows.Forms.Label lblReplaceText5;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.Label lblParsedData1;
        private System.Windows.Forms.Label lblParsedData2;
        private System.Windows.Forms.Label lblBeginTextPad;
        private System.Windows.Forms.Label lblEndTextPad;
        private System.Windows.Forms.Label lblProductAttributeTypeID;
        private System.Windows.Forms.Label lblMinimumLength;
        private System.Windows.Forms.Label lblMaximumLength;
        private System.Windows.Forms.Label lblContentSourceID;
        private System.Windows.Forms.Label lblMinimumValue;
        private System.Windows.Forms.Label lblMaximumValue;
        private System.Windows.Forms.Label lblContentDestinationID;
        /// <summary>
        /// These are DropDownList combos filled with enum names, so SelectedItem is either one of
        /// those strings or null.
        /// </summary>
        private System.Windows.Forms.ComboBox cboParseDefinitionField;
        private System.Windows.Forms.ComboBox cboFieldEnrollment;
        private System.Windows.Forms.TextBox txtBeginText;
        private System.Windows.Forms.TextBox txtEndText;
        private System.Windows.Forms.TextBox txtRegularExpression;
        private System.Windows.Forms.TextBox txtOverrideText;
        private System.Windows.Forms.CheckBox chkBeginLocationBoundary;
        private System.Windows.Forms.TextBox txtBeginLocationBoundaryText;
        private System.Windows.Forms.CheckBox chkEndLocationBoundary;
        private System.Windows.Forms.TextBox txtEndLocationBoundaryText;
        private System.Windows.Forms.TextBox txtStartMarker;
        private System.Windows.Forms.TextBox txtEndMarker;
        private System.Windows.Forms.TextBox txtPrePendText;
        private System.Windows.Forms.TextBox txtAppendText;
        private System.Windows.Forms.TextBox txtFindText1;
        private System.Windows.Forms.TextBox txtReplaceText1;
        private System.Windows.Forms.TextBox txtFindText2;
        private System.Windows.Forms.TextBox txtReplaceText2;
        private System.Windows.Forms.TextBox txtFindText3;
        private System.Windows.Forms.TextBox txtReplaceText3;
        private System.Windows.Forms.TextBox txtFindText4;
        private System.Windows.Forms.TextBox txtReplaceText4;
        private System.Windows.Forms.TextBox txtFindText5;
        private System.Windows.Forms.TextBox txtReplaceText5;
        private System.Windows.Forms.TextBox txtNotes;
        /// <summary>
        /// The parsed-data boxes are read-only to the user; only the ParsedData setters, directly
        /// or through SetParseDefinitionRecord, fill them.
        /// </summary>
        private System.Windows.Forms.TextBox txtParsedData1;
        private System.Windows.Forms.TextBox txtParsedData2;
        /// <summary>
        /// Ranges set in InitializeComponent: the pads run from -100000 to 100000, and attribute
        /// type and both lengths from 0 to 1000000. Content source and destination run from 0 to 5,
        /// and minimum and maximum value from -1000000000 to 1000000000 with two decimal places.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudBeginTextPad;
        private System.Windows.Forms.NumericUpDown nudEndTextPad;
        private System.Windows.Forms.NumericUpDown nudProductAttributeTypeID;
        private System.Windows.Forms.NumericUpDown nudMinimumLength;
        private System.Windows.Forms.NumericUpDown nudMaximumLength;
        /// <summary>
        /// The designer gives this spinner a starting value of 1, so a fresh row reports
        /// ContentSourceID 1 while the other numbers report 0.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudContentSourceID;
        private System.Windows.Forms.NumericUpDown nudMinimumValue;
        private System.Windows.Forms.NumericUpDown nudMaximumValue;
        private System.Windows.Forms.NumericUpDown nudContentDestinationID;
        /// <summary>
        /// Each check box backs the bool property of the same name.
        /// </summary>
        private System.Windows.Forms.CheckBox chkRetrieveURLAndAppendData;
        private System.Windows.Forms.CheckBox chkExists;
        private System.Windows.Forms.CheckBox chkNotExists;
        private System.Windows.Forms.CheckBox chkIgnoreCase;
        private System.Windows.Forms.CheckBox chkRemoveHTMLTags;
        private System.Windows.Forms.CheckBox chkRemoveWhiteSpace;
        private System.Windows.Forms.CheckBox chkRemoveNumbers;
        private System.Windows.Forms.CheckBox chkRemoveCharacters;
        private System.Windows.Forms.CheckBox chkTranslateHTMLEncoding;
        private System.Windows.Forms.CheckBox chkConvertCurrency;
        private System.Windows.Forms.CheckBox chkValidateNumericData;
        private System.Windows.Forms.CheckBox chkValidateCharacterData;
        private System.Windows.Forms.CheckBox chkValidateDate;
        private System.Windows.Forms.CheckBox chkValidateURL;
        private System.Windows.Forms.CheckBox chkValidateNOHTMLTags;
        /// <summary>
        /// Set once in the constructor and exposed read-only; SetParseDefinitionRecord does not
        /// change it.
        /// </summary>
        private int retailerID;
        /// <summary>
        /// Mirrored in lblSequenceID by the SequenceID setter, and used by ucParseDefinition_Layout
        /// to place the panel.
        /// </summary>
        private int sequenceID;
        private int parseDefinitionItemID;
        /// <summary>
        /// Only SetPendingApproval sets this, and nothing in this class clears it again.
        /// </summary>
        private bool isPendingApproval;

        #region Methods

        public ucParseDefinition(int retailerId)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // InitializeComponent has to run first, since the list loads and the property defaults
            // below all touch controls it creates.
            retailerID = retailerId;
            // The lists are filled here rather than on Load, because SetParseDefinitionRecord is
            // called before the control is shown.
            LoadParseDefinitionFieldTypes();
            LoadFieldEnrollmentTypes();

            // A new row starts with the defaults of a new ParseDefinitionRecord.
            ParseDefinitionField = ParseDefinitionFieldTypes.PRODUCT_NAME;
            FieldEnrollment = FieldEnrollmentTypes.OPTIONAL;
            // Going through the setters also writes 0 into the two ID labels.
            SequenceID = 0;
            ParseDefinitionItemID = 0;
        }

        public int RetailerID
        {
            get { return retailerID; }
        }

        public int SequenceID
        {
            get { return sequenceID; }
            // Assigning this also updates the label, so set SequenceID through the property rather
            // than the field when the shown number must match.
            set { sequenceID = value; lblSequenceID.Text = sequenceID.ToString(); }
        }

        public int ParseDefinitionItemID
        {
            get { return parseDefinitionItemID; }
            // Like SequenceID, this keeps lblParseDefinitionItemID in step with the field.
            set { parseDefinitionItemID = value; lblParseDefinitionItemID.Text = parseDefinitionItemID.ToString(); }
        }

        public bool IsPendingApproval
        {
            get { return isPendingApproval; }
        }

        public ParseDefinitionFieldTypes ParseDefinitionField
        {
            get
            {
                // With no selection this reads as PRODUCT_NAME, the same value the constructor
                // selects.
                if (cboParseDefinitionField.SelectedItem == null)
                    return ParseDefinitionFieldTypes.PRODUCT_NAME;
                // Parses the shown name back, ignoring case; the list holds Enum.GetNames of this
                // same type, so every item parses.
                return (ParseDefinitionFieldTypes)Enum.Parse(typeof(ParseDefinitionFieldTypes), cboParseDefinitionField.SelectedItem.ToString(), true);
            }
            // Selects by the enum's name, so PRODUCT_NAME becomes the item "PRODUCT_NAME". The
            // list must already be filled for the name to match.
            set { cboParseDefinitionField.SelectedItem = value.ToString(); }
        }

        public FieldEnrollmentTypes FieldEnrollment
        {
            get
            {
                // Mirrors ParseDefinitionField: with no selection this reads as OPTIONAL.
                if (cboFieldEnrollment.SelectedItem == null)
                    return FieldEnrollmentTypes.OPTIONAL;
                return (FieldEnrollmentTypes)Enum.Parse(typeof(FieldEnrollmentTypes), cboFieldEnrollment.SelectedItem.ToString(), true);
            }
            set { cboFieldEnrollment.SelectedItem = value.ToString(); }
        }

        /// <summary>
        /// The string properties read and write box text; assigning null shows an empty box and
        /// reads back as an empty string.
        /// </summary>
        public string BeginText
        {
            get { return txtBeginText.Text; }
            set { txtBeginText.Text = value; }
        }

        public string EndText
        {
            get { return txtEndText.Text; }
            set { txtEndText.Text = value; }
        }

        public string RegularExpression
        {
            get { return txtRegularExpression.Text; }
            set { txtRegularExpression.Text = value; }
        }

        public string OverrideText
        {
            get { return txtOverrideText.Text; }
            set { txtOverrideText.Text = value; }
        }

        public string BeginLocationBoundaryText
        {
            get { return txtBeginLocationBoundaryText.Text; }
            set { txtBeginLocationBoundaryText.Text = value; }
        }

        public string EndLocationBoundaryText
        {
            get { return txtEndLocationBoundaryText.Text; }
            set { txtEndLocationBoundaryText.Text = value; }
        }

        public string StartMarker
        {
            get { return txtStartMarker.Text; }
            set { txtStartMarker.Text = value; }
        }

        public string EndMarker
        {
            get { return txtEndMarker.Text; }
            set { txtEndMarker.Text = value; }
        }

        public string PrePendText
        {
            get { return txtPrePendText.Text; }
            set { txtPrePendText.Text = value; }
        }

        public string AppendText
        {
            get { return txtAppendText.Text; }
            set { txtAppendText.Text = value; }
        }

        /// <summary>
        /// Find and replace slots 1 to 5 pair the left and right boxes of the same row. This class
        /// stores them and applies none of them.
        /// </summary>
        public string FindText1
        {
            get { return txtFindText1.Text; }
            set { txtFindText1.Text = value; }
        }

        public string ReplaceText1
        {
            get { return txtReplaceText1.Text; }
            set { txtReplaceText1.Text = value; }
        }

        public string FindText2
        {
            get { return txtFindText2.Text; }
            set { txtFindText2.Text = value; }
        }

        public string ReplaceText2
        {
            get { return txtReplaceText2.Text; }
            set { txtReplaceText2.Text = value; }
        }

        public string FindText3
        {
            get { return txtFindText3.Text; }
            set { txtFindText3.Text = value; }
        }

        public string ReplaceText3
        {
            get { return txtReplaceText3.Text; }
            set { txtReplaceText3.Text = value; }
        }

        public string FindText4
        {
            get { return txtFindText4.Text; }
            set { txtFindText4.Text = value; }
        }

        public string ReplaceText4
        {
            get { return txtReplaceText4.Text; }
            set { txtReplaceText4.Text = value; }
        }

        public string FindText5
        {
            get { return txtFindText5.Text; }
            set { txtFindText5.Text = value; }
        }

        public string ReplaceText5
        {
            get { return txtReplaceText5.Text; }
            set { txtReplaceText5.Text = value; }
        }

        public string Notes
        {
            get { return txtNotes.Text; }
            set { txtNotes.Text = value; }
        }

        public string ParsedData1
        {
            get { return txtParsedData1.Text; }
            set { txtParsedData1.Text = value; }
        }

        public string ParsedData2
        {
            get { return txtParsedData2.Text; }
            set { txtParsedData2.Text = value; }
        }

        /// <summary>
        /// Reads the spinner value cast to int; with no decimal places the value is whole, so
        /// nothing is lost. Writes are clamped, so a stored 250000 shows and reads back as 100000.
        /// </summary>
        public int BeginTextPad
        {
            get { return (int)nudBeginTextPad.Value; }
            set { SetNumericValue(nudBeginTextPad, value); }
        }

        public int EndTextPad
        {
            get { return (int)nudEndTextPad.Value; }
            set { SetNumericValue(nudEndTextPad, value); }
        }

        public int ProductAttributeTypeID
        {
            get { return (int)nudProductAttributeTypeID.Value; }
            set { SetNumericValue(nudProductAttributeTypeID, value); }
        }

        public int MinimumLength
        {
            get { return (int)nudMinimumLength.Value; }
            set { SetNumericValue(nudMinimumLength, value); }
        }

        public int MaximumLength
        {
            get { return (int)nudMaximumLength.Value; }
            set { SetNumericValue(nudMaximumLength, value); }
        }

        /// <summary>
        /// The range is 0 to 5, so a stored 7 comes back as 5 and a stored -1 as 0.
        /// </summary>
        public int ContentSourceID
        {
            get { return (int)nudContentSourceID.Value; }
            set { SetNumericValue(nudContentSourceID, value); }
        }

        /// <summary>
        /// The decimal passes through without a cast; writes are clamped to plus or minus
        /// 1000000000.
        /// </summary>
        public decimal MinimumValue
        {
            get { return nudMinimumValue.Value; }
            set { SetNumericValue(nudMinimumValue, value); }
        }

        public decimal MaximumValue
        {
            get { return nudMaximumValue.Value; }
            set { SetNumericValue(nudMaximumValue, value); }
        }

        public int ContentDestinationID
        {
            get { return (int)nudContentDestinationID.Value; }
            set { SetNumericValue(nudContentDestinationID, value); }
        }

        public bool BeginLocationBoundary
        {
            get { return chkBeginLocationBoundary.Checked; }
            set { chkBeginLocationBoundary.Checked = value; }
        }

        public bool EndLocationBoundary
        {
            get { return chkEndLocationBoundary.Checked; }
            set { chkEndLocationBoundary.Checked = value; }
        }

        public bool RetrieveURLAndAppendData
        {
            get { return chkRetrieveURLAndAppendData.Checked; }
            set { chkRetrieveURLAndAppendData.Checked = value; }
        }

        public bool Exists
        {
            get { return chkExists.Checked; }
            set { chkExists.Checked = value; }
        }

        public bool NotExists
        {
            get { return chkNotExists.Checked; }
            set { chkNotExists.Checked = value; }
        }

        public bool IgnoreCase
        {
            get { return chkIgnoreCase.Checked; }
            set { chkIgnoreCase.Checked = value; }
        }

        public bool RemoveHTMLTags
        {
            get { return chkRemoveHTMLTags.Checked; }
            set { chkRemoveHTMLTags.Checked = value; }
        }

        public bool RemoveWhiteSpace
        {
            get { return chkRemoveWhiteSpace.Checked; }
            set { chkRemoveWhiteSpace.Checked = value; }
        }

        public bool RemoveNumbers
        {
            get { return chkRemoveNumbers.Checked; }
            set { chkRemoveNumbers.Checked = value; }
        }

        public bool RemoveCharacters
        {
            get { return chkRemoveCharacters.Checked; }
            set { chkRemoveCharacters.Checked = value; }
        }

        public bool TranslateHTMLEncoding
        {
            get { return chkTranslateHTMLEncoding.Checked; }
            set { chkTranslateHTMLEncoding.Checked = value; }
        }

        public bool ConvertCurrency
        {
            get { return chkConvertCurrency.Checked; }
            set { chkConvertCurrency.Checked = value; }
        }

        public bool ValidateNumericData
        {
            get { return chkValidateNumericData.Checked; }
            set { chkValidateNumericData.Checked = value; }
        }

        public bool ValidateCharacterData
        {
            get { return chkValidateCharacterData.Checked; }
            set { chkValidateCharacterData.Checked = value; }
        }

        public bool ValidateDate
        {
            get { return chkValidateDate.Checked; }
            set { chkValidateDate.Checked = value; }
        }

        public bool ValidateURL
        {
            get { return chkValidateURL.Checked; }
            set { chkValidateURL.Checked = value; }
        }

        public bool ValidateNOHTMLTags
        {
            get { return chkValidateNOHTMLTags.Checked; }
            set { chkValidateNOHTMLTags.Checked = value; }
        }

        /// <summary>
        /// Fills every control from the record. The record itself is not kept here; callers that
        /// need it later keep it in Tag.
        /// </summary>
        public void SetParseDefinitionRecord(ParseDefinitionRecord record)
        {
            // A null record throws on this first read, before any control has changed. The two IDs
            // go through their setters so the labels update.
            ParseDefinitionItemID = record.ParseDefinitionItemID;
            SequenceID = record.SequenceID;
            ParseDefinitionField = record.ParseDefinitionField;
            FieldEnrollment = record.FieldEnrollment;
            BeginText = record.BeginText;
            EndText = record.EndText;
            RegularExpression = record.RegularExpression;
            OverrideText = record.OverrideText;
            BeginLocationBoundaryText = record.BeginLocationBoundaryText;
            EndLocationBoundaryText = record.EndLocationBoundaryText;
            StartMarker = record.StartMarker;
            EndMarker = record.EndMarker;
            // The record's PrependText feeds the PrePendText property; the names differ, so a
            // rename has to follow both.
            PrePendText = record.PrependText;
            AppendText = record.AppendText;
            FindText1 = record.FindText1;
            ReplaceText1 = record.ReplaceText1;
            FindText2 = record.FindText2;
            ReplaceText2 = record.ReplaceText2;
            FindText3 = record.FindText3;
            ReplaceText3 = record.ReplaceText3;
            FindText4 = record.FindText4;
            ReplaceText4 = record.ReplaceText4;
            FindText5 = record.FindText5;
            ReplaceText5 = record.ReplaceText5;
            Notes = record.Notes;
            // Numeric fields are clamped on the way in, so when the record held an out-of-range
            // value, reading it back gives the bound instead.
            BeginTextPad = record.BeginTextPad;
            EndTextPad = record.EndTextPad;
            ProductAttributeTypeID = record.ProductAttributeTypeID;
            MinimumLength = record.MinimumLength;
            MaximumLength = record.MaximumLength;
            ContentSourceID = record.ContentSourceID;
            MinimumValue = record.MinimumValue;
            MaximumValue = record.MaximumValue;
            ContentDestinationID = record.ContentDestinationID;
            BeginLocationBoundary = record.BeginLocationBoundary;
            EndLocationBoundary = record.EndLocationBoundary;
            RetrieveURLAndAppendData = record.RetrieveURLAndAppendData;
            Exists = record.Exists;
            NotExists = record.NotExists;
            IgnoreCase = record.IgnoreCase;
            RemoveHTMLTags = record.RemoveHTMLTags;
            RemoveWhiteSpace = record.RemoveWhiteSpace;
            RemoveNumbers = record.RemoveNumbers;
            RemoveCharacters = record.RemoveCharacters;
            TranslateHTMLEncoding = record.TranslateHTMLEncoding;
            ConvertCurrency = record.ConvertCurrency;
            ValidateNumericData = record.ValidateNumericData;
            ValidateCharacterData = record.ValidateCharacterData;
            ValidateDate = record.ValidateDate;
            ValidateURL = record.ValidateURL;
            // Another name mismatch: the record's ValidateNoHTMLTags feeds ValidateNOHTMLTags.
            ValidateNOHTMLTags = record.ValidateNoHTMLTags;
            ParsedData1 = record.ParsedData1;
            // RetailerID and the pending-approval state are not taken from the record; they come
            // from the constructor and SetPendingApproval.
            ParsedData2 = record.ParsedData2;
        }

        /// <summary>
        /// Marks the row as holding a change that still waits for approval.
        /// </summary>
        public void SetPendingApproval()
        {
            // This is one-way: nothing here undoes the label or the colour, so a row once marked
            // stays marked for the life of the control.
            isPendingApproval = true;
            lblPendingApproval.Visible = true;
            this.BackColor = Color.LightSalmon;
        }

        /// <summary>
        /// This class does not hook the method to the Layout event, so callers must call it after
        /// SequenceID and the final Height are set.
        /// </summary>
        public void ucParseDefinition_Layout()
        {
            int iH = this.Height;
            // The top is (SequenceID - 1) times the panel height, which stacks rows with no gap.
            // With height 548, SequenceID 1 sits at 0 and SequenceID 3 at 1096. SequenceID 0, the
            // constructor's default, gives -548.
            int iTop = (SequenceID*iH)-iH;
            this.Location = new System.Drawing.Point(4, iTop);
        }

        /// <summary>
        /// Appends every enum name without clearing first, so a second call lists each name twice;
        /// the constructor calls it once.
        /// </summary>
        public void LoadParseDefinitionFieldTypes()
        {
            foreach (string n in Enum.GetNames(typeof(ParseDefinitionFieldTypes)))
            {
                cboParseDefinitionField.Items.Add(n);
            }
        }

        /// <summary>
        /// Does the same as LoadParseDefinitionFieldTypes, for FieldEnrollmentTypes.
        /// </summary>
        public void LoadFieldEnrollmentTypes()
        {
            foreach (string n in Enum.GetNames(typeof(FieldEnrollmentTypes)))
            {
                cboFieldEnrollment.Items.Add(n);
            }
        }

        /// <summary>
        /// A stored value outside the control's range is clamped rather than thrown on.
        /// </summary>
        private static void SetNumericValue(NumericUpDown control, decimal value)
        {
            // Assigning an out-of-range Value to a NumericUpDown throws
            // ArgumentOutOfRangeException, so the value is first pulled to the nearest bound. For
            // example, -5 into the minimum-length spinner (0 to 1000000) becomes 0.
            if (value < control.Minimum)
                value = control.Minimum;
            if (value > control.Maximum)
                value = control.Maximum;
            // Int arguments widen to decimal implicitly, so this one helper serves both the int
            // and the decimal properties.
            control.Value = value;
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // The base call disposes the child controls added in InitializeComponent.
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSequenceIDCaption = new System.Windows.Forms.Label();
            this.lblSequenceID = new System.Windows.Forms.Label();
            this.lblParseDefinitionItemIDCaption = new System.Windows.Forms.Label();
            this.lblParseDefinitionItemID = new System.Windows.Forms.Label();
            this.lblPendingApproval = new System.Windows.Forms.Label();
            this.lblParseDefinitionField = new System.Windows.Forms.Label();
            this.lblFieldEnrollment = new System.Windows.Forms.Label();
            this.lblBeginText = new System.Windows.Forms.Label();
            this.lblEndText = new System.Windows.Forms.Label();
            this.lblRegularExpression = new System.Windows.Forms.Label();
            this.lblOverrideText = new System.Windows.Forms.Label();
            this.lblStartMarker = new System.Windows.Forms.Label();
            this.lblEndMarker = new System.Windows.Forms.Label();
            this.lblPrePendText = new System.Windows.Forms.Label();
            this.lblAppendText = new System.Windows.Forms.Label();
            this.lblFindText1 = new System.Windows.Forms.Label();
            this.lblReplaceText1 = new System.Windows.Forms.Label();
            this.lblFindText2 = new System.Windows.Forms.Label();
            this.lblReplaceText2 = new System.Windows.Forms.Label();
            this.lblFindText3 = new System.Windows.Forms.Label();
            this.lblReplaceText3 = new System.Windows.Forms.Label();
            this.lblFindText4 = new System.Windows.Forms.Label();
            this.lblReplaceText4 = new System.Windows.Forms.Label();
            this.lblFindText5 = new System.Windows.Forms.Label();
            this.lblReplaceText5 = new System.Windows.Forms.Label();
            this.lblNotes = new System.Windows.Forms.Label();
            this.lblParsedData1 = new System.Windows.Forms.Label();
            this.lblParsedData2 = new System.Windows.Forms.Label();
            this.lblBeginTextPad = new System.Windows.Forms.Label();
            this.lblEndTextPad = new System.Windows.Forms.Label();
            this.lblProductAttributeTypeID = new System.Windows.Forms.Label();
            this.lblMinimumLength = new System.Windows.Forms.Label();
            this.lblMaximumLength = new System.Windows.Forms.Label();
            this.lblContentSourceID = new System.Windows.Forms.Label();
            this.lblMinimumValue = new System.Windows.Forms.Label();
            this.lblMaximumValue = new System.Windows.Forms.Label();
            this.lblContentDestinationID = new System.Windows.Forms.Label();
            this.cboParseDefinitionField = new System.Windows.Forms.ComboBox();
            this.cboFieldEnrollment = new System.Windows.Forms.ComboBox();
            this.txtBeginText = new System.Windows.Forms.TextBox();
            this.txtEndText = new System.Windows.Forms.TextBox();
            this.txtRegularExpression = new System.Windows.Forms.TextBox();
            this.txtOverrideText = new System.Windows.Forms.TextBox();
            this.chkBeginLocationBoundary = new System.Windows.Forms.CheckBox();
            this.txtBeginLocationBoundaryText = new System.Windows.Forms.TextBox();
            this.chkEndLocationBoundary = new System.Windows.Forms.CheckBox();
            this.txtEndLocationBoundaryText = new System.Windows.Forms.TextBox();
            this.txtStartMarker = new System.Windows.Forms.TextBox();
            this.txtEndMarker = new System.Windows.Forms.TextBox();
            this.txtPrePendText = new System.Windows.Forms.TextBox();
            this.txtAppendText = new System.Windows.Forms.TextBox();
            this.txtFindText1 = new System.Windows.Forms.TextBox();
            this.txtReplaceText1 = new System.Windows.Forms.TextBox();
            this.txtFindText2 = new System.Windows.Forms.TextBox();
            this.txtReplaceText2 = new System.Windows.Forms.TextBox();
            this.txtFindText3 = new System.Windows.Forms.TextBox();
            this.txtReplaceText3 = new System.Windows.Forms.TextBox();
            this.txtFindText4 = new System.Windows.Forms.TextBox();
            this.txtReplaceText4 = new System.Windows.Forms.TextBox();
            this.txtFindText5 = new System.Windows.Forms.TextBox();
            this.txtReplaceText5 = new System.Windows.Forms.TextBox();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.txtParsedData1 = new System.Windows.Forms.TextBox();
            this.txtParsedData2 = new System.Windows.Forms.TextBox();
            this.nudBeginTextPad = new System.Windows.Forms.NumericUpDown();
            this.nudEndTextPad = new System.Windows.Forms.NumericUpDown();
            this.nudProductAttributeTypeID = new System.Windows.Forms.NumericUpDown();
            this.nudMinimumLength = new System.Windows.Forms.NumericUpDown();
            this.nudMaximumLength = new System.Windows.Forms.NumericUpDown();
            this.nudContentSourceID = new System.Windows.Forms.NumericUpDown();
            this.nudMinimumValue = new System.Windows.Forms.NumericUpDown();
            this.nudMaximumValue = new System.Windows.Forms.NumericUpDown();
            this.nudContentDestinationID = new System.Windows.Forms.NumericUpDown();
            this.chkRetrieveURLAndAppendData = new System.Windows.Forms.CheckBox();
            this.chkExists = new System.Windows.Forms.CheckBox();
            this.chkNotExists = new System.Windows.Forms.CheckBox();
            this.chkIgnoreCase = new System.Windows.Forms.CheckBox();
            this.chkRemoveHTMLTags = new System.Windows.Forms.CheckBox();
            this.chkRemoveWhiteSpace = new System.Windows.Forms.CheckBox();
            this.chkRemoveNumbers = new System.Windows.Forms.CheckBox();
            this.chkRemoveCharacters = new System.Windows.Forms.CheckBox();
            this.chkTranslateHTMLEncoding = new System.Windows.Forms.CheckBox();
            this.chkConvertCurrency = new System.Windows.Forms.CheckBox();
            this.chkValidateNumericData = new System.Windows.Forms.CheckBox();
            this.chkValidateCharacterData = new System.Windows.Forms.CheckBox();
            this.chkValidateDate = new System.Windows.Forms.CheckBox();
            this.chkValidateURL = new System.Windows.Forms.CheckBox();
            this.chkValidateNOHTMLTags = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudBeginTextPad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEndTextPad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudProductAttributeTypeID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinimumLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaximumLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContentSourceID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinimumValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaximumValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContentDestinationID)).BeginInit();
            this.SuspendLayout();
            // 
            // cboParseDefinitionField
            // 
            this.cboParseDefinitionField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParseDefinitionField.Location = new System.Drawing.Point(124, 28);
            this.cboParseDefinitionField.Name = "cboParseDefinitionField";
            this.cboParseDefinitionField.Size = new System.Drawing.Size(184, 21);
            this.cboParseDefinitionField.TabIndex = 0;
            // 
            // cboFieldEnrollment
            // 
            this.cboFieldEnrollment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFieldEnrollment.Location = new System.Drawing.Point(424, 28);
            this.cboFieldEnrollment.Name = "cboFieldEnrollment";
            this.cboFieldEnrollment.Size = new System.Drawing.Size(208, 21);
            this.cboFieldEnrollment.TabIndex = 1;
            // 
            // txtBeginText
            // 
            this.txtBeginText.Location = new System.Drawing.Point(124, 54);
            this.txtBeginText.Name = "txtBeginText";
            this.txtBeginText.Size = new System.Drawing.Size(184, 20);
            this.txtBeginText.TabIndex = 2;
            // 
            // txtEndText
            // 
            this.txtEndText.Location = new System.Drawing.Point(424, 54);
            this.txtEndText.Name = "txtEndText";
            this.txtEndText.Size = new System.Drawing.Size(208, 20);
            this.txtEndText.TabIndex = 3;
            // 
            // txtRegularExpression
            // 
            this.txtRegularExpression.Location = new System.Drawing.Point(124, 80);
            this.txtRegularExpression.Name = "txtRegularExpression";
            this.txtRegularExpression.Size = new System.Drawing.Size(184, 20);
            this.txtRegularExpression.TabIndex = 4;
            // 
            // txtOverrideText
            // 
            this.txtOverrideText.Location = new System.Drawing.Point(424, 80);
            this.txtOverrideText.Name = "txtOverrideText";
            this.txtOverrideText.Size = new System.Drawing.Size(208, 20);
            this.txtOverrideText.TabIndex = 5;
            // 
            // chkBeginLocationBoundary
            // 
            this.chkBeginLocationBoundary.Location = new System.Drawing.Point(4, 106);
            this.chkBeginLocationBoundary.Name = "chkBeginLocationBoundary";
            this.chkBeginLocationBoundary.Size = new System.Drawing.Size(116, 20);
            this.chkBeginLocationBoundary.TabIndex = 6;
            this.chkBeginLocationBoundary.Text = "Begin Boundary";
            // 
            // txtBeginLocationBoundaryText
            // 
            this.txtBeginLocationBoundaryText.Location = new System.Drawing.Point(124, 106);
            this.txtBeginLocationBoundaryText.Name = "txtBeginLocationBoundaryText";
            this.txtBeginLocationBoundaryText.Size = new System.Drawing.Size(184, 20);
            this.txtBeginLocationBoundaryText.TabIndex = 7;
            // 
            // chkEndLocationBoundary
            // 
            this.chkEndLocationBoundary.Location = new System.Drawing.Point(314, 106);
            this.chkEndLocationBoundary.Name = "chkEndLocationBoundary";
            this.chkEndLocationBoundary.Size = new System.Drawing.Size(108, 20);
            this.chkEndLocationBoundary.TabIndex = 8;
            this.chkEndLocationBoundary.Text = "End Boundary";
            // 
            // txtEndLocationBoundaryText
            // 
            this.txtEndLocationBoundaryText.Location = new System.Drawing.Point(424, 106);
            this.txtEndLocationBoundaryText.Name = "txtEndLocationBoundaryText";
            this.txtEndLocationBoundaryText.Size = new System.Drawing.Size(208, 20);
            this.txtEndLocationBoundaryText.TabIndex = 9;
            // 
            // txtStartMarker
            // 
            this.txtStartMarker.Location = new System.Drawing.Point(124, 132);
            this.txtStartMarker.Name = "txtStartMarker";
            this.txtStartMarker.Size = new System.Drawing.Size(184, 20);
            this.txtStartMarker.TabIndex = 10;
            // 
            // txtEndMarker
            // 
            this.txtEndMarker.Location = new System.Drawing.Point(424, 132);
            this.txtEndMarker.Name = "txtEndMarker";
            this.txtEndMarker.Size = new System.Drawing.Size(208, 20);
            this.txtEndMarker.TabIndex = 11;
            // 
            // txtPrePendText
            // 
            this.txtPrePendText.Location = new System.Drawing.Point(124, 158);
            this.txtPrePendText.Name = "txtPrePendText";
            this.txtPrePendText.Size = new System.Drawing.Size(184, 20);
            this.txtPrePendText.TabIndex = 12;
            // 
            // txtAppendText
            // 
            this.txtAppendText.Location = new System.Drawing.Point(424, 158);
            this.txtAppendText.Name = "txtAppendText";
            this.txtAppendText.Size = new System.Drawing.Size(208, 20);
            this.txtAppendText.TabIndex = 13;
            // 
            // txtFindText1
            // 
            this.txtFindText1.Location = new System.Drawing.Point(124, 184);
            this.txtFindText1.Name = "txtFindText1";
            this.txtFindText1.Size = new System.Drawing.Size(184, 20);
            this.txtFindText1.TabIndex = 14;
            // 
            // txtReplaceText1
            // 
            this.txtReplaceText1.Location = new System.Drawing.Point(424, 184);
            this.txtReplaceText1.Name = "txtReplaceText1";
            this.txtReplaceText1.Size = new System.Drawing.Size(208, 20);
            this.txtReplaceText1.TabIndex = 15;
            // 
            // txtFindText2
            // 
            this.txtFindText2.Location = new System.Drawing.Point(124, 210);
            this.txtFindText2.Name = "txtFindText2";
            this.txtFindText2.Size = new System.Drawing.Size(184, 20);
            this.txtFindText2.TabIndex = 16;
            // 
            // txtReplaceText2
            // 
            this.txtReplaceText2.Location = new System.Drawing.Point(424, 210);
            this.txtReplaceText2.Name = "txtReplaceText2";
            this.txtReplaceText2.Size = new System.Drawing.Size(208, 20);
            this.txtReplaceText2.TabIndex = 17;
            // 
            // txtFindText3
            // 
            this.txtFindText3.Location = new System.Drawing.Point(124, 236);
            this.txtFindText3.Name = "txtFindText3";
            this.txtFindText3.Size = new System.Drawing.Size(184, 20);
            this.txtFindText3.TabIndex = 18;
            // 
            // txtReplaceText3
            // 
            this.txtReplaceText3.Location = new System.Drawing.Point(424, 236);
            this.txtReplaceText3.Name = "txtReplaceText3";
            this.txtReplaceText3.Size = new System.Drawing.Size(208, 20);
            this.txtReplaceText3.TabIndex = 19;
            // 
            // txtFindText4
            // 
            this.txtFindText4.Location = new System.Drawing.Point(124, 262);
            this.txtFindText4.Name = "txtFindText4";
            this.txtFindText4.Size = new System.Drawing.Size(184, 20);
            this.txtFindText4.TabIndex = 20;
            // 
            // txtReplaceText4
            // 
            this.txtReplaceText4.Location = new System.Drawing.Point(424, 262);
            this.txtReplaceText4.Name = "txtReplaceText4";
            this.txtReplaceText4.Size = new System.Drawing.Size(208, 20);
            this.txtReplaceText4.TabIndex = 21;
            // 
            // txtFindText5
            // 
            this.txtFindText5.Location = new System.Drawing.Point(124, 288);
            this.txtFindText5.Name = "txtFindText5";
            this.txtFindText5.Size = new System.Drawing.Size(184, 20);
            this.txtFindText5.TabIndex = 22;
            // 
            // txtReplaceText5
            // 
            this.txtReplaceText5.Location = new System.Drawing.Point(424, 288);
            this.txtReplaceText5.Name = "txtReplaceText5";
            this.txtReplaceText5.Size = new System.Drawing.Size(208, 20);
            this.txtReplaceText5.TabIndex = 23;
            // 
            // txtNotes
            // 
            this.txtNotes.Location = new System.Drawing.Point(124, 314);
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(508, 20);
            this.txtNotes.TabIndex = 24;
            // 
            // txtParsedData1
            // 
            this.txtParsedData1.Location = new System.Drawing.Point(124, 340);
            this.txtParsedData1.Name = "txtParsedData1";
            this.txtParsedData1.ReadOnly = true;
            this.txtParsedData1.Size = new System.Drawing.Size(184, 20);
            this.txtParsedData1.TabIndex = 25;
            // 
            // txtParsedData2
            // 
            this.txtParsedData2.Location = new System.Drawing.Point(424, 340);
            this.txtParsedData2.Name = "txtParsedData2";
            this.txtParsedData2.ReadOnly = true;
            this.txtParsedData2.Size = new System.Drawing.Size(208, 20);
            this.txtParsedData2.TabIndex = 26;
            // 
            // nudBeginTextPad
            // 
            this.nudBeginTextPad.Location = new System.Drawing.Point(128, 370);
            this.nudBeginTextPad.Maximum = new decimal(100000);
            this.nudBeginTextPad.Minimum = new decimal(-100000);
            this.nudBeginTextPad.Name = "nudBeginTextPad";
            this.nudBeginTextPad.Size = new System.Drawing.Size(76, 20);
            this.nudBeginTextPad.TabIndex = 27;
            // 
            // nudEndTextPad
            // 
            this.nudEndTextPad.Location = new System.Drawing.Point(336, 370);
            this.nudEndTextPad.Maximum = new decimal(100000);
            this.nudEndTextPad.Minimum = new decimal(-100000);
            this.nudEndTextPad.Name = "nudEndTextPad";
            this.nudEndTextPad.Size = new System.Drawing.Size(76, 20);
            this.nudEndTextPad.TabIndex = 28;
            // 
            // nudProductAttributeTypeID
            // 
            this.nudProductAttributeTypeID.Location = new System.Drawing.Point(556, 370);
            this.nudProductAttributeTypeID.Maximum = new decimal(1000000);
            this.nudProductAttributeTypeID.Minimum = new decimal(0);
            this.nudProductAttributeTypeID.Name = "nudProductAttributeTypeID";
            this.nudProductAttributeTypeID.Size = new System.Drawing.Size(76, 20);
            this.nudProductAttributeTypeID.TabIndex = 29;
            // 
            // nudMinimumLength
            // 
            this.nudMinimumLength.Location = new System.Drawing.Point(128, 396);
            this.nudMinimumLength.Maximum = new decimal(1000000);
            this.nudMinimumLength.Minimum = new decimal(0);
            this.nudMinimumLength.Name = "nudMinimumLength";
            this.nudMinimumLength.Size = new System.Drawing.Size(76, 20);
            this.nudMinimumLength.TabIndex = 30;
            // 
            // nudMaximumLength
            // 
            this.nudMaximumLength.Location = new System.Drawing.Point(336, 396);
            this.nudMaximumLength.Maximum = new decimal(1000000);
            this.nudMaximumLength.Minimum = new decimal(0);
            this.nudMaximumLength.Name = "nudMaximumLength";
            this.nudMaximumLength.Size = new System.Drawing.Size(76, 20);
            this.nudMaximumLength.TabIndex = 31;
            // 
            // nudContentSourceID
            // 
            this.nudContentSourceID.Location = new System.Drawing.Point(556, 396);
            this.nudContentSourceID.Maximum = new decimal(5);
            this.nudContentSourceID.Minimum = new decimal(0);
            this.nudContentSourceID.Name = "nudContentSourceID";
            this.nudContentSourceID.Size = new System.Drawing.Size(76, 20);
            this.nudContentSourceID.TabIndex = 32;
            this.nudContentSourceID.Value = new decimal(1);
            // 
            // nudMinimumValue
            // 
            this.nudMinimumValue.DecimalPlaces = 2;
            this.nudMinimumValue.Location = new System.Drawing.Point(128, 422);
            this.nudMinimumValue.Maximum = new decimal(1000000000);
            this.nudMinimumValue.Minimum = new decimal(-1000000000);
            this.nudMinimumValue.Name = "nudMinimumValue";
            this.nudMinimumValue.Size = new System.Drawing.Size(76, 20);
            this.nudMinimumValue.TabIndex = 33;
            // 
            // nudMaximumValue
            // 
            this.nudMaximumValue.DecimalPlaces = 2;
            this.nudMaximumValue.Location = new System.Drawing.Point(336, 422);
            this.nudMaximumValue.Maximum = new decimal(1000000000);
            this.nudMaximumValue.Minimum = new decimal(-1000000000);
            this.nudMaximumValue.Name = "nudMaximumValue";
            this.nudMaximumValue.Size = new System.Drawing.Size(76, 20);
            this.nudMaximumValue.TabIndex = 34;
            // 
            // nudContentDestinationID
            // 
            this.nudContentDestinationID.Location = new System.Drawing.Point(556, 422);
            this.nudContentDestinationID.Maximum = new decimal(5);
            this.nudContentDestinationID.Minimum = new decimal(0);
            this.nudContentDestinationID.Name = "nudContentDestinationID";
            this.nudContentDestinationID.Size = new System.Drawing.Size(76, 20);
            this.nudContentDestinationID.TabIndex = 35;
            // 
            // chkRetrieveURLAndAppendData
            // 
            this.chkRetrieveURLAndAppendData.Location = new System.Drawing.Point(8, 452);
            this.chkRetrieveURLAndAppendData.Name = "chkRetrieveURLAndAppendData";
            this.chkRetrieveURLAndAppendData.Size = new System.Drawing.Size(204, 18);
            this.chkRetrieveURLAndAppendData.TabIndex = 36;
            this.chkRetrieveURLAndAppendData.Text = "Retrieve URL And Append Data";
            // 
            // chkExists
            // 
            this.chkExists.Location = new System.Drawing.Point(8, 470);
            this.chkExists.Name = "chkExists";
            this.chkExists.Size = new System.Drawing.Size(204, 18);
            this.chkExists.TabIndex = 37;
            this.chkExists.Text = "Exists";
            // 
            // chkNotExists
            // 
            this.chkNotExists.Location = new System.Drawing.Point(8, 488);
            this.chkNotExists.Name = "chkNotExists";
            this.chkNotExists.Size = new System.Drawing.Size(204, 18);
            this.chkNotExists.TabIndex = 38;
            this.chkNotExists.Text = "Not Exists";
            // 
            // chkIgnoreCase
            // 
            this.chkIgnoreCase.Location = new System.Drawing.Point(8, 506);
            this.chkIgnoreCase.Name = "chkIgnoreCase";
            this.chkIgnoreCase.Size = new System.Drawing.Size(204, 18);
            this.chkIgnoreCase.TabIndex = 39;
            this.chkIgnoreCase.Text = "Ignore Case";
            // 
            // chkRemoveHTMLTags
            // 
            this.chkRemoveHTMLTags.Location = new System.Drawing.Point(8, 524);
            this.chkRemoveHTMLTags.Name = "chkRemoveHTMLTags";
            this.chkRemoveHTMLTags.Size = new System.Drawing.Size(204, 18);
            this.chkRemoveHTMLTags.TabIndex = 40;
            this.chkRemoveHTMLTags.Text = "Remove HTML Tags";
            // 
            // chkRemoveWhiteSpace
            // 
            this.chkRemoveWhiteSpace.Location = new System.Drawing.Point(216, 452);
            this.chkRemoveWhiteSpace.Name = "chkRemoveWhiteSpace";
            this.chkRemoveWhiteSpace.Size = new System.Drawing.Size(204, 18);
            this.chkRemoveWhiteSpace.TabIndex = 41;
            this.chkRemoveWhiteSpace.Text = "Remove White Space";
            // 
            // chkRemoveNumbers
            // 
            this.chkRemoveNumbers.Location = new System.Drawing.Point(216, 470);
            this.chkRemoveNumbers.Name = "chkRemoveNumbers";
            this.chkRemoveNumbers.Size = new System.Drawing.Size(204, 18);
            this.chkRemoveNumbers.TabIndex = 42;
            this.chkRemoveNumbers.Text = "Remove Numbers";
            // 
            // chkRemoveCharacters
            // 
            this.chkRemoveCharacters.Location = new System.Drawing.Point(216, 488);
            this.chkRemoveCharacters.Name = "chkRemoveCharacters";
            this.chkRemoveCharacters.Size = new System.Drawing.Size(204, 18);
            this.chkRemoveCharacters.TabIndex = 43;
            this.chkRemoveCharacters.Text = "Remove Characters";
            // 
            // chkTranslateHTMLEncoding
            // 
            this.chkTranslateHTMLEncoding.Location = new System.Drawing.Point(216, 506);
            this.chkTranslateHTMLEncoding.Name = "chkTranslateHTMLEncoding";
            this.chkTranslateHTMLEncoding.Size = new System.Drawing.Size(204, 18);
            this.chkTranslateHTMLEncoding.TabIndex = 44;
            this.chkTranslateHTMLEncoding.Text = "Translate HTML Encoding";
            // 
            // chkConvertCurrency
            // 
            this.chkConvertCurrency.Location = new System.Drawing.Point(216, 524);
            this.chkConvertCurrency.Name = "chkConvertCurrency";
            this.chkConvertCurrency.Size = new System.Drawing.Size(204, 18);
            this.chkConvertCurrency.TabIndex = 45;
            this.chkConvertCurrency.Text = "Convert Currency";
            // 
            // chkValidateNumericData
            // 
            this.chkValidateNumericData.Location = new System.Drawing.Point(424, 452);
            this.chkValidateNumericData.Name = "chkValidateNumericData";
            this.chkValidateNumericData.Size = new System.Drawing.Size(204, 18);
            this.chkValidateNumericData.TabIndex = 46;
            this.chkValidateNumericData.Text = "Validate Numeric Data";
            // 
            // chkValidateCharacterData
            // 
            this.chkValidateCharacterData.Location = new System.Drawing.Point(424, 470);
            this.chkValidateCharacterData.Name = "chkValidateCharacterData";
            this.chkValidateCharacterData.Size = new System.Drawing.Size(204, 18);
            this.chkValidateCharacterData.TabIndex = 47;
            this.chkValidateCharacterData.Text = "Validate Character Data";
            // 
            // chkValidateDate
            // 
            this.chkValidateDate.Location = new System.Drawing.Point(424, 488);
            this.chkValidateDate.Name = "chkValidateDate";
            this.chkValidateDate.Size = new System.Drawing.Size(204, 18);
            this.chkValidateDate.TabIndex = 48;
            this.chkValidateDate.Text = "Validate Date";
            // 
            // chkValidateURL
            // 
            this.chkValidateURL.Location = new System.Drawing.Point(424, 506);
            this.chkValidateURL.Name = "chkValidateURL";
            this.chkValidateURL.Size = new System.Drawing.Size(204, 18);
            this.chkValidateURL.TabIndex = 49;
            this.chkValidateURL.Text = "Validate URL";
            // 
            // chkValidateNOHTMLTags
            // 
            this.chkValidateNOHTMLTags.Location = new System.Drawing.Point(424, 524);
            this.chkValidateNOHTMLTags.Name = "chkValidateNOHTMLTags";
            this.chkValidateNOHTMLTags.Size = new System.Drawing.Size(204, 18);
            this.chkValidateNOHTMLTags.TabIndex = 50;
            this.chkValidateNOHTMLTags.Text = "Validate No HTML Tags";
            // 
            // lblSequenceIDCaption
            // 
            this.lblSequenceIDCaption.Location = new System.Drawing.Point(4, 6);
            this.lblSequenceIDCaption.Name = "lblSequenceIDCaption";
            this.lblSequenceIDCaption.Size = new System.Drawing.Size(80, 16);
            this.lblSequenceIDCaption.TabIndex = 51;
            this.lblSequenceIDCaption.Text = "Sequence ID:";
            this.lblSequenceIDCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSequenceID
            // 
            this.lblSequenceID.Location = new System.Drawing.Point(84, 6);
            this.lblSequenceID.Name = "lblSequenceID";
            this.lblSequenceID.Size = new System.Drawing.Size(40, 16);
            this.lblSequenceID.TabIndex = 52;
            this.lblSequenceID.Text = "0";
            this.lblSequenceID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblParseDefinitionItemIDCaption
            // 
            this.lblParseDefinitionItemIDCaption.Location = new System.Drawing.Point(128, 6);
            this.lblParseDefinitionItemIDCaption.Name = "lblParseDefinitionItemIDCaption";
            this.lblParseDefinitionItemIDCaption.Size = new System.Drawing.Size(56, 16);
            this.lblParseDefinitionItemIDCaption.TabIndex = 53;
            this.lblParseDefinitionItemIDCaption.Text = "Item ID:";
            this.lblParseDefinitionItemIDCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblParseDefinitionItemID
            // 
            this.lblParseDefinitionItemID.Location = new System.Drawing.Point(184, 6);
            this.lblParseDefinitionItemID.Name = "lblParseDefinitionItemID";
            this.lblParseDefinitionItemID.Size = new System.Drawing.Size(64, 16);
            this.lblParseDefinitionItemID.TabIndex = 54;
            this.lblParseDefinitionItemID.Text = "0";
            this.lblParseDefinitionItemID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPendingApproval
            // 
            this.lblPendingApproval.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPendingApproval.ForeColor = System.Drawing.Color.DarkRed;
            this.lblPendingApproval.Location = new System.Drawing.Point(318, 6);
            this.lblPendingApproval.Name = "lblPendingApproval";
            this.lblPendingApproval.Size = new System.Drawing.Size(200, 16);
            this.lblPendingApproval.TabIndex = 55;
            this.lblPendingApproval.Text = "Waiting for approval";
            this.lblPendingApproval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPendingApproval.Visible = false;
            // 
            // lblParseDefinitionField
            // 
            this.lblParseDefinitionField.Location = new System.Drawing.Point(4, 31);
            this.lblParseDefinitionField.Name = "lblParseDefinitionField";
            this.lblParseDefinitionField.Size = new System.Drawing.Size(116, 16);
            this.lblParseDefinitionField.TabIndex = 56;
            this.lblParseDefinitionField.Text = "Field:";
            this.lblParseDefinitionField.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFieldEnrollment
            // 
            this.lblFieldEnrollment.Location = new System.Drawing.Point(314, 31);
            this.lblFieldEnrollment.Name = "lblFieldEnrollment";
            this.lblFieldEnrollment.Size = new System.Drawing.Size(108, 16);
            this.lblFieldEnrollment.TabIndex = 57;
            this.lblFieldEnrollment.Text = "Enrollment:";
            this.lblFieldEnrollment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBeginText
            // 
            this.lblBeginText.Location = new System.Drawing.Point(4, 57);
            this.lblBeginText.Name = "lblBeginText";
            this.lblBeginText.Size = new System.Drawing.Size(116, 16);
            this.lblBeginText.TabIndex = 58;
            this.lblBeginText.Text = "Begin Text:";
            this.lblBeginText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEndText
            // 
            this.lblEndText.Location = new System.Drawing.Point(314, 57);
            this.lblEndText.Name = "lblEndText";
            this.lblEndText.Size = new System.Drawing.Size(108, 16);
            this.lblEndText.TabIndex = 59;
            this.lblEndText.Text = "End Text:";
            this.lblEndText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRegularExpression
            // 
            this.lblRegularExpression.Location = new System.Drawing.Point(4, 83);
            this.lblRegularExpression.Name = "lblRegularExpression";
            this.lblRegularExpression.Size = new System.Drawing.Size(116, 16);
            this.lblRegularExpression.TabIndex = 60;
            this.lblRegularExpression.Text = "Regular Expression:";
            this.lblRegularExpression.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOverrideText
            // 
            this.lblOverrideText.Location = new System.Drawing.Point(314, 83);
            this.lblOverrideText.Name = "lblOverrideText";
            this.lblOverrideText.Size = new System.Drawing.Size(108, 16);
            this.lblOverrideText.TabIndex = 61;
            this.lblOverrideText.Text = "Override Text:";
            this.lblOverrideText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStartMarker
            // 
            this.lblStartMarker.Location = new System.Drawing.Point(4, 135);
            this.lblStartMarker.Name = "lblStartMarker";
            this.lblStartMarker.Size = new System.Drawing.Size(116, 16);
            this.lblStartMarker.TabIndex = 62;
            this.lblStartMarker.Text = "Start Marker:";
            this.lblStartMarker.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEndMarker
            // 
            this.lblEndMarker.Location = new System.Drawing.Point(314, 135);
            this.lblEndMarker.Name = "lblEndMarker";
            this.lblEndMarker.Size = new System.Drawing.Size(108, 16);
            this.lblEndMarker.TabIndex = 63;
            this.lblEndMarker.Text = "End Marker:";
            this.lblEndMarker.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPrePendText
            // 
            this.lblPrePendText.Location = new System.Drawing.Point(4, 161);
            this.lblPrePendText.Name = "lblPrePendText";
            this.lblPrePendText.Size = new System.Drawing.Size(116, 16);
            this.lblPrePendText.TabIndex = 64;
            this.lblPrePendText.Text = "Prepend Text:";
            this.lblPrePendText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAppendText
            // 
            this.lblAppendText.Location = new System.Drawing.Point(314, 161);
            this.lblAppendText.Name = "lblAppendText";
            this.lblAppendText.Size = new System.Drawing.Size(108, 16);
            this.lblAppendText.TabIndex = 65;
            this.lblAppendText.Text = "Append Text:";
            this.lblAppendText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFindText1
            // 
            this.lblFindText1.Location = new System.Drawing.Point(4, 187);
            this.lblFindText1.Name = "lblFindText1";
            this.lblFindText1.Size = new System.Drawing.Size(116, 16);
            this.lblFindText1.TabIndex = 66;
            this.lblFindText1.Text = "Find Text 1:";
            this.lblFindText1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblReplaceText1
            // 
            this.lblReplaceText1.Location = new System.Drawing.Point(314, 187);
            this.lblReplaceText1.Name = "lblReplaceText1";
            this.lblReplaceText1.Size = new System.Drawing.Size(108, 16);
            this.lblReplaceText1.TabIndex = 67;
            this.lblReplaceText1.Text = "Replace Text 1:";
            this.lblReplaceText1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFindText2
            // 
            this.lblFindText2.Location = new System.Drawing.Point(4, 213);
            this.lblFindText2.Name = "lblFindText2";
            this.lblFindText2.Size = new System.Drawing.Size(116, 16);
            this.lblFindText2.TabIndex = 68;
            this.lblFindText2.Text = "Find Text 2:";
            this.lblFindText2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblReplaceText2
            // 
            this.lblReplaceText2.Location = new System.Drawing.Point(314, 213);
            this.lblReplaceText2.Name = "lblReplaceText2";
            this.lblReplaceText2.Size = new System.Drawing.Size(108, 16);
            this.lblReplaceText2.TabIndex = 69;
            this.lblReplaceText2.Text = "Replace Text 2:";
            this.lblReplaceText2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFindText3
            // 
            this.lblFindText3.Location = new System.Drawing.Point(4, 239);
            this.lblFindText3.Name = "lblFindText3";
            this.lblFindText3.Size = new System.Drawing.Size(116, 16);
            this.lblFindText3.TabIndex = 70;
            this.lblFindText3.Text = "Find Text 3:";
            this.lblFindText3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblReplaceText3
            // 
            this.lblReplaceText3.Location = new System.Drawing.Point(314, 239);
            this.lblReplaceText3.Name = "lblReplaceText3";
            this.lblReplaceText3.Size = new System.Drawing.Size(108, 16);
            this.lblReplaceText3.TabIndex = 71;
            this.lblReplaceText3.Text = "Replace Text 3:";
            this.lblReplaceText3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFindText4
            // 
            this.lblFindText4.Location = new System.Drawing.Point(4, 265);
            this.lblFindText4.Name = "lblFindText4";
            this.lblFindText4.Size = new System.Drawing.Size(116, 16);
            this.lblFindText4.TabIndex = 72;
            this.lblFindText4.Text = "Find Text 4:";
            this.lblFindText4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblReplaceText4
            // 
            this.lblReplaceText4.Location = new System.Drawing.Point(314, 265);
            this.lblReplaceText4.Name = "lblReplaceText4";
            this.lblReplaceText4.Size = new System.Drawing.Size(108, 16);
            this.lblReplaceText4.TabIndex = 73;
            this.lblReplaceText4.Text = "Replace Text 4:";
            this.lblReplaceText4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFindText5
            // 
            this.lblFindText5.Location = new System.Drawing.Point(4, 291);
            this.lblFindText5.Name = "lblFindText5";
            this.lblFindText5.Size = new System.Drawing.Size(116, 16);
            this.lblFindText5.TabIndex = 74;
            this.lblFindText5.Text = "Find Text 5:";
            this.lblFindText5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblReplaceText5
            // 
            this.lblReplaceText5.Location = new System.Drawing.Point(314, 291);
            this.lblReplaceText5.Name = "lblReplaceText5";
            this.lblReplaceText5.Size = new System.Drawing.Size(108, 16);
            this.lblReplaceText5.TabIndex = 75;
            this.lblReplaceText5.Text = "Replace Text 5:";
            this.lblReplaceText5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNotes
            // 
            this.lblNotes.Location = new System.Drawing.Point(4, 317);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(116, 16);
            this.lblNotes.TabIndex = 76;
            this.lblNotes.Text = "Notes:";
            this.lblNotes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblParsedData1
            // 
            this.lblParsedData1.Location = new System.Drawing.Point(4, 343);
            this.lblParsedData1.Name = "lblParsedData1";
            this.lblParsedData1.Size = new System.Drawing.Size(116, 16);
            this.lblParsedData1.TabIndex = 77;
            this.lblParsedData1.Text = "Parsed Data 1:";
            this.lblParsedData1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblParsedData2
            // 
            this.lblParsedData2.Location = new System.Drawing.Point(314, 343);
            this.lblParsedData2.Name = "lblParsedData2";
            this.lblParsedData2.Size = new System.Drawing.Size(108, 16);
            this.lblParsedData2.TabIndex = 78;
            this.lblParsedData2.Text = "Parsed Data 2:";
            this.lblParsedData2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBeginTextPad
            // 
            this.lblBeginTextPad.Location = new System.Drawing.Point(4, 373);
            this.lblBeginTextPad.Name = "lblBeginTextPad";
            this.lblBeginTextPad.Size = new System.Drawing.Size(120, 16);
            this.lblBeginTextPad.TabIndex = 79;
            this.lblBeginTextPad.Text = "Begin Text Pad:";
            this.lblBeginTextPad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEndTextPad
            // 
            this.lblEndTextPad.Location = new System.Drawing.Point(212, 373);
            this.lblEndTextPad.Name = "lblEndTextPad";
            this.lblEndTextPad.Size = new System.Drawing.Size(120, 16);
            this.lblEndTextPad.TabIndex = 80;
            this.lblEndTextPad.Text = "End Text Pad:";
            this.lblEndTextPad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProductAttributeTypeID
            // 
            this.lblProductAttributeTypeID.Location = new System.Drawing.Point(420, 373);
            this.lblProductAttributeTypeID.Name = "lblProductAttributeTypeID";
            this.lblProductAttributeTypeID.Size = new System.Drawing.Size(132, 16);
            this.lblProductAttributeTypeID.TabIndex = 81;
            this.lblProductAttributeTypeID.Text = "Attribute Type ID:";
            this.lblProductAttributeTypeID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMinimumLength
            // 
            this.lblMinimumLength.Location = new System.Drawing.Point(4, 399);
            this.lblMinimumLength.Name = "lblMinimumLength";
            this.lblMinimumLength.Size = new System.Drawing.Size(120, 16);
            this.lblMinimumLength.TabIndex = 82;
            this.lblMinimumLength.Text = "Minimum Length:";
            this.lblMinimumLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMaximumLength
            // 
            this.lblMaximumLength.Location = new System.Drawing.Point(212, 399);
            this.lblMaximumLength.Name = "lblMaximumLength";
            this.lblMaximumLength.Size = new System.Drawing.Size(120, 16);
            this.lblMaximumLength.TabIndex = 83;
            this.lblMaximumLength.Text = "Maximum Length:";
            this.lblMaximumLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblContentSourceID
            // 
            this.lblContentSourceID.Location = new System.Drawing.Point(420, 399);
            this.lblContentSourceID.Name = "lblContentSourceID";
            this.lblContentSourceID.Size = new System.Drawing.Size(132, 16);
            this.lblContentSourceID.TabIndex = 84;
            this.lblContentSourceID.Text = "Content Source ID:";
            this.lblContentSourceID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMinimumValue
            // 
            this.lblMinimumValue.Location = new System.Drawing.Point(4, 425);
            this.lblMinimumValue.Name = "lblMinimumValue";
            this.lblMinimumValue.Size = new System.Drawing.Size(120, 16);
            this.lblMinimumValue.TabIndex = 85;
            this.lblMinimumValue.Text = "Minimum Value:";
            this.lblMinimumValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMaximumValue
            // 
            this.lblMaximumValue.Location = new System.Drawing.Point(212, 425);
            this.lblMaximumValue.Name = "lblMaximumValue";
            this.lblMaximumValue.Size = new System.Drawing.Size(120, 16);
            this.lblMaximumValue.TabIndex = 86;
            this.lblMaximumValue.Text = "Maximum Value:";
            this.lblMaximumValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblContentDestinationID
            // 
            this.lblContentDestinationID.Location = new System.Drawing.Point(420, 425);
            this.lblContentDestinationID.Name = "lblContentDestinationID";
            this.lblContentDestinationID.Size = new System.Drawing.Size(132, 16);
            this.lblContentDestinationID.TabIndex = 87;
            this.lblContentDestinationID.Text = "Content Dest. ID:";
            this.lblContentDestinationID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ucParseDefinition
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.chkValidateNOHTMLTags);
            this.Controls.Add(this.chkValidateURL);
            this.Controls.Add(this.chkValidateDate);
            this.Controls.Add(this.chkValidateCharacterData);
            this.Controls.Add(this.chkValidateNumericData);
            this.Controls.Add(this.chkConvertCurrency);
            this.Controls.Add(this.chkTranslateHTMLEncoding);
            this.Controls.Add(this.chkRemoveCharacters);
            this.Controls.Add(this.chkRemoveNumbers);
            this.Controls.Add(this.chkRemoveWhiteSpace);
            this.Controls.Add(this.chkRemoveHTMLTags);
            this.Controls.Add(this.chkIgnoreCase);
            this.Controls.Add(this.chkNotExists);
            this.Controls.Add(this.chkExists);
            this.Controls.Add(this.chkRetrieveURLAndAppendData);
            this.Controls.Add(this.nudContentDestinationID);
            this.Controls.Add(this.nudMaximumValue);
            this.Controls.Add(this.nudMinimumValue);
            this.Controls.Add(this.nudContentSourceID);
            this.Controls.Add(this.nudMaximumLength);
            this.Controls.Add(this.nudMinimumLength);
            this.Controls.Add(this.nudProductAttributeTypeID);
            this.Controls.Add(this.nudEndTextPad);
            this.Controls.Add(this.nudBeginTextPad);
            this.Controls.Add(this.txtParsedData2);
            this.Controls.Add(this.txtParsedData1);
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.txtReplaceText5);
            this.Controls.Add(this.txtFindText5);
            this.Controls.Add(this.txtReplaceText4);
            this.Controls.Add(this.txtFindText4);
            this.Controls.Add(this.txtReplaceText3);
            this.Controls.Add(this.txtFindText3);
            this.Controls.Add(this.txtReplaceText2);
            this.Controls.Add(this.txtFindText2);
            this.Controls.Add(this.txtReplaceText1);
            this.Controls.Add(this.txtFindText1);
            this.Controls.Add(this.txtAppendText);
            this.Controls.Add(this.txtPrePendText);
            this.Controls.Add(this.txtEndMarker);
            this.Controls.Add(this.txtStartMarker);
            this.Controls.Add(this.txtEndLocationBoundaryText);
            this.Controls.Add(this.chkEndLocationBoundary);
            this.Controls.Add(this.txtBeginLocationBoundaryText);
            this.Controls.Add(this.chkBeginLocationBoundary);
            this.Controls.Add(this.txtOverrideText);
            this.Controls.Add(this.txtRegularExpression);
            this.Controls.Add(this.txtEndText);
            this.Controls.Add(this.txtBeginText);
            this.Controls.Add(this.cboFieldEnrollment);
            this.Controls.Add(this.cboParseDefinitionField);
            this.Controls.Add(this.lblContentDestinationID);
            this.Controls.Add(this.lblMaximumValue);
            this.Controls.Add(this.lblMinimumValue);
            this.Controls.Add(this.lblContentSourceID);
            this.Controls.Add(this.lblMaximumLength);
            this.Controls.Add(this.lblMinimumLength);
            this.Controls.Add(this.lblProductAttributeTypeID);
            this.Controls.Add(this.lblEndTextPad);
            this.Controls.Add(this.lblBeginTextPad);
            this.Controls.Add(this.lblParsedData2);
            this.Controls.Add(this.lblParsedData1);
            this.Controls.Add(this.lblNotes);
            this.Controls.Add(this.lblReplaceText5);
            this.Controls.Add(this.lblFindText5);
            this.Controls.Add(this.lblReplaceText4);
            this.Controls.Add(this.lblFindText4);
            this.Controls.Add(this.lblReplaceText3);
            this.Controls.Add(this.lblFindText3);
            this.Controls.Add(this.lblReplaceText2);
            this.Controls.Add(this.lblFindText2);
            this.Controls.Add(this.lblReplaceText1);
            this.Controls.Add(this.lblFindText1);
            this.Controls.Add(this.lblAppendText);
            this.Controls.Add(this.lblPrePendText);
            this.Controls.Add(this.lblEndMarker);
            this.Controls.Add(this.lblStartMarker);
            this.Controls.Add(this.lblOverrideText);
            this.Controls.Add(this.lblRegularExpression);
            this.Controls.Add(this.lblEndText);
            this.Controls.Add(this.lblBeginText);
            this.Controls.Add(this.lblFieldEnrollment);
            this.Controls.Add(this.lblParseDefinitionField);
            this.Controls.Add(this.lblPendingApproval);
            this.Controls.Add(this.lblParseDefinitionItemID);
            this.Controls.Add(this.lblParseDefinitionItemIDCaption);
            this.Controls.Add(this.lblSequenceID);
            this.Controls.Add(this.lblSequenceIDCaption);
            this.Name = "ucParseDefinition";
            this.Size = new System.Drawing.Size(640, 548);
            ((System.ComponentModel.ISupportInitialize)(this.nudBeginTextPad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEndTextPad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudProductAttributeTypeID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinimumLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaximumLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContentSourceID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinimumValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaximumValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContentDestinationID)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
