/*
 * Measures how well a retailer's parse definitions pick fields out of stored product pages, and
 * hosts the form's handlers for single pages, seller regular expressions, hotkeys and test
 * content. The seller test fetches a batch of content ids from the database and downloads each
 * page. It parses each page with a fresh ParseManager that shares retailerParseDefinitions and
 * cookieManager, records per field whether a value was found, and binds the table to
 * dgSellerTestResults with floored percentages. The re-run reads that bound table back and
 * reparses it in place, so it needs the first run. Loading a page by id clears _parsedContent and
 * _parsedValues, so saving test content needs a new parse. The regex handlers share
 * currentSelectedSellerRegExID, which list selection sets and evaluate and delete read.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using PLCommonLib = PriceLister.PLCommonLib;
using PriceLister.InternetDataAccess;
using PriceLister.PLCommonLib.Types;
using PriceLister.PSCommonLib.Lib;
using PLManager.lib;
using PLManager.types;

namespace PLManager
{
    public partial class ParseDefinitions : Form
    {
        // This method handles multi-color display of Parse Group list box entries
        private void _parseDefinitionList_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Owner drawing is called with Index -1 when there is no item to draw, and indexing
            // Items with it would throw.
            if(e.Index < 0)
            {
                return;
            }

            e.DrawBackground();
            // Black is only a starting value, because both branches below replace it.
            Brush myBrush = Brushes.Black;

            var currentParseGroup = ((ParseGroup)_parseDefinitionList.Items[e.Index]);

            if(currentParseGroup.ValidParse)
            {
                myBrush = Brushes.Green;
            }
            else
            {
                myBrush = Brushes.Red;
            }

            // The timing check runs after the validity colour, so a slow group shows sky blue
            // whether it parsed or not. For example, a valid group taking 150 ms is sky blue, and
            // a valid group taking 100 ms stays green because the test is strictly greater.
            if(currentParseGroup.ParseTimeMS > 100)
            {
                myBrush = Brushes.SkyBlue;
            }

            // The text is the item's ToString, drawn in the event's font and bounds, so long names
            // are clipped to the row.
            e.Graphics.DrawString(_parseDefinitionList.Items[e.Index].ToString(), e.Font, myBrush, e.Bounds, StringFormat.GenericDefault);

            e.DrawFocusRectangle();
        }

        private void __ContentStoreIDText_TextChanged(object sender, EventArgs e)
        {

        }

        private void btnRenderHTML_Click(object sender, EventArgs e)
        {
            // Navigating to about:blank gives the browser an empty page, and Write then fills it
            // with the raw editor text rather than a fetched URL.
            wbHtmlContent.Navigate("about:blank");
            wbHtmlContent.Document.Write(_webContent2.Text);
            wbHtmlContent.Refresh();
        }

        private async void button3_Click(object sender, EventArgs e)
        {
            // The key is read from app settings before any input is checked. The Guid constructor
            // throws when the setting is missing or not in GUID form, and that happens outside
            // both try blocks.
            var myKey = new Guid(ConfigurationManager.AppSettings["myKey"]);

            try
            {
                // Int64.Parse throws on empty, non-numeric or out-of-range text. The catch then
                // returns before assignment, so _contentStoreId keeps its previous value.
                _contentStoreId = Int64.Parse(__ContentStoreIDText.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Invalid ContentStoreID!");
                return;
            }

            try
            {
                // The download and the control updates run inside the action handed to
                // _modalFormHandler. ConfigureAwait(true) resumes on the captured context, so the
                // text boxes are set from the UI thread.
                await _modalFormHandler.InvokeActionInSynchronizationContext(async () =>
                {

                    _webContent2.Text = await new AxContentDownload().GetContent(_contentStoreId, myKey).ConfigureAwait(true);
                    // The lookup uses the current retailer and the id just parsed. Its result
                    // becomes _testContent, which decides whether btnSaveAsTestContent_Click
                    // inserts or updates.
                    _testContent = dbHelper.GetTestContent(_currentRetailerId, _contentStoreId);

                    // When no test content exists the note box is not cleared, so it keeps the
                    // previous page's note.
                    if (_testContent != null) txtTestContentNote.Text = _testContent.Note;

                    // The downloaded text is also copied into webContent, and edit mode is
                    // switched on, so later parses use this page.
                    webContent = _webContent2.Text;
                    editModeCB.Checked = true;
                });

                // Both fields are cleared only after the page loaded. btnSaveAsTestContent_Click
                // refuses to save while _parsedContent is null, so a fresh parse must come first.
                _parsedContent = null;
                _parsedValues = null;
            }
            catch (Exception ex)
            {
                // Failures of the download or the test-content lookup end here as a message box.
                // The previously parsed values were not cleared in that case.
                MessageBox.Show(ex.Message);
            }
        }


        // Seller Test Content Tab Code

        private async void btnSellerTestRun_Click(object sender, EventArgs e)
        {
            // The bad-content label from an earlier run is hidden until this run finds bad pages
            // again.
            lblSellerTestProcess.Visible = true;
            lblValidURLs.Visible = false;

            var updateDBData = new DataTable();
            var parseResultsData = new DataTable();
            // Each counter holds the number of pages where its field was found. The counters
            // become the numerators of the percentages shown at the end.
            long contentStoreID = 0;
            var priceCount = 0;
            var stockCount = 0;
            var shortCount = 0;
            var mfgNameCount = 0;
            var mfgPartNoCount = 0;
            var vendorPIDCount = 0;
            var badContentCount = 0;
            var urlCount = 50;
            var webcontent = string.Empty;

            var myKey = new Guid(ConfigurationManager.AppSettings["myKey"]);

            // This manager is replaced for every parsed page. It survives to the end only when no
            // page reached the parse step, and it was never given the retailer's definitions.
            PLCommonLib.ParseManager pm = new PLCommonLib.ParseManager();

            // Figure out the correct URL Count to use
            if (!String.IsNullOrEmpty(tbSellerTestURLCount.Text))
            {
                // Text of exactly "50" skips conversion because it equals the default.
                if (!tbSellerTestURLCount.Text.Equals("50"))
                {
                    try
                    {
                        urlCount = tbSellerTestURLCount.Text.GetDBValue(50);

                        // Only the upper bound is checked here. For example, "800" is replaced by
                        // 50 with a warning, while "120" is used as typed.
                        if(urlCount > 500)
                        {
                            MessageBox.Show("Invalid URL count, using 50 instead.");
                            urlCount = 50;
                        }
                    }
                    catch
                    {
                        // An exception during conversion happens before assignment, so urlCount is
                        // still 50 when the warning appears.
                        MessageBox.Show("Invalid URL count, using 50 instead.");
                    }
                }
            }

            try
            {
                // The returned table must have a contentID column, which the loop reads per row.
                // If the query throws, updateDBData stays an empty table, the loop does nothing
                // and every field shows 0%.
                updateDBData = dbHelper.GetAlexandriaContentIDs(CurrentRetailer, urlCount);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // Parse Results of each of the data columns
            parseResultsData.Columns.Add("contentID", typeof(long));
            // These column names are used verbatim by both sort strings, by the re-run's row
            // writes and by the grid's validWC lookup. Renaming one means changing all of those
            // uses.
            parseResultsData.Columns.Add("Price", typeof(bool));
            parseResultsData.Columns.Add("Stock", typeof(bool));
            parseResultsData.Columns.Add("Short", typeof(bool));
            parseResultsData.Columns.Add("Mfg Name", typeof(bool));
            parseResultsData.Columns.Add("Mfg Part No", typeof(bool));
            parseResultsData.Columns.Add("Vendor PID", typeof(bool));
            // validWC is false for zero-id rows and for pages that failed to download. Only those
            // rows are drawn red and sorted last.
            parseResultsData.Columns.Add("validWC", typeof(bool));

            foreach (DataRow row in updateDBData.Rows)
            {
                // The flags start false for every row, so a row added before parsing records
                // nothing found.
                bool hasPrice = false, hasStock = false, hasShort = false, hasMfgName = false, hasMfgPart = false, hasVendorPID = false;

                contentStoreID = row["contentID"].GetDBValue(0L);

                // A zero id skips the download and is stored as an invalid row. It is not counted
                // in badContentCount, so it stays in the denominator. For example, 50 rows with
                // one zero id still divide by 50.
                if (contentStoreID != 0)
                {
                    try
                    {
                        // ConfigureAwait(true) resumes on the UI context, which the message boxes
                        // and the later grid binding rely on.
                        webcontent = await new AxContentDownload().GetContent(contentStoreID, myKey).ConfigureAwait(true);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        // Counted as bad content below, not parsed with the previous page.
                        webcontent = null;
                    }
                }
                else
                {
                    parseResultsData.Rows.Add(new object[] {
                            contentStoreID,
                            hasPrice,
                            hasStock,
                            hasShort,
                            hasMfgName,
                            hasMfgPart,
                            hasVendorPID,
                            false
                        });

                    continue;
                }

                // The download returns this message as page text instead of throwing, so a failed
                // fetch is detected by its wording, or by the null left by a download that threw.
                if (webcontent == null || webcontent.Contains("An error occured while retrieving the url"))
                {
                    // Only these pages are removed from the denominator after the loop.
                    badContentCount++;
                    
                    parseResultsData.Rows.Add(new object[] {
                            contentStoreID,
                            hasPrice,
                            hasStock,
                            hasShort,
                            hasMfgName,
                            hasMfgPart,
                            hasVendorPID,
                            false
                        });

                    continue;
                }


                // A new manager per page is given the shared retailer definitions and cookie
                // manager before Parse is called.
                pm = new PLCommonLib.ParseManager();

                pm.ParseDefinitions = retailerParseDefinitions;
                pm.SetCookieManager = cookieManager;

                // Parse and the decimal.Parse calls below sit outside any try. An exception from
                // them leaves the handler before the labels and grid are updated.
                pm.Parse(content: webcontent);

                var parsedContent = pm.GetParsedContent;

                // && binds tighter than ||, so each line is one case, and a price counts only when
                // exactly one of the three price sources has values. For example, one Price value
                // with no basket price and no price without VAT passes. Values in both Price and
                // PriceWOVat fail, and the page gets no price credit.
                if((parsedContent.Price.Length > 0) && (parsedContent.BasketPrice.Count == 0) && (parsedContent.PriceWOVat.Length == 0) ||
                    ((parsedContent.Price.Length == 0) && (parsedContent.BasketPrice.Count > 0) && (parsedContent.PriceWOVat.Length == 0)) ||
                    ((parsedContent.Price.Length == 0) && (parsedContent.BasketPrice.Count == 0) && (parsedContent.PriceWOVat.Length > 0)))
                {
                    // A single Price value counts without comparison.
                    if (parsedContent.Price.Length == 1)
                    {
                        priceCount++;
                        hasPrice = true;
                    }
                    else if (parsedContent.Price.Length > 1)
                    {
                        // Compare the first value with the other values found to capture the RRP and current selling price' correctly.
                        // With two or more prices, the page counts only when the first two parse
                        // to equal decimals. "19.99" and "19.99" counts; "24.99" and "19.99" does
                        // not. Values after the second are ignored. decimal.Parse uses the current
                        // culture and throws on non-numeric text.
                        decimal originalPrice = decimal.Parse(parsedContent.Price[0]);
                        decimal newPrice = decimal.Parse(parsedContent.Price[1]);
                        if (originalPrice == newPrice)
                        {
                            priceCount++;
                            hasPrice = true;
                        }
                    }
                    else
                    {
                        // Reaching this branch means Price is empty, so the basket price or the
                        // price without VAT was the only source. That source alone credits the
                        // page.
                        priceCount++;
                        hasPrice = true;
                    }
                }

                // With two stock descriptions, the page counts only when they match ignoring case
                // under the current culture: "In Stock" and "in stock" count, "In Stock" and "Out
                // of Stock" do not. One description always counts, while zero or three or more
                // never do.
                if (parsedContent.StockDescription.Length == 2)
                {
                    var stock = parsedContent.StockDescription[0];
                    var delStock = parsedContent.StockDescription[1];

                    if (string.Equals(stock, delStock, StringComparison.CurrentCultureIgnoreCase))
                    {
                        stockCount++;
                        hasStock = true;
                    }
                }
                else if (parsedContent.StockDescription.Length == 1)
                {
                    stockCount++;
                    hasStock = true;
                }

                // The remaining fields count when at least one value was parsed, regardless of
                // what the value is.
                if (parsedContent.ShortDescription.Length > 0)
                {
                    shortCount++;
                    hasShort = true;
                }

                if (parsedContent.Manufacturer.Length > 0)
                {
                    mfgNameCount++;
                    hasMfgName = true;
                }

                if (parsedContent.ManufacturerPartNumber.Length > 0)
                {
                    mfgPartNoCount++;
                    hasMfgPart = true;
                }

                if (parsedContent.RetailerProductID.Length > 0)
                {
                    vendorPIDCount++;
                    hasVendorPID = true;
                }

                // A parsed page is marked valid even when no field was found, so it sorts among
                // the good downloads with all flags false.
                parseResultsData.Rows.Add(new object[] {
                        contentStoreID,
                        hasPrice,
                        hasStock,
                        hasShort,
                        hasMfgName,
                        hasMfgPart,
                        hasVendorPID,
                        true
                    });
            }

            // Setting the key requires unique contentID values. Two rows with the same id,
            // including two zero-id rows, make this assignment throw.
            DataColumn[] keyColumn = new DataColumn[1];
            keyColumn[0] = parseResultsData.Columns[0];
            parseResultsData.PrimaryKey = keyColumn;

            // Update the Alexandria Data
            updateDBData.Merge(parseResultsData);

            // The denominator is the pages returned, fewer than requested when the seller has
            // fewer stored. Pages holding the download error text are taken out of it so they
            // don't lower every field's percentage.
            urlCount = updateDBData.Rows.Count;
            // For example, 50 rows with 3 bad pages gives a valid count of 47, and the label
            // reports that number.
            if (badContentCount > 0)
            {
                urlCount = urlCount - badContentCount;
                lblValidURLs.Text = $"Bad webcontent found, valid URL count is now {urlCount}";
                lblValidURLs.Visible = true;
            }

            // Percentages are floored against urlCount, the pages returned minus bad pages. For
            // example, 37 found with 50 returned and 2 bad gives 37 / 48 * 100 = 77.08, shown as
            // 77%. With no valid page every count is 0, and 0% is shown.
            if (urlCount == 0)
                urlCount = 1;
            lblSellerTestPrice.Text = $"{Math.Floor((decimal)priceCount / urlCount * 100)}%";
            lblSellerTestStock.Text = $"{Math.Floor((decimal)stockCount / urlCount * 100)}%";
            lblSellerTestShort.Text = $"{Math.Floor((decimal)shortCount / urlCount * 100)}%";
            lblSellerTestMfgName.Text = $"{Math.Floor((decimal)mfgNameCount / urlCount * 100)}%";
            lblSellerTestMfgPartNo.Text = $"{Math.Floor((decimal)mfgPartNoCount / urlCount * 100)}%";
            lblSellerTestMfgVendorPID.Text = $"{Math.Floor((decimal)vendorPIDCount / urlCount * 100)}%";

            // Colours depend on the label text, and values are floored. 47 of 48 is 97.9, shown as
            // 97% in red, and only every valid page having the field gives green.
            if (lblSellerTestPrice.Text.Equals("100%"))
            {
                lblSellerTestPrice.ForeColor = Color.Green;
            }
            else
            {
                lblSellerTestPrice.ForeColor = Color.Red;
            }

            if (lblSellerTestStock.Text.Equals("100%"))
            {
                lblSellerTestStock.ForeColor = Color.Green;
            }
            else
            {
                lblSellerTestStock.ForeColor = Color.Red;
            }

            if (lblSellerTestShort.Text.Equals("100%"))
            {
                lblSellerTestShort.ForeColor = Color.Green;
            }
            else
            {
                lblSellerTestShort.ForeColor = Color.Red;
            }

            if (lblSellerTestMfgName.Text.Equals("100%"))
            {
                lblSellerTestMfgName.ForeColor = Color.Green;
            }
            else
            {
                lblSellerTestMfgName.ForeColor = Color.Red;
            }

            if (lblSellerTestMfgPartNo.Text.Equals("100%"))
            {
                lblSellerTestMfgPartNo.ForeColor = Color.Green;
            }
            else
            {
                lblSellerTestMfgPartNo.ForeColor = Color.Red;
            }

            if (lblSellerTestMfgVendorPID.Text.Equals("100%"))
            {
                lblSellerTestMfgVendorPID.ForeColor = Color.Green;
            }
            else
            {
                lblSellerTestMfgVendorPID.ForeColor = Color.Red;
            }

            // Descending validWC puts parsed pages above zero-id and failed rows. Within those
            // groups, false sorts before true, so pages missing the price, then stock and so on,
            // come first.
            updateDBData.DefaultView.Sort = "validWC DESC, Price, Stock, Short, Mfg Name, Mfg Part No, Vendor PID";

            // A bound DataTable is shown through its DefaultView, so the sort above applies to the
            // grid.
            dgSellerTestResults.DataSource = updateDBData;

            // Widths are set by index, so they depend on the column order of the merged table.
            dgSellerTestResults.Columns[1].Width = 200;

            dgSellerTestResults.Columns[2].Width = dgSellerTestResults.Columns[3].Width = dgSellerTestResults.Columns[4].Width = dgSellerTestResults.Columns[5].Width
                = dgSellerTestResults.Columns[6].Width = dgSellerTestResults.Columns[7].Width = 50;

            // The cast expects every row's validWC to hold a bool, which holds for rows that
            // received a result row.
            foreach (DataGridViewRow item in dgSellerTestResults.Rows)
            {
                if (!(bool)item.Cells["validWC"].Value)
                {
                    item.DefaultCellStyle.ForeColor = Color.Red;
                }
            }

            // validWC is hidden only after the rows were coloured from it. It stays in the table
            // for sorting.
            dgSellerTestResults.Columns["validWC"].Visible = false;

            // The definitions are taken back from the last manager used, so the form keeps
            // whatever state that parse left in them.
            retailerParseDefinitions = pm.ParseDefinitions;

            lblSellerTestProcess.Visible = false;
            // The re-run reads the grid's DataSource as its table, so its button appears only
            // after a run has bound one.
            btnSellerTestReRun.Visible = true;
        }


        private async void dgSellerTestResults_CellContentClick(object sender, EventArgs e)
        {
            // Only clicks in the first column, which holds the content id, open the page. Header
            // clicks are excluded by the row check.
            if (dgSellerTestResults.CurrentCell.ColumnIndex.Equals(0) && dgSellerTestResults.CurrentCell.RowIndex != -1)
            {
                long contentStoreID = 0;
                var myKey = new Guid(ConfigurationManager.AppSettings["myKey"]);

                // The id goes through its string form. A cell that gives 0 still leads to a
                // download attempt with id 0.
                contentStoreID = dgSellerTestResults.CurrentCell.Value.ToString().GetDBValue(0L);

                // Only the text box receives the id. The _contentStoreId field, used when saving
                // test content, is set by button3_Click and is left unchanged here.
                __ContentStoreIDText.Text = contentStoreID.ToString();

                try
                {

                    _webContent2.Text = await new AxContentDownload().GetContent(contentStoreID, myKey);
                    // Edit mode is switched on only after a successful download. After a failure,
                    // the editor and the checkbox keep their previous state.
                    editModeCB.Checked = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

                ClearAllBoxes();

                var pm = new PLCommonLib.ParseManager();

                pm.ParseDefinitions = retailerParseDefinitions;
                pm.SetCookieManager = cookieManager;

                // Both branches parse webContent. In edit mode the editor text is copied into it
                // first, otherwise the last stored webContent is parsed as is.
                if (editModeCB.Checked)
                {
                    webContent = _webContent2.Text;

                    pm.Parse(content: webContent);
                }
                else
                {
                    pm.Parse(content: webContent);
                }

                myParsedManager = pm;

                var myParsedContent = pm.GetParsedContent;

                // The definitions come back from this manager, so the next parse anywhere on the
                // form starts from its state.
                retailerParseDefinitions = pm.ParseDefinitions;

                ShowParsedContent(myParsedContent);

                PopulateParseDefinitionList(false);

                // Both tab controls are switched to fixed indices, so reordering tab pages changes
                // where this lands.
                tabControl2.SelectedIndex = 0;
                _TabControl1.SelectedIndex = 3;
            }
        }

        private async void btnSellerTestReRun_Click(object sender, EventArgs e)
        {
            lblSellerTestProcess.Visible = true;

            var updateDBData = new DataTable();
            long contentStoreID = 0;
            var priceCount = 0;
            var stockCount = 0;
            var shortCount = 0;
            var mfgNameCount = 0;
            var mfgPartNoCount = 0;
            var vendorPIDCount = 0;
            var urlCount = 50;

            string webcontent = string.Empty;

            var myKey = new Guid(ConfigurationManager.AppSettings["myKey"]);

            PLCommonLib.ParseManager pm = new PLCommonLib.ParseManager();

            try
            {
                // The re-run works on the table bound by the first run and changes its rows in
                // place. A DataSource of another type fails the cast, is reported and leaves an
                // empty table.
                updateDBData = (DataTable)dgSellerTestResults.DataSource;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // The re-run divides by every row in the grid, including zero-id and bad-content rows,
            // so its percentages can differ from the first run for the same pages. An empty grid
            // shows 0%.
            urlCount = updateDBData.Rows.Count;
            if (urlCount == 0)
                urlCount = 1;

            // validWC is not recomputed, so rows keep the first run's validity. Pages whose text
            // holds the download error wording are parsed like any other here.
            foreach (DataRow row in updateDBData.Rows)
            {
                contentStoreID = row["contentID"].GetDBValue(0L);
                // The flags are set again from this run, so a field that no longer parses is shown
                // as missing.
                row["Price"] = row["Stock"] = row["Short"] = row["Mfg Name"] = row["Mfg Part No"] = row["Vendor PID"] = false;

                if (contentStoreID != 0)
                {
                    try
                    {
                        webcontent = await new AxContentDownload().GetContent(contentStoreID, myKey);
                    }
                    catch (Exception ex)
                    {
                        // The row's flags were already reset to false, so a failed download shows
                        // every field as missing.
                        MessageBox.Show(ex.Message);
                        // Not parsed: the previous row's page is not credited to this one.
                        continue;
                    }
                }
                else
                {
                    // Zero-id rows are skipped but remain in the denominator set above.
                    continue;
                }

                // As in the first run, each page gets a fresh manager sharing the retailer
                // definitions and cookie manager.
                pm = new PLCommonLib.ParseManager();

                pm.ParseDefinitions = retailerParseDefinitions;
                pm.SetCookieManager = cookieManager;

                pm.Parse(content: webcontent);

                var parsedContent = pm.GetParsedContent;

                // The price rules match the first run: exactly one price source must have values,
                // and two or more Price values count only when the first two are equal.
                if ((parsedContent.Price.Length > 0) && (parsedContent.BasketPrice.Count == 0) && (parsedContent.PriceWOVat.Length == 0) ||
                    ((parsedContent.Price.Length == 0) && (parsedContent.BasketPrice.Count > 0) && (parsedContent.PriceWOVat.Length == 0)) ||
                    ((parsedContent.Price.Length == 0) && (parsedContent.BasketPrice.Count == 0) && (parsedContent.PriceWOVat.Length > 0)))
                {
                    if (parsedContent.Price.Length == 1)
                    {
                        priceCount++;
                        row["Price"] = true;
                    }
                    else if (parsedContent.Price.Length > 1)
                    {
                        // Compare the first value with the other values found to capture the RRP and current selling price' correctly.
                        decimal originalPrice = decimal.Parse(parsedContent.Price[0]);
                        decimal newPrice = decimal.Parse(parsedContent.Price[1]);
                        if (originalPrice == newPrice)
                        {
                            priceCount++;
                            row["Price"] = true;
                        }
                    }
                    else
                    {
                        priceCount++;
                        row["Price"] = true;
                    }
                }

                if (parsedContent.StockDescription.Length == 2)
                {
                    var stock = parsedContent.StockDescription[0];
                    var delStock = parsedContent.StockDescription[1];

                    // This comparison is case-sensitive and culture-insensitive, unlike the first
                    // run. "In Stock" and "in stock" count there but not here.
                    if (stock.Equals(delStock))
                    {
                        stockCount++;
                        row["Stock"] = true;
                    }
                }
                else if (parsedContent.StockDescription.Length == 1)
                {
                    stockCount++;
                    row["Stock"] = true;
                }

                if (parsedContent.ShortDescription.Length > 0)
                {
                    shortCount++;
                    row["Short"] = true;
                }

                if (parsedContent.Manufacturer.Length > 0)
                {
                    mfgNameCount++;
                    row["Mfg Name"] = true;
                }

                if (parsedContent.ManufacturerPartNumber.Length > 0)
                {
                    mfgPartNoCount++;
                    row["Mfg Part No"] = true;
                }

                if (parsedContent.RetailerProductID.Length > 0)
                {
                    vendorPIDCount++;
                    row["Vendor PID"] = true;
                }
            }

            // For example, 40 prices among 50 rows with 3 bad pages gives 80% here. The first run
            // divided by 47 and showed 85%.
            lblSellerTestPrice.Text = $"{Math.Floor((decimal)priceCount / urlCount * 100)}%";
            lblSellerTestStock.Text = $"{Math.Floor((decimal)stockCount / urlCount * 100)}%";
            lblSellerTestShort.Text = $"{Math.Floor((decimal)shortCount / urlCount * 100)}%";
            lblSellerTestMfgName.Text = $"{Math.Floor((decimal)mfgNameCount / urlCount * 100)}%";
            lblSellerTestMfgPartNo.Text = $"{Math.Floor((decimal)mfgPartNoCount / urlCount * 100)}%";
            lblSellerTestMfgVendorPID.Text = $"{Math.Floor((decimal)vendorPIDCount / urlCount * 100)}%";

            if (lblSellerTestPrice.Text.Equals("100%"))
            {
                lblSellerTestPrice.ForeColor = Color.Green;
            }
            else
            {
                lblSellerTestPrice.ForeColor = Color.Red;
            }

            if (lblSellerTestStock.Text.Equals("100%"))
            {
                lblSellerTestStock.ForeColor = Color.Green;
            }
            else
            {
                lblSellerTestStock.ForeColor = Color.Red;
            }

            if (lblSellerTestShort.Text.Equals("100%"))
            {
                lblSellerTestShort.ForeColor = Color.Green;
            }
            else
            {
                lblSellerTestShort.ForeColor = Color.Red;
            }

            if (lblSellerTestMfgName.Text.Equals("100%"))
            {
                lblSellerTestMfgName.ForeColor = Color.Green;
            }
            else
            {
                lblSellerTestMfgName.ForeColor = Color.Red;
            }

            if (lblSellerTestMfgPartNo.Text.Equals("100%"))
            {
                lblSellerTestMfgPartNo.ForeColor = Color.Green;
            }
            else
            {
                lblSellerTestMfgPartNo.ForeColor = Color.Red;
            }

            if (lblSellerTestMfgVendorPID.Text.Equals("100%"))
            {
                lblSellerTestMfgVendorPID.ForeColor = Color.Green;
            }
            else
            {
                lblSellerTestMfgVendorPID.ForeColor = Color.Red;
            }

            // This sort omits validWC, so zero-id and bad rows are mixed in by their flags. Those
            // rows usually have all flags false and rise to the top.
            updateDBData.DefaultView.Sort = "Price, Stock, Short, Mfg Name, Mfg Part No, Vendor PID";
            dgSellerTestResults.DataSource = updateDBData;

            dgSellerTestResults.Columns[1].Width = 200;

            dgSellerTestResults.Columns[2].Width = dgSellerTestResults.Columns[3].Width = dgSellerTestResults.Columns[4].Width = dgSellerTestResults.Columns[5].Width
                = dgSellerTestResults.Columns[6].Width = dgSellerTestResults.Columns[7].Width = 50;

            // As in the first run, the definitions are taken from the last manager. When nothing
            // was parsed, this is the unconfigured one created above.
            retailerParseDefinitions = pm.ParseDefinitions;

            lblSellerTestProcess.Visible = false;
        }



        private void button4_Click_1(object sender, EventArgs e)
        {
            _findText.Text = string.Empty;
        }



        private void _RegExsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching tabs and clearing old results happen before the selection check, so an
            // empty selection still leaves a cleared results box.
            _TabControl1.SelectedIndex = 1;

            __SellerRegExParse_Results.Clear();

            // The cast gives null when nothing is selected, for example while the list is
            // refilled; there is then nothing to show.
            var selectedItem = (ParseGroup)_RegExsList.SelectedItem;
            if (selectedItem == null)
                return;
            // This id is what the evaluate and delete handlers use to find the expression, not the
            // list's current selection.
            currentSelectedSellerRegExID = selectedItem.ID;

            // get regex entry
            // Find returns null when no expression has this ID; the method then stops after
            // warning.
            SellerRegularExpression regEx = sellerRegularExpressions.Find(x => x.RegExID == currentSelectedSellerRegExID);

            if(regEx == null)
            {
                MessageBox.Show("Error finding Regular Expression");
                return;
            }

            __SellerRegExID_Label.Text = regEx.RegExID.ToString();
            __SellerRegExName_TB.Text = regEx.RegExName;

            __SellerRegEx_EnteredBy_Label.Text = regEx.EnteredBy;
            __SellerRegEx_ModifiedBy_Label.Text = regEx.LastModifiedBy;
            __SellerRegEx_DateEntered_Label.Text = regEx.DateEntered.ToString();
            __SellerRegEx_DateModified_Label.Text = regEx.DateModified.ToString();

            __SellerRegEx_BeginBoundaryRegEx_TB.Text = regEx.BeginLocationRegEx;
            __SellerRegEx_EndBoundaryRegEx_TB.Text = regEx.EndLocationRegEx;
            __SellerRegEx_PrePendText_TB.Text = regEx.PrependText;
            __SellerRegEx_AppendText_TB.Text = regEx.AppendText;
            __SellerRegEx_RegEx_TB.Text = regEx.RegEx;
            __SellerRegEx_HTMLDecodeURL_CB.Checked = regEx.HtmlDecodeURL;
            __SellerRegEx_URLDecodePreProcess_CB.Checked = regEx.UrlDecodePreProcess;
            __SellerRegEx_URLDecodePostProcess_CB.Checked = regEx.UrlDecodePostProcess;
            __SellerRegEx_URLEncodePreProcess_CB.Checked = regEx.UrlEncodePreProcess;
            __SellerRegEx_URLEncodePpostProcess_CB.Checked = regEx.UrlEncodePostProcess;
            __SellerRegEx_Notes_TB.Text = regEx.Notes;

            // FindStringExact returns -1 when the stored type name is not in the drop-down. That
            // leaves no type selected, and saving then needs one to be picked.
            __SellerRegEx_RegExType_DD.SelectedIndex = __SellerRegEx_RegExType_DD.FindStringExact(regEx.RegExTypeName);
        }

        private void __ParseRegExs_Click(object sender, EventArgs e)
        {
            // The lookup uses the id from the last list selection. When nothing has been selected,
            // no expression matches and the method stops.
            SellerRegularExpression selectedSellerRegEx = sellerRegularExpressions.Find(x => x.RegExID == currentSelectedSellerRegExID);
            if (selectedSellerRegEx == null)
            {
                MessageBox.Show("Please select a regular expression first");
                return;
            }

            var iWA = new WebAccess();
            // Every argument is positional and several bools sit side by side. The order must
            // match EvaluateSellerRegEx's parameters, or flags are silently swapped.
            List<string> terms = iWA.EvaluateSellerRegEx(_Content5.Text,
                                                            selectedSellerRegEx.RegEx,
                                                            selectedSellerRegEx.PrependText,
                                                            selectedSellerRegEx.AppendText,
                                                            selectedSellerRegEx.BeginLocationRegEx,
                                                            selectedSellerRegEx.EndLocationRegEx,
                                                            selectedSellerRegEx.UrlDecodePreProcess,
                                                            selectedSellerRegEx.UrlDecodePostProcess,
                                                            selectedSellerRegEx.HtmlDecodeURL,
                                                            selectedSellerRegEx.UrlEncodePreProcess,
                                                            selectedSellerRegEx.UrlEncodePostProcess);

            StringBuilder myString = new StringBuilder();

            foreach (string term in terms)
            {
                // Each returned term ends with a newline character. An empty result leaves the
                // results box empty.
                myString.Append($"{term}\n");
            }

            __SellerRegExParse_Results.Text = myString.ToString();
        }

        private void __SellerRegEx_SaveBTN_Click(object sender, EventArgs e)
        {
            int RegExId = -1;
            string RegExName = string.Empty;
            string RegExRegEx = string.Empty;
            string RegExPrependTxtStr = string.Empty;
            string RegExAppendText = string.Empty;
            string RegExBeginBoundary = string.Empty;
            string RegExEndBoundary = string.Empty;
            string RegExNote = string.Empty;
            int RetailerId = -1;
            int RegExTypeId = -1;
            bool UrlDecodePreProcess = false;
            bool UrlDecodePostProcess = false;
            bool HtmlDecodeUrl = false;
            bool UrlEncodePreProcess = false;
            bool UrlEncodePostProcess = false;
            bool IsDeleted = false;
            string EnteredBy = string.Empty;

            // The id comes from the label filled when an expression was selected. Int32.Parse
            // throws when its text is not an integer.
            RegExId = Int32.Parse(__SellerRegExID_Label.Text.Trim());
            RegExName = __SellerRegExName_TB.Text.Trim();
            RegExRegEx = __SellerRegEx_RegEx_TB.Text.Trim();
            RegExPrependTxtStr = __SellerRegEx_PrePendText_TB.Text.Trim();
            RegExAppendText = __SellerRegEx_AppendText_TB.Text.Trim();
            RegExBeginBoundary = __SellerRegEx_BeginBoundaryRegEx_TB.Text.Trim();
            RegExEndBoundary = __SellerRegEx_EndBoundaryRegEx_TB.Text.Trim();
            RegExNote = __SellerRegEx_Notes_TB.Text.Trim();
            // The expression is saved under the current retailer and the user now signed in, both
            // for new and edited expressions.
            RetailerId = _currentRetailerId;
            // Requires a type to be selected; the selected RegExItem holds the type id.
            RegExTypeId = ((RegExItem)__SellerRegEx_RegExType_DD.SelectedItem).RegExItemID;
            UrlDecodePreProcess = __SellerRegEx_URLDecodePreProcess_CB.Checked;
            UrlDecodePostProcess = __SellerRegEx_URLDecodePostProcess_CB.Checked;
            HtmlDecodeUrl = __SellerRegEx_HTMLDecodeURL_CB.Checked;
            UrlEncodePreProcess = __SellerRegEx_URLEncodePreProcess_CB.Checked;
            UrlEncodePostProcess = __SellerRegEx_URLEncodePpostProcess_CB.Checked;
            EnteredBy = AuthenticatedUser.CurrentUser.UserName;

            // The flags come from the form's boxes; a saved expression is never deleted here.
            pdHelper.SellerRegularExpressionUpsert(RegExId,
                                                        RegExName,
                                                        RegExRegEx,
                                                        RegExPrependTxtStr,
                                                        RegExAppendText,
                                                        RegExBeginBoundary,
                                                        RegExEndBoundary,
                                                        RegExNote,
                                                        RetailerId,
                                                        RegExTypeId,
                                                        UrlDecodePreProcess,
                                                        UrlDecodePostProcess,
                                                        HtmlDecodeUrl,
                                                        UrlEncodePreProcess,
                                                        UrlEncodePostProcess,
                                                        IsDeleted,
                                                        EnteredBy);
        }

        private void __SellerRegEx_DeleteBTN_Click(object sender, EventArgs e)
        {
            // The check is on the list selection, but the lookup below uses the stored id from the
            // last selection handler.
            if (_RegExsList.SelectedItem == null)
            {
                MessageBox.Show("Please select a regular expression first");
                return;
            }

            // The expression is kept with IsDeleted set, with its stored values and the type shown
            // for it; the list leaves deleted expressions out.
            SellerRegularExpression regEx = sellerRegularExpressions.Find(x => x.RegExID == currentSelectedSellerRegExID);
            pdHelper.SellerRegularExpressionUpsert(regEx.RegExID,
                                                        regEx.RegExName,
                                                        regEx.RegEx,
                                                        regEx.PrependText,
                                                        regEx.AppendText,
                                                        regEx.BeginLocationRegEx,
                                                        regEx.EndLocationRegEx,
                                                        regEx.Notes,
                                                        _currentRetailerId,
                                                        ((RegExItem)__SellerRegEx_RegExType_DD.SelectedItem).RegExItemID,
                                                        regEx.UrlDecodePreProcess,
                                                        regEx.UrlDecodePostProcess,
                                                        regEx.HtmlDecodeURL,
                                                        regEx.UrlEncodePreProcess,
                                                        regEx.UrlEncodePostProcess,
                                                        true,
                                                        AuthenticatedUser.CurrentUser.UserName);
            // The list is refilled so the soft-deleted expression disappears from it.
            PopulateRegExsList(true);
        }

        private void hotKeys_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl is tested first, so Ctrl+F5 and Ctrl+F10 fall under the Ctrl branch and do
            // nothing.
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    // Adds a Definition Group
                    // Alt+A is used in Windows XP typical installations as a user or password shortcut
                    // Ctrl+D is used in Internet Explorer as a dock command
                    case Keys.D:
                        e.SuppressKeyPress = true;
                        // PerformClick raises Click only when the button can be selected, so a
                        // hidden or disabled button ignores the shortcut. The key press is
                        // suppressed either way.
                        this.btnAddDefinition.PerformClick();
                        e.SuppressKeyPress = true;
                        break;

                    // Adds Groups When New or Edit form type
                    case Keys.N:
                        e.SuppressKeyPress = true;
                        this.btnNew.PerformClick();
                        e.SuppressKeyPress = true;
                        break;

                    // Saves Group When New or Edit form type
                    case Keys.S:
                        e.SuppressKeyPress = true;
                        this.btnSave.PerformClick();
                        e.SuppressKeyPress = true;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // F10 parses the current group and F5 parses all groups. Both keys are suppressed
                // so the control with focus does not handle them too.
                if (e.KeyCode == Keys.F10)
                {
                    this.btnParseCurrent.PerformClick();
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.F5)
                {
                    this.btnParseAll.PerformClick();
                    e.SuppressKeyPress = true;
                }
            }
        }

        private void btnSaveAsTestContent_Click(object sender, EventArgs e)
        {
            // 1. Parsed Content must be available.
            if (this._parsedContent == null)
            {
                MessageBox.Show(this, "Please parse the content first.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // 2. Make sure the note is not empty.
            var note = this.txtTestContentNote.Text.Trim();
            if (string.IsNullOrWhiteSpace(note))
            {
                MessageBox.Show(this, "Please make a note.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // _testContent is set by the lookup in button3_Click, and null means the page has no
            // stored test entry yet.
            if (_testContent == null)
            {
                // 3.1. No test content exist, save as new.
                _testContent = new ParseDefinitionTestContent();

                _testContent.SellerId = _currentRetailerId;
                // The content id is the one from the last button3_Click load. A page opened from
                // the seller test grid keeps the earlier id.
                _testContent.ContentId = _contentStoreId;
                _testContent.Note = note;
                // The parsed values are stored as JSON, so the stored shape follows the
                // _parsedValues type.
                _testContent.SetParsedValueInfos(JsonConvert.SerializeObject(_parsedValues));
                _testContent.CreatedBy = AuthenticatedUser.CurrentUser.UserName;

                // After inserting, _testContent stays set, so saving the same page again updates
                // the entry rather than inserting a second one.
                dbHelper.InsertTestContent(_testContent);
            }
            else
            {
                // 3.2. Test content already exists, update instead.
                _testContent.Note = note;
                // Seller, content id and creator are kept from the stored entry. Only the note,
                // the values and the updater change.
                _testContent.SetParsedValueInfos(JsonConvert.SerializeObject(_parsedValues));
                _testContent.UpdatedBy = AuthenticatedUser.CurrentUser.UserName;

                dbHelper.UpdateTestContent(_testContent);
            }
            

            MessageBox.Show(this, $"Content {_contentStoreId} has been saved to test content repository.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
