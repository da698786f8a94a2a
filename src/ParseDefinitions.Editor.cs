/*
 * Edits one retailer's parse definitions in a Windows Forms window. It lists the stored
 * definitions and seller regular expressions, and loads a selected definition into two scrolling
 * panels: field rows (ucParseDefinition) in panel1 and logic rows (ucParseDefinitionLogic) in
 * panel2. Records come from pdHelper, are copied onto row controls, and are rebuilt from those
 * controls by the two Build…FromForm methods, which Save, Save As and the test parse all share. A
 * panel's Controls order is the row order that gets saved and parsed, and deletions renumber
 * SequenceIDs 1..n. Handlers share _currentRetailerId, currentParseDefinitionID and
 * currentParseDefinitionName (set by LoadParseDefinition), the cached lists and webContent.
 */
using PriceLister.PLCommonLib;
using PriceLister.PLCommonLib.Types;
using PLManager;
using PLManager.lib;
using PLManager.types;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace PLManager
{
  public partial class ParseDefinitions : Form
  {
    /// <summary>
    /// Both lists are drawn with reloadFromDB false, so they come from the collections already held
    /// in retailerParseDefinitions and sellerRegularExpressions, with no database query for them
    /// here.
    /// </summary>
    private void ParseDefinitions_Load(object sender, EventArgs e)
    {
      this.__VersionLabel.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();
      this.PopulateParseDefinitionList(false);
      this.PopulateRegExsList(false);
      this._webContent2.Text = this.webContent;
      // Only a positive content store ID shows the ID and loads its test-content note. Zero or a
      // negative ID leaves both boxes as designed.
      if (this._contentStoreId > 0L)
      {
        this.__ContentStoreIDText.Text = this._contentStoreId.ToString();
        this.LoadTestContentNote(this._currentRetailerId, this._contentStoreId);
      }
      this.LoadSellerNote(this._currentRetailerId);
    }

        /// <summary>
        /// Any exception from the notes query is swallowed and replaced by a fixed message, so the
        /// form still opens when the lookup fails. The notes box is overwritten on both paths.
        /// </summary>
        public void LoadSellerNote(int retailerID)
        {
            string pdNote = string.Empty;

            try
            {
                pdNote = dbHelper.GetPLManagerNotes(retailerID);
            }
            catch (Exception)
            {
                pdNote = "No notes found!";
            }

            this._Notes.Text = pdNote;
        }

        /// <summary>
        /// When no test content exists for the retailer and store pair, the note box keeps whatever
        /// text it already had.
        /// </summary>
        private void LoadTestContentNote(int retailerId, long contentStoreId)
    {
            global::PLManager.types.ParseDefinitionTestContent testContent =
                this.dbHelper.GetTestContent(retailerId, contentStoreId);
            if (testContent == null)
                return;
            this.txtTestContentNote.Text = testContent.Note;
    }

    /// <summary>
    /// With false, the list is redrawn from the cached retailerParseDefinitions. With true, that
    /// cache is replaced first by a fresh load for _currentRetailerId.
    /// </summary>
    public void PopulateParseDefinitionList(bool reloadFromDB)
    {
      if (reloadFromDB)
        this.retailerParseDefinitions = this.pdHelper.LoadParseDefinitionsForRetailer(this._currentRetailerId);
      // The list is cleared before it is refilled, so repeated calls do not stack duplicate
      // entries.
      this._parseDefinitionList.Items.Clear();
      foreach (ParseDefinition retailerParseDefinition in this.retailerParseDefinitions)
      {
        ParseGroup parseGroup = new ParseGroup();
        // The ID travels with the list entry so LoadParseDefinition can fetch the full definition
        // for whichever entry is selected.
        parseGroup.ParseDefinitionID = retailerParseDefinition.ParseDefinitionID;
        parseGroup.ParseDefinitionName = retailerParseDefinition.ParseDefinitionName;
        // For example, a definition "Main" with ParseTimeMS 42 gets the title "Main
        // (<DateModified>) - 42ms ", including the trailing space.
        parseGroup.ParseTitle = string.Format("{0} ({1}) - {2}ms ", retailerParseDefinition.ParseDefinitionName, retailerParseDefinition.DateModified, retailerParseDefinition.ParseTimeMS);
        parseGroup.ValidParse = retailerParseDefinition.ValidParse;
        parseGroup.ParseTimeMS = retailerParseDefinition.ParseTimeMS;
        this._parseDefinitionList.Items.Add(parseGroup);
      }
    }

    /// <summary>
    /// Follows the same cache-or-reload pattern as PopulateParseDefinitionList, but stores the
    /// regex's ID in ID rather than ParseDefinitionID.
    /// </summary>
    public void PopulateRegExsList(bool reloadFromDB)
    {
      if (reloadFromDB)
        this.sellerRegularExpressions = this.pdHelper.LoadSellerRegularExpressions(this._currentRetailerId);
      this._RegExsList.Items.Clear();
      foreach (SellerRegularExpression regularExpression in this.sellerRegularExpressions)
      {
        ParseGroup parseGroup = new ParseGroup();
        parseGroup.ID = regularExpression.RegExID;
        parseGroup.ParseDefinitionName = regularExpression.RegExName;
        // The format places argument 1 first, so a regex "Sku" of type "price" timed at 12ms is
        // titled "PRICE Sku (<DateModified>) - 12ms ".
        parseGroup.ParseTitle = string.Format("{1} {0} ({2}) - {3}ms ", regularExpression.RegExName, regularExpression.RegExTypeName.ToUpper(), regularExpression.DateModified, regularExpression.ParseTimeMS);
        parseGroup.ValidParse = regularExpression.ValidParse;
        parseGroup.ParseTimeMS = regularExpression.ParseTimeMS;
        this._RegExsList.Items.Add(parseGroup);
      }
      // The type drop-down is filled from a stored procedure on every call, whatever reloadFromDB
      // says.
      DataView defaultView = new PriceLister.PLCommonLib.Lib.DbHelper().ExecuteCommand("PriceLister_dev.dbo.spRegExTypeList", 90).DefaultView;
      for (int index = 0; index < defaultView.Count; ++index)
      {
        string regExTypeName = defaultView[index]["regExTypeName"].ToString().Trim();
        // The type ID is read with int.Parse, so a null or non-numeric regExTypeID value throws
        // out of this method.
        int regExTypeId = int.Parse(defaultView[index]["regExTypeID"].ToString());
        RegExItem regExItem = new RegExItem();
        regExItem.RegExItemID = regExTypeId;
        regExItem.RegExItemName = regExTypeName;
        this.__SellerRegEx_RegExType_DD.Items.Add(regExItem);
      }
    }

    /// <summary>
    /// Inserts a field row at the 1-based position typed into _ParseDefinitionIndexToDelete, the
    /// same box the delete button reads.
    /// </summary>
    private void btnAddDefinition_Click(object sender, EventArgs e)
    {
      int position = 0;
      ucParseDefinition newRow = new ucParseDefinition(this._currentRetailerId);
      try
      {
        // Text that is empty or not a number throws here, and the catch below then appends the row
        // at the end.
        position = int.Parse(this._ParseDefinitionIndexToDelete.Text.Trim());
        // A position past the end is clamped to append. With 3 rows, typing 7 gives position 4.
        // With 3 rows, typing 2 moves rows 2 and 3 to 3 and 4, and the new row takes 2.
        if (position > this.panel1.Controls.Count + 1)
          position = this.panel1.Controls.Count + 1;
        foreach (ucParseDefinition row in this.panel1.Controls)
        {
          // Shifting is done before the new control is added, so the new row never shifts itself.
          // A position of zero or below adds no row, so nothing is shifted for it.
          if (position > 0 && row.SequenceID >= position)
            ++row.SequenceID;
        }
      }
      catch (Exception)
      {
        // Any exception in the parse or in the shifting loop falls back to appending after the
        // last row.
        position = this.panel1.Controls.Count + 1;
      }
      // Zero or a negative typed position adds no row.
      if (position > 0)
      {
        newRow.SequenceID = position;
        this.panel1.Controls.Add(newRow);
        // SetChildIndex puts the control at index position-1, so the panel's Controls order, which
        // BuildParseDefinitionRecordArrayFromForm reads, matches the SequenceID order.
        this.panel1.Controls.SetChildIndex(newRow, position - 1);
      }
      else
        MessageBox.Show("New ParseDefinition NOT added!");
      // The scroll position is reset to the top and every row re-runs its layout, because the
      // insertion can change other rows' sequence numbers.
      this.panel1.AutoScrollPosition = new Point(0, 0);
      foreach (ucParseDefinition control in this.panel1.Controls)
        control.ucParseDefinition_Layout();
      this.lblControlCount.Text = this.panel1.Controls.Count.ToString();
      this.panel1.Refresh();
      this.Refresh();
    }

    private void btnOK_Click(object sender, EventArgs e) => this.Close();

        /// <summary>
        /// Saving requires a non-empty currentParseDefinitionName, which LoadParseDefinition sets
        /// and btnNew clears, and a selected entry in the definition list.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
    {
      int selectedIndex = 0;
      if (this.currentParseDefinitionName == string.Empty)
      {
        MessageBox.Show("No ParseDefinition Name Found for current parse definition, please use Save AS function");
      }
      else
      {
        ParseDefinition pd = new ParseDefinition();
        ParseGroup selectedItem = (ParseGroup) this._parseDefinitionList.SelectedItem;
        if (selectedItem == null)
        {
          MessageBox.Show("No ParseDefinition was selected! - Please select a parse definition first");
        }
        else
        {
          // The saved name comes from the selected list entry, while the ID comes from
          // currentParseDefinitionID, which was set when the definition was last loaded.
          pd.ParseDefinitionName = selectedItem.ParseDefinitionName.ToString();
          pd.RetailerID = this._currentRetailerId;
          pd.ParseDefinitionID = this.currentParseDefinitionID;
          pd.CurrentUser = AuthenticatedUser.CurrentUser.UserName;
          selectedIndex = this._parseDefinitionList.SelectedIndex;
          // The helper receives errorManager by reference, and its failures are read from that
          // shared manager after the save instead of arriving as exceptions.
          ParseDefinitionHelper definitionHelper = new ParseDefinitionHelper(this.dbConnectionString, ref this.errorManager);
          // Passing false keeps each row's ParseDefinitionItemID on its record, so the saved
          // records carry the IDs of the loaded items.
          ParseDefinitionRecord[] parseDefinitionRecordArray = this.BuildParseDefinitionRecordArrayFromForm(false);
          pd.ParseDefinitionRecords = parseDefinitionRecordArray;
          ParseDefinitionLogicRecord[] definitionLogicRecordArrayFromForm = this.BuildParseDefinitionLogicRecordArrayFromForm(false);
          pd.ParseDefinitionLogicRecords = definitionLogicRecordArrayFromForm;
          bool priceAfterFirstRow = false;
          bool hasBasketPrice = false;
          // The warning fires when a PRICE row sits below the first row and a BASKETPRICE row also
          // exists.
          for (int index = 0; index <= pd.ParseDefinitionRecords.Length - 1; ++index)
          {
            if (parseDefinitionRecordArray[index].ParseDefinitionField == ParseDefinitionFieldTypes.BASKETPRICE)
              hasBasketPrice = true;
            if (parseDefinitionRecordArray[index].ParseDefinitionField == ParseDefinitionFieldTypes.PRICE && index > 0)
              priceAfterFirstRow = true;
          }
          // The warning only informs the user. After OK, the save continues.
          if (pd.ParseDefinitionRecords.Length > 1 & priceAfterFirstRow && hasBasketPrice)
          {
            MessageBox.Show(string.Format("Verify that {0} is PRICE and not BASKETPRICE.", pd.ParseDefinitionName), "Warning - Verify Parse Definition is PRICE or BASKETPRICE", MessageBoxButtons.OK);
          }
          foreach (ParseDefinitionRecord parseDefinitionRecord in pd.ParseDefinitionRecords)
          {
            // A PRODUCTCONDITION row's OverrideText must upper-case to one of the listed values.
            // It was trimmed during the build, so " new " passes and an empty override fails. The
            // first bad row aborts the save before anything is written.
            if (parseDefinitionRecord.ParseDefinitionField.ToString() == "PRODUCTCONDITION" && !(parseDefinitionRecord.OverrideText.ToUpper() == "UNKNOWN") && !(parseDefinitionRecord.OverrideText.ToUpper() == "NEW") && !(parseDefinitionRecord.OverrideText.ToUpper() == "USED") && !(parseDefinitionRecord.OverrideText.ToUpper() == "REFURBISHED") && !(parseDefinitionRecord.OverrideText.ToUpper() == "BROKEN") && !(parseDefinitionRecord.OverrideText.ToUpper() == "OEM") && !(parseDefinitionRecord.OverrideText.ToUpper() == "NEW_WITH_CONTRACT") && !(parseDefinitionRecord.OverrideText.ToUpper() == "NEW_WITH_CONTRACT_EXTENSION"))
            {
              MessageBox.Show("Invalid Override Text Value for ProductConditionType! Valid values are:\n NEW\n USED\n REFURBISHED\n BROKEN\n OEM\n NEW_WITH_CONTRACT\n NEW_WITH_CONTRACT_EXTENSION");
              MessageBox.Show("Parse Definition NOT save!");
              return;
            }
          }
          // The items needing approval are marked right after the save, and both calls run before
          // errorManager is checked.
          definitionHelper.SaveParseDefinition(pd);
          new ParseDefinitionGuard(this.dbConnectionString).SetParseDefinitionItemRequiringApproval(pd);
          if (this.errorManager.HasErrors())
          {
            MessageBox.Show("Error occured - Parse Definition Record NOT saved!");
            MessageBox.Show(this.errorManager.GetError(0).ErrorDescriptionSystem.ToString());
            // Only the first recorded error is shown. The reset keeps stale errors from failing
            // the next save.
            this.errorManager.ResetErrorManager();
          }
          else
          {
            MessageBox.Show("Successfully saved Parse Definition!");
            // The panels are reloaded from the still-selected entry, then the list is fetched
            // again from the database, and the selection is restored by position rather than by
            // ID.
            this.LoadParseDefinition();
            this.PopulateParseDefinitionList(true);
            this._parseDefinitionList.SelectedIndex = selectedIndex;
          }
        }
      }
    }

    /// <summary>
    /// Passing true zeroes every item ID, so the record array handed to the Save As dialog carries
    /// no item IDs of the loaded definition. Logic rows are not passed. The list is reloaded after
    /// the dialog closes, whatever its result.
    /// </summary>
    private void btnSaveAs_Click(object sender, EventArgs e)
    {
      SaveAs saveAs = new SaveAs(this._currentRetailerId, this.BuildParseDefinitionRecordArrayFromForm(true));
      saveAs.ShowDialog();
      this.PopulateParseDefinitionList(true);
    }

        /// <summary>
        /// Builds the field records in panel1 index order. A row loaded from the database reuses
        /// the record held in its Tag, so properties not copied below keep their loaded values, and
        /// that Tag object is changed in place. New rows get a fresh record.
        /// </summary>
        private ParseDefinitionRecord[] BuildParseDefinitionRecordArrayFromForm(bool clearParseDefinitionRecordId)
        {
            List<ParseDefinitionRecord> parseDefinitionRecordList =
                new List<ParseDefinitionRecord>();
            for (int index = 0; index < this.panel1.Controls.Count; ++index)
            {
                ucParseDefinition control = (ucParseDefinition) this.panel1.Controls[index];
                ParseDefinitionRecord definitionRecord = control.Tag as ParseDefinitionRecord;
                if (definitionRecord == null)
                    definitionRecord = new ParseDefinitionRecord();
                // The flag chooses between keeping the row's item ID (Save, test parse) and
                // zeroing it (Save As).
                if (!clearParseDefinitionRecordId)
                    definitionRecord.ParseDefinitionItemID = control.ParseDefinitionItemID;
                else
                    definitionRecord.ParseDefinitionItemID = 0;
                definitionRecord.SequenceID = control.SequenceID;
                // Text fields are trimmed before they are stored, but ReplaceText1 to ReplaceText5
                // are copied as typed, so leading or trailing spaces in a replacement are kept.
                definitionRecord.BeginText = control.BeginText.Trim();
                definitionRecord.BeginTextPad = control.BeginTextPad;
                definitionRecord.EndText = control.EndText.Trim();
                definitionRecord.EndTextPad = control.EndTextPad;
                definitionRecord.ParseDefinitionField = control.ParseDefinitionField;
                definitionRecord.FieldEnrollment = control.FieldEnrollment;
                definitionRecord.RegularExpression = control.RegularExpression.Trim();
                definitionRecord.BeginLocationBoundaryText = control.BeginLocationBoundaryText.Trim();
                definitionRecord.BeginLocationBoundary = control.BeginLocationBoundary;
                definitionRecord.EndLocationBoundaryText = control.EndLocationBoundaryText.Trim();
                definitionRecord.EndLocationBoundary = control.EndLocationBoundary;
                definitionRecord.PrependText = control.PrePendText.Trim();
                definitionRecord.AppendText = control.AppendText.Trim();
                definitionRecord.OverrideText = control.OverrideText.Trim();
                definitionRecord.MinimumLength = control.MinimumLength;
                definitionRecord.MaximumLength = control.MaximumLength;
                definitionRecord.MinimumValue = control.MinimumValue;
                definitionRecord.MaximumValue = control.MaximumValue;
                definitionRecord.FindText1 = control.FindText1.Trim();
                definitionRecord.ReplaceText1 = control.ReplaceText1;
                definitionRecord.FindText2 = control.FindText2.Trim();
                definitionRecord.ReplaceText2 = control.ReplaceText2;
                definitionRecord.FindText3 = control.FindText3.Trim();
                definitionRecord.ReplaceText3 = control.ReplaceText3;
                definitionRecord.FindText4 = control.FindText4.Trim();
                definitionRecord.ReplaceText4 = control.ReplaceText4;
                definitionRecord.FindText5 = control.FindText5.Trim();
                definitionRecord.ReplaceText5 = control.ReplaceText5;
                definitionRecord.RetrieveURLAndAppendData = control.RetrieveURLAndAppendData;
                definitionRecord.NotExists = control.NotExists;
                definitionRecord.Exists = control.Exists;
                definitionRecord.IgnoreCase = control.IgnoreCase;
                definitionRecord.RemoveHTMLTags = control.RemoveHTMLTags;
                definitionRecord.RemoveWhiteSpace = control.RemoveWhiteSpace;
                definitionRecord.RemoveNumbers = control.RemoveNumbers;
                definitionRecord.RemoveCharacters = control.RemoveCharacters;
                definitionRecord.TranslateHTMLEncoding = control.TranslateHTMLEncoding;
                definitionRecord.ConvertCurrency = control.ConvertCurrency;
                definitionRecord.ValidateNumericData = control.ValidateNumericData;
                definitionRecord.ValidateCharacterData = control.ValidateCharacterData;
                definitionRecord.ValidateDate = control.ValidateDate;
                definitionRecord.ValidateURL = control.ValidateURL;
                definitionRecord.ValidateNoHTMLTags = control.ValidateNOHTMLTags;
                definitionRecord.ProductAttributeTypeID = control.ProductAttributeTypeID;
                definitionRecord.Notes = control.Notes.Trim();
                definitionRecord.ContentSourceID = control.ContentSourceID;
                definitionRecord.ContentDestinationID = control.ContentDestinationID;
                definitionRecord.StartMarker = control.StartMarker.Trim();
                definitionRecord.EndMarker = control.EndMarker.Trim();
                parseDefinitionRecordList.Add(definitionRecord);
            }

            return parseDefinitionRecordList.ToArray();
        }

        /// <summary>
        /// Unlike the field builder, every logic record is created new, so only the properties
        /// copied here reach the result. Order follows panel2's Controls index order.
        /// </summary>
        private ParseDefinitionLogicRecord[] BuildParseDefinitionLogicRecordArrayFromForm(
      bool clearParseDefinitionLogicRecordID)
    {
      ArrayList arrayList = new ArrayList();
      for (int index = 0; index < this.panel2.Controls.Count; ++index)
      {
        ParseDefinitionLogicRecord definitionLogicRecord = new ParseDefinitionLogicRecord();
        ucParseDefinitionLogic control = (ucParseDefinitionLogic) this.panel2.Controls[index];
        definitionLogicRecord.SequenceID = control.SequenceID;
        if (!clearParseDefinitionLogicRecordID)
          definitionLogicRecord.ParseDefinitionLogicRecordID = control.ParseLogicItemID;
        else
          definitionLogicRecord.ParseDefinitionLogicRecordID = 0;
        definitionLogicRecord.LogicA = control.LogicA;
        definitionLogicRecord.LogicB = control.LogicB;
        definitionLogicRecord.LogicC = control.LogicC;
        definitionLogicRecord.ParseCompareType = control.ParseCompareType;
        definitionLogicRecord._Object = control._Object;
        definitionLogicRecord.PreProcess = control.PreProcess;
        arrayList.Add(definitionLogicRecord);
      }
      // The untyped ArrayList is converted with an element type so the cast to
      // ParseDefinitionLogicRecord[] succeeds.
      return (ParseDefinitionLogicRecord[]) arrayList.ToArray(typeof (ParseDefinitionLogicRecord));
    }

    /// <summary>
    /// The record is kept in Tag so BuildParseDefinitionRecordArrayFromForm can reuse it on save.
    /// Rows are appended, so panel order follows the order of the source array.
    /// </summary>
    private ucParseDefinition AddParseDefinitionRecordToLayout(
      ParseDefinitionRecord parseDefinitionRecord)
    {
      ucParseDefinition control = new ucParseDefinition(this._currentRetailerId);
      control.SetParseDefinitionRecord(parseDefinitionRecord);
      control.Tag = parseDefinitionRecord;
      this.panel1.Controls.Add(control);
      return control;
    }

    /// <summary>
    /// Logic rows copy each property onto the control and keep no Tag, which matches the logic
    /// builder creating fresh records.
    /// </summary>
    private void AddParseLogicRecordToLayout(ParseDefinitionLogicRecord pdlr)
    {
      ucParseDefinitionLogic control = new ucParseDefinitionLogic();
      control.ParseLogicItemID = pdlr.ParseDefinitionLogicRecordID;
      control.SequenceID = pdlr.SequenceID;
      control._Object = pdlr._Object;
      control.LogicA = pdlr.LogicA;
      control.LogicB = pdlr.LogicB;
      control.LogicC = pdlr.LogicC;
      control.ParseCompareType = pdlr.ParseCompareType;
      control.PreProcess = pdlr.PreProcess;
      this.panel2.Controls.Add(control);
    }

    /// <summary>
    /// Clears the loaded state and both panels, then opens Save As with an empty record array,
    /// because panel1 is now empty. The empty name makes btnSave refuse to save until a definition
    /// is loaded again.
    /// </summary>
    private void btnNew_Click(object sender, EventArgs e)
    {
      this.currentParseDefinitionID = Guid.Empty;
      this.panel1.Controls.Clear();
      this.panel2.Controls.Clear();
      this.currentParseDefinitionName = "";
      this.btnSaveAs_Click(sender, e);
      this._TabControl1.Visible = false;
    }

    /// <summary>
    /// New logic rows are always appended, and their SequenceID is count+1. With 2 rows, the new
    /// one gets 3.
    /// </summary>
    private void btnAddLogicDefinition_Click(object sender, EventArgs e)
    {
      ucParseDefinitionLogic control = new ucParseDefinitionLogic();
      control.SequenceID = this.panel2.Controls.Count + 1;
      this.panel2.Controls.Add(control);
      this.panel2.AutoScrollPosition = new Point(0, 0);
      foreach (ucParseDefinitionLogic logicRow in this.panel2.Controls)
        logicRow.ucParseDefinition_Layout();
      this.lblLogicDefinitionControlCount.Text = this.panel2.Controls.Count.ToString();
      this.panel2.Refresh();
      this.Refresh();
    }

        /// <summary>
        /// Removes the logic row whose 1-based number is in _logicDefinition. Typing "3" deletes
        /// the database item of Controls[2] before removing that control.
        /// </summary>
        private void btnRemoveDefinition_Click(object sender, EventArgs e)
    {
      try
      {
        ucParseDefinitionLogic control =
            (ucParseDefinitionLogic) this.panel2.Controls[int.Parse(this._logicDefinition.Text) - 1];
        this.dbHelper2.DeleteParseLogicItem(control.ParseLogicItemID);
        this.panel2.Controls.RemoveAt(int.Parse(this._logicDefinition.Text) - 1);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
      this.panel2.AutoScrollPosition = new Point(0, 0);
      // Remaining logic rows are renumbered from 1 in panel order. Rows 1, 2 and 3 with 2 removed
      // become 1 and 2.
      int sequenceID = 1;
      foreach (ucParseDefinitionLogic control in this.panel2.Controls)
      {
        control.SequenceID = sequenceID;
        ++sequenceID;
        control.ucParseDefinition_Layout();
      }
      this.lblLogicDefinitionControlCount.Text = this.panel2.Controls.Count.ToString();
      this.panel2.Refresh();
      this.Refresh();
    }

    private void btnDeleteParseDefinition_Click(object sender, EventArgs e)
    {
      // The database delete and the removal run only after a Yes. Renumbering and relayout run
      // whichever button was pressed.
      if (MessageBox.Show(string.Format("Are you sure you want to delete the following sequence?\n{0}", this._ParseDefinitionIndexToDelete.Text), "Confirm Delete", MessageBoxButtons.YesNo) == DialogResult.Yes)
      {
        try
        {
          // The typed number is 1-based. The item is deleted in the database first and then
          // removed from the panel. A bad number throws before either step.
          ucParseDefinition control = (ucParseDefinition) this.panel1.Controls[int.Parse(this._ParseDefinitionIndexToDelete.Text) - 1];
          this.dbHelper2.DeleteParseDefinitionItem(control.ParseDefinitionItemID);
          this.panel1.Controls.RemoveAt(int.Parse(this._ParseDefinitionIndexToDelete.Text) - 1);
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message);
        }
      }
      this.panel1.AutoScrollPosition = new Point(0, 0);
      // Field rows are renumbered from 1 in panel order, so SequenceIDs stay contiguous after a
      // removal.
      int sequenceID = 1;
      foreach (ucParseDefinition control in this.panel1.Controls)
      {
        control.SequenceID = sequenceID;
        ++sequenceID;
        control.ucParseDefinition_Layout();
      }
      this.lblControlCount.Text = this.panel1.Controls.Count.ToString();
      this.panel1.Refresh();
      this.Refresh();
    }

    /// <summary>
    /// The tab control is made visible again, after btnNew hid it, before the selected definition
    /// loads.
    /// </summary>
    private void _showParseDefinition(object sender, EventArgs e)
    {
      this._TabControl1.Visible = true;
      this.LoadParseDefinition();
    }

        /// <summary>
        /// Both panels are cleared first, so with no selection the user is left with empty panels
        /// and a prompt.
        /// </summary>
        private void LoadParseDefinition()
        {
            this.panel1.Controls.Clear();
            this.panel2.Controls.Clear();
            ParseGroup selectedItem = (ParseGroup) this._parseDefinitionList.SelectedItem;
            if (selectedItem == null)
            {
                MessageBox.Show("Please select a parse definition", this.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                ParseDefinition parseDefinition =
                    this.pdHelper.GetParseDefinition(selectedItem.ParseDefinitionID);
                ParseDefinitionGuard definitionGuard = new ParseDefinitionGuard(this.dbConnectionString);
                if (parseDefinition.ParseDefinitionRecords != null)
                {
                    for (int index = 0; index < parseDefinition.ParseDefinitionRecords.GetLength(0); ++index)
                    {
                        ParseDefinitionRecord parseDefinitionRecord = parseDefinition.ParseDefinitionRecords[index];
                        ucParseDefinition uc = this.AddParseDefinitionRecordToLayout(parseDefinitionRecord);
                        // Each record is checked one at a time for pending approval, and the rows
                        // waiting for it are flagged on their controls.
                        if (definitionGuard.IsWaitingApproval(parseDefinitionRecord.ParseDefinitionItemID))
                            uc.SetPendingApproval();
                    }
                }

                this.panel1.AutoScrollPosition = new Point(0, 0);
                foreach (ucParseDefinition control in this.panel1.Controls)
                    control.ucParseDefinition_Layout();
                this.lblControlCount.Text = this.panel1.Controls.Count.ToString();
                this.panel1.Refresh();
                this.Refresh();
                // The current ID and name are updated only when a definition was actually loaded.
                // btnSave depends on both.
                this.currentParseDefinitionID = parseDefinition.ParseDefinitionID;
                this.currentParseDefinitionName = parseDefinition.ParseDefinitionName;
                if (parseDefinition.ParseDefinitionLogicRecords != null)
                {
                    for (int index = 0; index < parseDefinition.ParseDefinitionLogicRecords.GetLength(0); ++index)
                        this.AddParseLogicRecordToLayout(parseDefinition.ParseDefinitionLogicRecords[index]);
                }

                this.lblLogicDefinitionControlCount.Text = this.panel2.Controls.Count.ToString();
                this.panel2.AutoScrollPosition = new Point(0, 0);
                foreach (ucParseDefinitionLogic control in this.panel2.Controls)
                    control.ucParseDefinition_Layout();
                this.panel2.Refresh();
            }
        }

        /// <summary>
        /// Pairs panel1 rows with the records of pds[0] by index and ignores any further
        /// definitions. The records must be in the same order and at least as many as the rows,
        /// which holds when they were built from this panel.
        /// </summary>
        private void UpdateParseDefinitionView(ParseDefinition[] pds)
    {
      for (int index = 0; index < this.panel1.Controls.Count; ++index)
      {
        ucParseDefinition control = (ucParseDefinition) this.panel1.Controls[index];
        control.ParsedData1 = pds[0].ParseDefinitionRecords[index].ParsedData1;
        control.ParsedData2 = pds[0].ParseDefinitionRecords[index].ParsedData2;
        // Rows whose record did not parse validly turn red, and the rest turn green.
        if (!pds[0].ParseDefinitionRecords[index].ValidParse)
          control.BackColor = Color.Red;
        else
          control.BackColor = Color.Green;
      }
      this.panel1.Refresh();
    }

        /// <summary>
        /// Test-parses the unsaved rows on screen rather than the stored definition, with item IDs
        /// kept.
        /// </summary>
        private void btnParseCurrent_Click(object sender, EventArgs e)
    {
      // ClearAllBoxes runs before the results are shown, because ShowParsedContent only appends.
      this.ClearAllBoxes();
      ParseDefinition parseDefinition = new ParseDefinition();
      parseDefinition.RetailerID = this._currentRetailerId;
      ParseDefinitionRecord[] definitionRecordArrayFromForm = this.BuildParseDefinitionRecordArrayFromForm(false);
      parseDefinition.ParseDefinitionRecords = definitionRecordArrayFromForm;
      ParseDefinitionLogicRecord[] definitionLogicRecordArrayFromForm = this.BuildParseDefinitionLogicRecordArrayFromForm(false);
      parseDefinition.ParseDefinitionLogicRecords = definitionLogicRecordArrayFromForm;
      ParseManager parseManager = new ParseManager();
      parseManager.ParseDefinitions = new ParseDefinition[1]
      {
        parseDefinition
      };
      parseManager.SetCookieManager = this.cookieManager;
      string content = this.webContent;
      // In edit mode, the hand-edited text in _webContent2 is parsed instead of the original
      // webContent.
      if (this.editModeCB.Checked)
        content = this._webContent2.Text;
      parseManager.Parse(content);
      // Only the buffers the parse reports as modified are written back, so the other boxes keep
      // their earlier text. A changed Content1 replaces _webContent2, which the next edit-mode
      // parse reads.
      if (parseManager.Content1Modified)
        this._webContent2.Text = parseManager.Content1;
      if (parseManager.Content3Modified)
        this._Content3.Text = parseManager.Content3;
      if (parseManager.Content4Modified)
        this._Content4.Text = parseManager.Content4;
      if (parseManager.Content5Modified)
        this._Content5.Text = parseManager.Content5;
      ParsedContent pc = parseManager.GetParsedContent;
      this.ShowParsedContent(pc);
      // The view reads ParsedData and ValidParse from the same record objects that were handed to
      // the ParseManager.
      this.UpdateParseDefinitionView(new ParseDefinition[1]
      {
        parseDefinition
      });
      this._ParseDefinitionStatus.Text = parseDefinition.ValidParse.ToString();
      // ParseDefinitions[0] is the same object assigned above, so its ParseTimeMS belongs to this
      // run.
      this.__ParseTimeMS2.Text = string.Format("{0}ms", parseManager.ParseDefinitions[0].ParseTimeMS.ToString());
    }

        /// <summary>
        /// Appends every list from the parse result into the result list boxes. Some lists feed
        /// both a main box and a *BM box, some pairs merge into one box, and fields without a box
        /// of their own go to _misc with a label. A Model "X100", for example, becomes "Model:X100"
        /// in _misc and "X100" in listBoxModelBM.
        /// </summary>
        private void ShowParsedContent(ParsedContent pc)
        {
            foreach (string str in pc.ShortDescription)
            {
                this._shortDescription.Items.Add(str);
                listBoxShortDescriptionBM.Items.Add(str);
            }
            foreach (string str in pc.ShortDescription2)
                this._shortDescription2.Items.Add(str);
            foreach (string str in pc.LongDescription)
            {
                this._longDescription.Items.Add(str);
                listBoxLongDescriptionBM.Items.Add(str);
            }
            foreach (string str in pc.Price)
                this._price.Items.Add(str);
            foreach (string str in pc.ListPrice)
                this._listPrice.Items.Add(str);
            foreach (string str in pc.PriceWOVat)
                this._vatPrice.Items.Add(str);
            // Rebate1 and Rebate2 share _mailInRebate, with Rebate1 values listed first. Discount1
            // and Discount2 share _instantRebate in the same way.
            foreach (string str in pc.Rebate1)
                this._mailInRebate.Items.Add(str);
            foreach (string str in pc.Rebate2)
                this._mailInRebate.Items.Add(str);
            foreach (string str in pc.Discount1)
                this._instantRebate.Items.Add(str);
            foreach (string str in pc.Discount2)
                this._instantRebate.Items.Add(str);
            foreach (string str in pc.Manufacturer)
                this._manufacturer.Items.Add(str);
            foreach (string str in pc.ManufacturerPartNumber)
                this._manufacturerPartNumber.Items.Add(str);
            foreach (string str in pc.QuantityInStock)
                this._quantityInStock.Items.Add(str);
            foreach (string str in pc.UPC)
                this._upc.Items.Add(str);
            foreach (string str in pc.SalesRank)
                this._SalesRank.Items.Add(str);
            foreach (string str in pc.RetailerProductID)
                this._RetailerProductID.Items.Add(str);
            foreach (string str in pc.RetailerPartNumber)
                this._RetailerPartNumber.Items.Add(str);
            foreach (string str in pc.StockDescription)
                this._stock.Items.Add(str);
            foreach (string str in pc.ShippingCost)
                this._ShippingCost.Items.Add(str);
            foreach (string str in pc.ProductImageURL)
            {
                this._ProductImageURL.Items.Add(str);
                this.listBoxProductImageUrlBM.Items.Add(str);
            }
            foreach (string str in pc.CategoryHTML)
                this._CategoryHTML.Items.Add(str);
            foreach (string str in pc.Misc)
                this._misc.Items.Add(str);
            // GameFormatID has no box of its own, so it is prefixed to stay distinguishable inside
            // _misc.
            foreach (string str in pc.GameFormatID)
                this._misc.Items.Add(string.Format("GameFormatID:{0}", str));
            foreach (string str in pc.GameFormatName)
                this._GameFormatName.Items.Add(str);
            foreach (string str in pc.GamesESRBRating)
                this._GameESRBRating.Items.Add(str);
            foreach (string str in pc.GameDeveloperName)
                this._GameDeveloper.Items.Add(str);
            foreach (string str in pc.GameDeveloperID)
                this._misc.Items.Add(string.Format("GameDeveloperID:{0}", str));
            foreach (string str in pc.SeoKeywords)
                this._misc.Items.Add(string.Format("SEOKeywords:{0}", str));
            foreach (string str in pc.SeoTitle)
                this._misc.Items.Add(string.Format("SEOTitle:{0}", str));
            foreach (string str in pc.SeoDescription)
                this._misc.Items.Add(string.Format("SEODescription:{0}", str));
            foreach (string str in pc.ProductReviewAverageValue)
                this._misc.Items.Add(string.Format("ProductReviewAvgValue:{0}", str));
            foreach (string str in pc.ProductReviewCount)
                this._misc.Items.Add(string.Format("ProductReviewCount:{0}", str));
            foreach (string str in pc.ProductReviewTotalPossible)
                this._misc.Items.Add(string.Format("ProductReviewTotalPossible:{0}", str));
            foreach (string str in pc.Model)
            {
                this._misc.Items.Add(string.Format("Model:{0}", str));
                this.listBoxModelBM.Items.Add(str);
            }
            foreach (string str in pc.Attribute)
                this._misc.Items.Add(string.Format("Attribute:{0}", str));
            // Offers are added as Offer objects, not strings, so the list box shows whatever text
            // the Offer type gives.
            foreach (Offer offer in pc.Offers)
                this._Offers.Items.Add(offer);
            foreach (string str in pc.BasketPrice)
                this._basketPrice.Items.Add(str);
            foreach (string str in pc.NewWithContractExtension)
                this._newWithContractExtensionPrice.Items.Add(str);
            foreach (string str in pc.NewWithNewContract)
                this._newWithNewContractPrice.Items.Add(str);
            foreach (string str in pc.ProductNotFound)
                this._productNotFound.Items.Add(str);
            foreach (string str in pc.ProductTitle)
                this.listBoxProductTitleBM.Items.Add(str);
            foreach (string str in pc.BrandLogoURL)
                this.listBoxBrandLogoUrlBM.Items.Add(str);
            foreach (string str in pc.VideoURL)
                this.listBoxVideoUrlBM.Items.Add(str);
            foreach (string str in pc.SKU)
                this.listBoxSKUBM.Items.Add(str);
            // ProductReviewCount is shown twice: once with a prefix in _misc, and once unprefixed
            // here.
            foreach (string str in pc.ProductReviewCount)
                this.listBoxReviewCountBM.Items.Add(str);
            foreach (string str in pc.Price)
                this.listBoxPriceBM.Items.Add(str);
            foreach (string str in pc.UPC)
                this.listBoxUPCBM.Items.Add(str);
            foreach (string str in pc.APlusContent)
                this.listBoxAPlusContentBM.Items.Add(str);
            foreach (string str in pc.Color)
                this.listBoxColorBM.Items.Add(str);
            foreach (string str in pc.Flavor)
                this.listBoxFlavorBM.Items.Add(str);
            foreach (string str in pc.ProductRank)
                this.listBoxProductRankBM.Items.Add(str);
        }
    }
}
