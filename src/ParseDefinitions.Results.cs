/*
 * Validates a retailer's parse definitions, runs a ParseManager over the fetched or hand-edited
 * page content, and shows the parsed values in one list box per field. The manager from the latest
 * parse is kept so that hovering over a listed value can show, as a tooltip, the name of the
 * definition that produced it. Other handlers delete, create, import and reload definitions,
 * prepend timestamped seller notes, search and highlight text in the content boxes, render content
 * in browser controls and show offer details. Handlers share state through form fields such as
 * webContent, myParsedManager, retailerParseDefinitions, parseType and parseDefName.
 */
using System;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PriceLister.PLCommonLib;
using PriceLister.PLCommonLib.Types;
using PLManager.types;
namespace PLManager
{
	public partial class ParseDefinitions : System.Windows.Forms.Form
	{
		

		/// <summary>
		/// Clears the result boxes, checks every definition record, and then parses. The first
		/// PRODUCTCONDITION record whose override text (compared upper-cased) is outside the
		/// accepted set shows two messages and stops before any parsing. The boxes stay cleared in
		/// that case.
		/// </summary>
		private void btnParseAll_Click(object sender, System.EventArgs e)
		{
			
			// Clearing first means no values from an earlier parse stay on screen, whether this
			// run is aborted or yields fewer values.
			ClearAllBoxes();

			//** test parse definitions for validity
			foreach(ParseDefinition pd in retailerParseDefinitions)
			{
				foreach(ParseDefinitionRecord pdr in pd.ParseDefinitionRecords)
				{
					if (pdr.ParseDefinitionField.ToString() == "PRODUCTCONDITION" &&
						pdr.OverrideText.ToUpper() != "UNKNOWN" &&
						pdr.OverrideText.ToUpper() != "NEW" &&
						pdr.OverrideText.ToUpper() != "USED" &&
						pdr.OverrideText.ToUpper() != "REFURBISHED" &&
						pdr.OverrideText.ToUpper() != "BROKEN" &&
						pdr.OverrideText.ToUpper() != "OEM" &&
						pdr.OverrideText.ToUpper() != "NEW_WITH_CONTRACT" &&
						pdr.OverrideText.ToUpper() != "NEW_WITH_CONTRACT_EXTENSION")
					{
						MessageBox.Show("Invalid Override Text Value for ProductConditionType! Valid values are:\n NEW\n USED\n REFURBISHED\n BROKEN\n OEM\n NEW_WITH_CONTRACT\n NEW_WITH_CONTRACT_EXTENSION") ;
						MessageBox.Show(string.Format("Please fix Parse Definition before continuing:{0}",pdr.ParseDefinitionName));
						return;
					}

				}

			}

			// The manager gets the current definitions and cookie manager before Parse is called.
			ParseManager pm = new ParseManager();
			pm.ParseDefinitions = this.retailerParseDefinitions;
			pm.SetCookieManager = this.cookieManager;
			// In edit mode the hand-edited text from _webContent2 replaces the webContent field
			// before parsing. Later parses and the HTML preview tab, which renders webContent,
			// then see the edited text.
			if (editModeCB.Checked)
			{
				webContent = _webContent2.Text;
				pm.Parse(webContent);
			}
			else
			{
				pm.Parse(webContent);
			}
			// The manager is kept because the tooltip handlers below look up definition names
			// through myParsedManager. The names shown then match the values from this same parse.
			myParsedManager = pm;
			_parsedContent = pm.GetParsedContent;
			_parsedValues = pm.GetParsedValueInfos();
			// Definitions are read back from the manager after parsing, so the form holds whatever
			// set the manager ends up with.
			retailerParseDefinitions = pm.ParseDefinitions;
			this.ShowParsedContent(_parsedContent);
			PopulateParseDefinitionList(false);
			tabControl2.SelectedIndex = 0;
			
		}

		/// <summary>
		/// Empties every parsed-value list box, the offer detail text boxes and the BM list boxes.
		/// Both parsing and deletion call it, so no stale results stay on screen.
		/// </summary>
		private void ClearAllBoxes()
		{
			_shortDescription.Items.Clear();
			_shortDescription2.Items.Clear();
			_longDescription.Items.Clear();
			_price.Items.Clear();
			_listPrice.Items.Clear();
			_instantRebate.Items.Clear();
			_mailInRebate.Items.Clear();
			_manufacturer.Items.Clear();
			_manufacturerPartNumber.Items.Clear();
			_stock.Items.Clear();
			_quantityInStock.Items.Clear();
			_upc.Items.Clear();
			_SalesRank.Items.Clear();
			_RetailerPartNumber.Items.Clear();
			_RetailerProductID.Items.Clear();
			_ShippingCost.Items.Clear();
			_ProductImageURL.Items.Clear();
			_CategoryHTML.Items.Clear();
			_misc.Items.Clear();
			_GameFormatName.Items.Clear();
			_GameDeveloper.Items.Clear();
			_GameESRBRating.Items.Clear();
			_basketPrice.Items.Clear();
			_newWithContractExtensionPrice.Items.Clear();
			_newWithNewContractPrice.Items.Clear();
			_productNotFound.Items.Clear();
			_vatPrice.Items.Clear();
			_Offers.Items.Clear();

			_OfferTitle.Text = string.Empty;
			_OfferDetails.Text = string.Empty;
			_OfferStartDate.Text = string.Empty;
			_OfferEndDate.Text = string.Empty;
			_OfferRestrictions.Text = string.Empty;
			_isProductSpecific.Text = string.Empty;
            _OfferTags.Text = string.Empty;
            _OfferLandingPage.Text = string.Empty; 
        
            listBoxBrandLogoUrlBM.Items.Clear();
            listBoxVideoUrlBM.Items.Clear();
            listBoxProductImageUrlBM.Items.Clear();
            listBoxProductTitleBM.Items.Clear();
            listBoxShortDescriptionBM.Items.Clear();
            listBoxLongDescriptionBM.Items.Clear();
            listBoxSKUBM.Items.Clear();
            listBoxModelBM.Items.Clear();
            listBoxUPCBM.Items.Clear();
            listBoxAPlusContentBM.Items.Clear();
            listBoxReviewCountBM.Items.Clear();
            listBoxColorBM.Items.Clear();
            listBoxFlavorBM.Items.Clear();
        }

		/// <summary>
		/// Asks for confirmation, then deletes the selected definition under the current user's
		/// name, reloads the list, clears the results and hides the tab control. Any exception goes
		/// to errorManager instead of a message box. That includes an empty selection, which fails
		/// when the null item's ID is read, and an ID string that does not parse as a Guid.
		/// </summary>
		private void _DeleteCurrentParseDefinition_Click(object sender, System.EventArgs e)
		{
			if (System.Windows.Forms.MessageBox.Show(string.Format("Are you sure you want to delete the following parse definition?\n{0}",_parseDefinitionList.SelectedItem),"Confirm Delete", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				try
				{
					Guid parseDefinitionId;
					ParseGroup pg  = (ParseGroup)_parseDefinitionList.SelectedItem;
					parseDefinitionId = new Guid(pg.ParseDefinitionID.ToString().Trim());
					dbHelper2.DeleteParseDefinition(parseDefinitionId, AuthenticatedUser.CurrentUser.UserName);
					this.PopulateParseDefinitionList(true);
					this.ClearAllBoxes();
					this._TabControl1.Visible = false;
                }
				catch(Exception ex)
				{
                    errorManager.AddSystemError(ex.Message, "Error while deleing parse definition", 0);
				}
			}

        }




        private void _webContent_LocationChanged(object sender, System.EventArgs e)
		{

		}


		/// <summary>
		/// Counts and highlights every case-insensitive match of _findText in _webContent2. Both
		/// strings are lower-cased on each search. Each next search starts just past the previous
		/// match, so matches never overlap. For example, "abcab" searched for "ab" hits at 0, then
		/// at 3; the search from 5 returns -1 and the count is 2. "aaa" searched for "aa" counts 1.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{		
			int occurenceCount = 0;
			int currentPosition = 0;
			int originalIdx = 0;
			bool endOfText = false;
			
			_webContent2.ForeColor = Color.Black;

			currentPosition = _webContent2.Text.ToLower().IndexOf(this._findText.Text.ToLower(),0);

			// A match anywhere, from position 0 on, is highlighted and counted; an empty search
			// text counts nothing.
			if (currentPosition >= 0 && this._findText.Text != string.Empty)
			{
				while (endOfText == false)
				{
					occurenceCount++;
					_webContent2.SelectionStart = currentPosition;
					_webContent2.SelectionLength = this._findText.Text.Length;
					_webContent2.SelectionColor = Color.Red;
					_webContent2.SelectionBackColor = Color.Yellow;
					originalIdx = currentPosition;
					currentPosition = _webContent2.Text.ToLower().IndexOf(this._findText.Text.ToLower(),currentPosition + this._findText.Text.ToLower().Length);
		                                  
					// IndexOf returns -1 once no match is left, and -1 is never greater than the
					// last index, so this ends the loop. The last match stays selected.
					if (currentPosition <= originalIdx)
					{
						endOfText = true;
					}		
				}			
			}

			this._OccurencesFound.Text = occurenceCount.ToString();			
		}

		/// <summary>
		/// Applies the checkbox state to the main content box's word wrap.
		/// </summary>
		private void _wordWrap_CheckedChanged(object sender, System.EventArgs e)
		{
			if (_wordWrap.Checked)
			{
				_webContent2.WordWrap = true;
			}
			else
			{
				_webContent2.WordWrap = false;
			}
		}

		/// <summary>
		/// Saves ten empty default definitions in order. An exception stops the remaining saves,
		/// but the ones already saved stay. It is shown in a message box, and the list is reloaded
		/// and the tab control hidden either way.
		/// </summary>
		private void _CreateDefaultParseDefinitions_Click(object sender, System.EventArgs e)
		{

			try 
			{

			
				SaveNewParseDefinition("Short Description Extraction 1");
				SaveNewParseDefinition("Price Extraction 1");
				SaveNewParseDefinition("Shipping Estimate Extraction 1");
				SaveNewParseDefinition("Shipping Cost Extraction 1");
				SaveNewParseDefinition("Category Extraction 1");
				SaveNewParseDefinition("Product Image Path Extraction 1");
				SaveNewParseDefinition("Retailer ProductID (URL) Extraction 1");
				SaveNewParseDefinition("Retailer Part # Extraction 1");
				SaveNewParseDefinition("Manufacturer Name Extraction 1");
				SaveNewParseDefinition("Manufacturer Part # Extraction 1");

			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
			PopulateParseDefinitionList(true);
			this._TabControl1.Visible = false;
		}


		/// <summary>
		/// Builds a definition with an empty Guid, the GENERAL genre, the current retailer and an
		/// empty, non-null record array, and saves it. Each call creates its own
		/// ParseDefinitionHelper from the connection string and passes the shared errorManager by
		/// reference.
		/// </summary>
		private void SaveNewParseDefinition(string parseDefinitionName)
		{
			ParseDefinition pd = new ParseDefinition();
			pd.ParseDefinitionID = Guid.Empty;
			pd.ParseDefinitionName = parseDefinitionName;
			pd.Genre = GenreTypes.GENERAL;
			pd.RetailerID = this._currentRetailerId;
			ParseDefinitionHelper dbHelper = new ParseDefinitionHelper(this.dbConnectionString, ref this.errorManager);
			pd.ParseDefinitionRecords = new ParseDefinitionRecord[0];
			dbHelper.SaveParseDefinition(pd);
		}

		
		/// <summary>
		/// ShowDialog blocks until the import dialog closes, so the list reload afterwards picks up
		/// whatever it imported.
		/// </summary>
		private void _Import_Click(object sender, System.EventArgs e)
		{
			this._TabControl1.Visible = false;
			Import imp = new Import(_currentRetailerId);
			imp.ShowDialog();
			PopulateParseDefinitionList(true);
		}

		
		/// <summary>
		/// Reloads the definition list on demand.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			PopulateParseDefinitionList(true);
		}

	
		/// <summary>
		/// Prepends a new note to the retailer's stored notes. A note that is empty or only
		/// whitespace is refused and the cursor goes back to the note box. The result has the form
		/// "&lt;current date and time&gt;-&lt;note&gt;\n&lt;existing notes&gt;", so the newest note
		/// comes first.
		/// </summary>
		private void btnNote_Click(object sender, System.EventArgs e)
		{
			string existingNotes = string.Empty;
			string note = string.Empty;
			if (this._NewNote.Text.Trim() == string.Empty)
			{
				System.Windows.Forms.MessageBox.Show("No note to add!");
				this._NewNote.Focus();
				return;

			}

			try 
			{
				// If reading the existing notes fails, the note is saved as if there were none.
				existingNotes = dbHelper.GetPLManagerNotes(_currentRetailerId);
			}
			catch 
			{
				existingNotes = string.Empty;
			}
			note = this._NewNote.Text.Trim();
			note = string.Format("{2}-{0}\n{1}",note,existingNotes,DateTime.Now.ToString());
			dbHelper.UpdatePLManagerSellerNote(note, _currentRetailerId);
			// Reloads the displayed note from storage so the box shows what was saved.
			LoadSellerNote(this._currentRetailerId);
		}

		private void label26_Click(object sender, System.EventArgs e)
		{

		}

		private void webBrowser1_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
		{
		}

		private void button4_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Double-clicking the tab control renders the selected tab's content in that tab's browser
		/// control. Index 4 uses webContent, and indices 6, 7 and 8 use _Content3, _Content4 and
		/// _Content5. Index 5 does nothing, and any other index shows an "unknown tab" message.
		/// </summary>
		private void tabControl1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			switch (this._TabControl1.SelectedIndex)
			{
				case 4: //wbTabPage
					try 
					{
						// Navigation is turned off and script errors are suppressed, so the page
						// is shown as a static view.
						wbHtmlContent.AllowNavigation = false;
						wbHtmlContent.CausesValidation = false;
						wbHtmlContent.ScriptErrorsSuppressed = true;
						// Every lowercase "script" is rewritten before display, so tags spelled
						// that way are no longer read as script tags. The content is webContent,
						// which is the edited text only after an edit-mode parse.
						wbHtmlContent.DocumentText = webContent.Replace("script","scxxxxxript");
						wbHtmlContent.ScriptErrorsSuppressed = true;
					}
					catch (Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(string.Format("Error while loading html: {0} {1}",ex.Message, ex.StackTrace));
					}
					break;
				case 6: //SellerTab1
					try 
					{
						this._WebBrowser3.AllowNavigation = false;
						this._WebBrowser3.CausesValidation = false;
						this._WebBrowser3.ScriptErrorsSuppressed = true;
						
						this._WebBrowser3.DocumentText = this._Content3.Text.Replace("script","scxxxxxript");
						this._WebBrowser3.ScriptErrorsSuppressed = true;
					}
					catch (Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(string.Format("Error while loading html: {0} {1}",ex.Message, ex.StackTrace));
					}
					break;
				case 7: //SellerTab2
					try 
					{
						this._WebBrowser4.AllowNavigation = false;
						this._WebBrowser4.CausesValidation = false;
						this._WebBrowser4.ScriptErrorsSuppressed = true;
						
						this._WebBrowser4.DocumentText = this._Content4.Text.Replace("script","scxxxxxript");
						this._WebBrowser4.ScriptErrorsSuppressed = true;
					}
					catch (Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(string.Format("Error while loading html: {0} {1}",ex.Message, ex.StackTrace));
					}
					break;
				case 8: //Seller TAb3
					try 
					{
						this._WebBrowser5.AllowNavigation = false;
						this._WebBrowser5.CausesValidation = false;
						this._WebBrowser5.ScriptErrorsSuppressed = true;
						
						this._WebBrowser5.DocumentText = this._Content5.Text.Replace("script","scxxxxxript");
						this._WebBrowser5.ScriptErrorsSuppressed = true;
					}
					catch (Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(string.Format("Error while loading html: {0} {1}",ex.Message, ex.StackTrace));
					}
					break;

				case 5:
					//cookieTabPage
					break;
				default:
					
					System.Windows.Forms.MessageBox.Show(string.Format("unknown tab:{0}",_TabControl1.SelectedIndex));
					break;

			}
		}

		/// <summary>
		/// The selection becomes null when the offer list is cleared, and no details are shown
		/// then.
		/// </summary>
		private void _Offers_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (_Offers.SelectedItem == null)
			{
				return;
			}
			PopulateOfferDetails((Offer)_Offers.SelectedItem);
		}

		/// <summary>
		/// Copies one offer's fields into the detail boxes. IsProductSpecific is shown as its
		/// ToString form.
		/// </summary>
		private void PopulateOfferDetails(Offer o)
		{
			this._OfferTitle.Text = o.Title;
			this._OfferDetails.Text = o.Details;
			this._OfferStartDate.Text = o.StartDate;
			this._OfferEndDate.Text = o.EndDate;
            this._OfferLandingPage.Text = o.LandingPage;
            this._OfferRestrictions.Text = o.Restrictions;

			// Tags may be null; the box is then emptied, so no earlier offer's tags stay in it.
			if (o.Tags != null )
			{
				this._OfferTags.Text = o.Tags.ToString();
			}
			else
			{
				this._OfferTags.Text = string.Empty;
			}

			this._isProductSpecific.Text = o.IsProductSpecific.ToString();
		}

		/// <summary>
		/// Same counting search as the main content box, for _Content3 with _FindText3. The result
		/// goes to _OccurencesFound3.
		/// </summary>
		private void button5_Click(object sender, System.EventArgs e)
		{
			int occurenceCount = 0;
			int currentPosition = 0;
			int originalIdx = 0;
			bool endOfText = false;
			
			this._Content3.ForeColor = Color.Black;

			currentPosition = this._Content3.Text.ToLower().IndexOf(this._FindText3.Text.ToLower(),0);

			// As in the main find, a match from position 0 on counts.
			if (currentPosition >= 0 && this._FindText3.Text != string.Empty)
			{
				while (endOfText == false)
				{
					occurenceCount++;
					this._Content3.SelectionStart = currentPosition;
					this._Content3.SelectionLength = this._FindText3.Text.Length;
					this._Content3.SelectionColor = Color.Red;
					this._Content3.SelectionBackColor = Color.Yellow;
					originalIdx = currentPosition;
					currentPosition = this._Content3.Text.ToLower().IndexOf(this._FindText3.Text.ToLower(),currentPosition + this._FindText3.Text.ToLower().Length);
		                                  
					if (currentPosition <= originalIdx)
					{
						endOfText = true;
					}		
				}			
			}

			this._OccurencesFound3.Text = occurenceCount.ToString();			
		}

		/// <summary>
		/// Same counting search, for _Content4 with _FindText4. Matches are case-insensitive and
		/// never overlap, and an empty search text counts nothing.
		/// </summary>
		private void button6_Click(object sender, System.EventArgs e)
		{
			int occurenceCount = 0;
			int currentPosition = 0;
			int originalIdx = 0;
			bool endOfText = false;
			
			this._Content4.ForeColor = Color.Black;

			currentPosition = this._Content4.Text.ToLower().IndexOf(this._FindText4.Text.ToLower(),0);

			if (currentPosition >= 0 && this._FindText4.Text != string.Empty)
			{
				while (endOfText == false)
				{
					occurenceCount++;
					this._Content4.SelectionStart = currentPosition;
					this._Content4.SelectionLength = this._FindText4.Text.Length;
					this._Content4.SelectionColor = Color.Red;
					this._Content4.SelectionBackColor = Color.Yellow;
					originalIdx = currentPosition;
					currentPosition = this._Content4.Text.ToLower().IndexOf(this._FindText4.Text.ToLower(),currentPosition + this._FindText4.Text.ToLower().Length);
		                                  
					// A -1 result from IndexOf ends the loop.
					if (currentPosition <= originalIdx)
					{
						endOfText = true;
					}		
				}			
			}

			this._OccurencesFound4.Text = occurenceCount.ToString();			
		}

		/// <summary>
		/// Same counting search, for _Content5 with _FindText5. The count goes to
		/// _OccurencesFound5.
		/// </summary>
		private void button7_Click(object sender, System.EventArgs e)
		{
			int occurenceCount = 0;
			int currentPosition = 0;
			int originalIdx = 0;
			bool endOfText = false;
			
			this._Content5.ForeColor = Color.Black;

			currentPosition = this._Content5.Text.ToLower().IndexOf(this._FindText5.Text.ToLower(),0);

			if (currentPosition >= 0 && this._FindText5.Text != string.Empty)
			{
				while (endOfText == false)
				{
					occurenceCount++;
					this._Content5.SelectionStart = currentPosition;
					this._Content5.SelectionLength = this._FindText5.Text.Length;
					this._Content5.SelectionColor = Color.Red;
					this._Content5.SelectionBackColor = Color.Yellow;
					originalIdx = currentPosition;
					currentPosition = this._Content5.Text.ToLower().IndexOf(this._FindText5.Text.ToLower(),currentPosition + this._FindText5.Text.ToLower().Length);
		                                  
					// A -1 result from IndexOf ends the loop.
					if (currentPosition <= originalIdx)
					{
						endOfText = true;
					}		
				}			
			}

			this._OccurencesFound5.Text = occurenceCount.ToString();			
		}

		/// <summary>
		/// Applies the checkbox state to _Content3's word wrap.
		/// </summary>
		private void _WordWrap3CB_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this._WordWrap3CB.Checked)
			{
				this._Content3.WordWrap = true;
			}
			else
			{
				this._Content3.WordWrap = false;
			}
		}

		/// <summary>
		/// Applies the checkbox state to _Content4's word wrap.
		/// </summary>
		private void _WordWrap4CB_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this._WordWrap4CB.Checked)
			{
				this._Content4.WordWrap = true;
			}
			else
			{
				this._Content4.WordWrap = false;
			}
		}

		/// <summary>
		/// Applies the checkbox state to _Content5's word wrap.
		/// </summary>
		private void _WordWrap5CB_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this._WordWrap5CB.Checked)
			{
				this._Content5.WordWrap = true;
			}
			else
			{
				this._Content5.WordWrap = false;
			}
		}

		private void _OfferDetails_TextChanged(object sender, System.EventArgs e)
		{

		}


		/// <summary>
		/// Opens the offer details in a separate, non-modal viewer window. Any exception is shown
		/// in a message box.
		/// </summary>
		private void _OfferDetails_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				OfferDetailView fm = new OfferDetailView();
				fm.SetBrowserData(this._OfferDetails.Text);
				fm.Show();
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Finds the next match after the current selection and highlights it. It does not wrap to
		/// the start of the text. For example, with the selection starting at 10 and a
		/// two-character search text, the search starts at 12. When nothing is found, the selection
		/// and earlier highlights are left as they are.
		/// </summary>
		private void button8_Click(object sender, System.EventArgs e)
		{
			int startPosition = 0;
			try 
			{
				// Find-next starts after the current selection start plus the length of the search
				// text, so it moves past a match that is already highlighted; near the end of the
				// text it starts at the end and finds nothing.
				startPosition = Math.Min(_webContent2.SelectionStart + _findText.TextLength, _webContent2.TextLength);
			}
			catch 
			{
				// If reading the selection fails, the search starts from the beginning.
				startPosition = 0;
			}

			int pos = 0;
			

			pos = _webContent2.Text.ToLower().IndexOf(this._findText.Text.ToLower(),startPosition);

			// As with the counting search, a hit from position 0 on is highlighted.
			if (pos >= 0)
			{
				_webContent2.SelectionStart = pos;
				_webContent2.SelectionLength = this._findText.Text.Length;
				_webContent2.SelectionColor = Color.Red;
				_webContent2.SelectionBackColor = Color.Yellow;
			}
		}

		/// <summary>
		/// Sets the list box tooltip to the name of the definition that produced the item under the
		/// mouse. It asks myParsedManager by field type and item index, and the result comes back
		/// in the parseDefName field. The tooltip is only set when the text changes, so moving the
		/// mouse over the same item does not set the same text again. IndexFromPoint gives -1 when
		/// no item is under the mouse, and that case, like any index past the end, hides the
		/// tooltip.
		/// </summary>
		private void GetParseDefinitionName(ListBox lb, int index, string parseType)
		{
			if ((index >= 0) && (index < lb.Items.Count))
			{
				myParsedManager.GetParseDefNameFromParsedDefType(parseType, index, "Tool Tip Not Working", ref parseDefName);
				if (toolTip1.GetToolTip(lb) != parseDefName)
				{
					toolTip1.SetToolTip(lb, parseDefName);
				}

			}
			else
			{
				toolTip1.Hide(lb);
			}
		}

		/// <summary>
		/// Like GetParseDefinitionName, but the lookup also passes the item's text along with its
		/// type and index. The instant-rebate and category list boxes use this one.
		/// </summary>
		private void GetParseDefinitionNameWithMultipleSequenceID(ListBox lb, int index, string parseType)
		{
			if ((index >= 0) && (index < lb.Items.Count))
			{
				string parseValue = string.Empty;
				parseValue = lb.Items[index].ToString();
				myParsedManager.GetParseDefNameFromParsedDefTypeAndParsedContent(parseValue , parseType, index , "Tool Tip Not Working", ref parseDefName);
				if (toolTip1.GetToolTip(lb) != parseDefName)
				{
					toolTip1.SetToolTip(lb, parseDefName);
				}

			}
			else
			{
				toolTip1.Hide(lb);
			}
		}

		/// <summary>
		/// Misc items carry their own type as "TYPE:value", so the type is taken from the text
		/// instead of being passed in. The type is everything before the first colon, trimmed and
		/// upper-cased. The value is the run after the colon that matches the character class,
		/// trimmed. For example, "Size: 10-inch" gives type "SIZE" and value "10", because "-" ends
		/// the run. Text with no colon gives an empty type and an empty value.
		/// </summary>
		private void GetParseDefinitionNameForMisc(ListBox lb, int index)
		{
			if ((index >= 0) && (index < lb.Items.Count))
			{
				string parseType = string.Empty;
				string lbItem = lb.Items[index].ToString();
				string parseValue = Regex.Match(lbItem, @"(?<parseType>.+?):(?<parseValue>[a-zA-z0-9\.\s]*)",RegexOptions.IgnoreCase).Groups["parseValue"].Value.Trim();
				parseType = Regex.Match(lbItem, @"(?<parseType>.+?):(?<parseValue>.+?)",RegexOptions.IgnoreCase).Groups["parseType"].Value.Trim();
				parseType = parseType.ToUpper();
				myParsedManager.GetParseDefNameFromParsedData(parseValue, parseType, index, "Tool Tip Not Working", ref parseDefName);
				if (toolTip1.GetToolTip(lb) != parseDefName)
				{
					toolTip1.SetToolTip(lb, parseDefName);
				}

			}
			else
			{
				toolTip1.Hide(lb);
			}
		}

		/// <summary>
		/// Unlike the other hover handlers, this one keeps the field type in a local variable and
		/// discards any exception from the lookup.
		/// </summary>
		private void _shortDescription_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			string parseType = ParseDefinitionFieldTypes.PRODUCT_NAME.ToString();
			try 
			{

				ListBox lb = (ListBox)sender;
				int index = lb.IndexFromPoint(e.Location);
				GetParseDefinitionName(lb, index,parseType);
			
			}
			catch
			{}
		}

		/// <summary>
		/// Each hover handler below writes its field type into the parseType field and then looks
		/// up the item under the mouse.
		/// </summary>
		private void _price_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{

				parseType = ParseDefinitionFieldTypes.PRICE.ToString();
				ListBox lb = (ListBox)sender;
				int index = lb.IndexFromPoint(e.Location);
				GetParseDefinitionName(lb, index,parseType);
		}

		private void _listPrice_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			parseType = ParseDefinitionFieldTypes.LIST_PRICE.ToString();
			ListBox lb = (ListBox)sender;
			int index = lb.IndexFromPoint(e.Location);
			GetParseDefinitionName(lb, index,parseType);
		}

		

		private void _upc_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			parseType = ParseDefinitionFieldTypes.UPC.ToString();
			ListBox lb = (ListBox)sender;
			int index = lb.IndexFromPoint(e.Location);
			GetParseDefinitionName(lb, index,parseType);
		}

		private void _ShippingCost_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			parseType = ParseDefinitionFieldTypes.SHIPPING_COST.ToString();
			ListBox lb = (ListBox)sender;
			int index = lb.IndexFromPoint(e.Location);
			GetParseDefinitionName(lb, index,parseType);
		}

		private void _RetailerPartNumber_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			parseType = ParseDefinitionFieldTypes.SELLER_PART_NUMBER.ToString();
			ListBox lb = (ListBox)sender;
			int index = lb.IndexFromPoint(e.Location);
			GetParseDefinitionName(lb, index,parseType);
		}

		private void _RetailerProductID_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			parseType = ParseDefinitionFieldTypes.SELLER_PRODUCT_URL.ToString();
			ListBox lb = (ListBox)sender;
			int index = lb.IndexFromPoint(e.Location);
			GetParseDefinitionName(lb, index,parseType);
		}

		

		private void _SalesRank_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			parseType = ParseDefinitionFieldTypes.SALES_RANK.ToString();
			ListBox lb = (ListBox)sender;
			int index = lb.IndexFromPoint(e.Location);
			GetParseDefinitionName(lb, index,parseType);
		}

		/// <summary>
		/// Instant rebates use the lookup that also passes the item text.
		/// </summary>
		private void _instantRebate_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			parseType = ParseDefinitionFieldTypes.INSTANT_REBATE.ToString();
			ListBox lb = (ListBox)sender;
			int index = lb.IndexFromPoint(e.Location);
			GetParseDefinitionNameWithMultipleSequenceID(lb,index,parseType);
		}

		private void _mailInRebate_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			parseType = ParseDefinitionFieldTypes.MAIL_IN_REBATE.ToString();
			ListBox lb = (ListBox)sender;
			int index = lb.IndexFromPoint(e.Location);
			GetParseDefinitionName(lb, index,parseType);
		}

		private void _manufacturer_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			parseType = ParseDefinitionFieldTypes.MANUFACTURER.ToString();
			ListBox lb = (ListBox)sender;
			int index = lb.IndexFromPoint(e.Location);
			GetParseDefinitionName(lb, index,parseType);
		}

		private void _manufacturerPartNumber_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			parseType = ParseDefinitionFieldTypes.MANUFACTURER_PART_NUMBER.ToString();
			ListBox lb = (ListBox)sender;
			int index = lb.IndexFromPoint(e.Location);
			GetParseDefinitionName(lb, index,parseType);
		}

		private void _quantityInStock_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			parseType = ParseDefinitionFieldTypes.QUANTITY_IN_STOCK.ToString();
			ListBox lb = (ListBox)sender;
			int index = lb.IndexFromPoint(e.Location);
			GetParseDefinitionName(lb, index,parseType);
		}

		private void _stock_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			parseType = ParseDefinitionFieldTypes.STOCK_STATUS.ToString();
			ListBox lb = (ListBox)sender;
			int index = lb.IndexFromPoint(e.Location);
			GetParseDefinitionName(lb, index,parseType);
		}

		/// <summary>
		/// Category HTML also uses the lookup that passes the item text.
		/// </summary>
		private void _CategoryHTML_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			parseType = ParseDefinitionFieldTypes.CATEGORY_HTML.ToString();
			ListBox lb = (ListBox)sender;
			int index = lb.IndexFromPoint(e.Location);
			GetParseDefinitionNameWithMultipleSequenceID(lb,index,parseType);
		}

		private void _ProductImageURL_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			parseType = ParseDefinitionFieldTypes.PRODUCT_IMAGE_URL.ToString();
			ListBox lb = (ListBox)sender;
			int index = lb.IndexFromPoint(e.Location);
			GetParseDefinitionName(lb, index,parseType);
		}

		private void _GameFormatName_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			parseType = ParseDefinitionFieldTypes.GAME_PLATFORM.ToString();
			ListBox lb = (ListBox)sender;
			int index = lb.IndexFromPoint(e.Location);
			GetParseDefinitionName(lb, index,parseType);
		}

		private void _GameDeveloper_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			parseType = ParseDefinitionFieldTypes.GAME_PUBLISHER.ToString();
			ListBox lb = (ListBox)sender;
			int index = lb.IndexFromPoint(e.Location);
			GetParseDefinitionName(lb, index,parseType);
		}

		private void _GameESRBRating_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			parseType = ParseDefinitionFieldTypes.GAME_ESRB_RATING.ToString();
			ListBox lb = (ListBox)sender;
			int index = lb.IndexFromPoint(e.Location);
			GetParseDefinitionName(lb, index,parseType);
		}

		private void _longDescription_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			parseType = ParseDefinitionFieldTypes.PRODUCT_DESCRIPTION.ToString();
			ListBox lb = (ListBox)sender;
			int index = lb.IndexFromPoint(e.Location);
			GetParseDefinitionName(lb, index,parseType);
		}
		/// <summary>
		/// Sets no type of its own, because each misc item's text supplies it.
		/// </summary>
		private void _misc_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			ListBox lb = (ListBox)sender;
			int index = lb.IndexFromPoint(e.Location);
			GetParseDefinitionNameForMisc(lb, index);
		}

		private void _basketPrice_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.parseType = ParseDefinitionFieldTypes.BASKET_PRICE.ToString();
			ListBox lb = (ListBox)sender;
			int index = lb.IndexFromPoint(e.Location);
			GetParseDefinitionName(lb, index,parseType);
		}

		private void _vatPrice_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.parseType = ParseDefinitionFieldTypes.VAT_PRICE.ToString();
			ListBox lb = (ListBox)sender;
			int index = lb.IndexFromPoint(e.Location);
			GetParseDefinitionName(lb, index,parseType);
		}

		private void _newWithNewContractPrice_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.parseType = ParseDefinitionFieldTypes.NEW_WITH_NEW_CONTRACT_PRICE.ToString();
			ListBox lb = (ListBox)sender;
			int index = lb.IndexFromPoint(e.Location);
			GetParseDefinitionName(lb, index,parseType);
		}

		private void _newWithContractExtensionPrice_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.parseType = ParseDefinitionFieldTypes.NEW_WITH_CONTRACT_EXTENSION_PRICE.ToString();
			ListBox lb = (ListBox)sender;
			int index = lb.IndexFromPoint(e.Location);
			GetParseDefinitionName(lb, index,parseType);
		}

		private void _productNotFound_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.parseType = ParseDefinitionFieldTypes.PRODUCT_NOT_FOUND.ToString();
			ListBox lb = (ListBox)sender;
			int index = lb.IndexFromPoint(e.Location);
			GetParseDefinitionName(lb, index,parseType);
		}

		private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

		}

		/// <summary>
		/// Edit mode makes the main content box writable and white. When it is off, the box is
		/// read-only with the system control colour. While the box is checked, btnParseAll_Click
		/// parses the box's text instead of the stored content.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			if (editModeCB.Checked)
			{
				_webContent2.ReadOnly = false;
				_webContent2.BackColor = Color.White;
			}
			else
			{
				_webContent2.ReadOnly = true;
				_webContent2.BackColor = SystemColors.Control;
			}
		}
	}
}
