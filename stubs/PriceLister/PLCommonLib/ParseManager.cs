// Stand-in for the maker's PriceLister.PLCommonLib.ParseManager, written from PLManager's callers:
// runs parse definitions (rule rows and logic rows) over a page and collects the values found.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using PriceLister.InternetDataAccess;
using PriceLister.InternetDataAccess.Lib;
using PriceLister.InternetDataAccess.Types;
using PriceLister.PLCommonLib.Types;
using F = PriceLister.PLCommonLib.Types.ParseDefinitionFieldTypes;

namespace PriceLister.PLCommonLib
{
    public class ParseManager
    {
        /// <summary>The ParsedContent list each field type lands in. Types not listed have no list.</summary>
        private static readonly Dictionary<F, string> ListNames = new Dictionary<F, string>
        {
            { F.PRODUCT_NAME, nameof(ParsedContent.ShortDescription) },
            { F.SHORT_DESCRIPTION_2, nameof(ParsedContent.ShortDescription2) },
            { F.PRODUCT_DESCRIPTION, nameof(ParsedContent.LongDescription) },
            { F.PRICE, nameof(ParsedContent.Price) },
            { F.LIST_PRICE, nameof(ParsedContent.ListPrice) },
            { F.VAT_PRICE, nameof(ParsedContent.PriceWOVat) },
            { F.MAIL_IN_REBATE, nameof(ParsedContent.Rebate1) },
            { F.MAIL_IN_REBATE_2, nameof(ParsedContent.Rebate2) },
            { F.INSTANT_REBATE, nameof(ParsedContent.Discount1) },
            { F.INSTANT_REBATE_2, nameof(ParsedContent.Discount2) },
            { F.MANUFACTURER, nameof(ParsedContent.Manufacturer) },
            { F.MANUFACTURER_PART_NUMBER, nameof(ParsedContent.ManufacturerPartNumber) },
            { F.QUANTITY_IN_STOCK, nameof(ParsedContent.QuantityInStock) },
            { F.UPC, nameof(ParsedContent.UPC) },
            { F.SALES_RANK, nameof(ParsedContent.SalesRank) },
            { F.SELLER_PRODUCT_URL, nameof(ParsedContent.RetailerProductID) },
            { F.SELLER_PART_NUMBER, nameof(ParsedContent.RetailerPartNumber) },
            { F.STOCK_STATUS, nameof(ParsedContent.StockDescription) },
            { F.SHIPPING_COST, nameof(ParsedContent.ShippingCost) },
            { F.PRODUCT_IMAGE_URL, nameof(ParsedContent.ProductImageURL) },
            { F.CATEGORY_HTML, nameof(ParsedContent.CategoryHTML) },
            { F.MISC, nameof(ParsedContent.Misc) },
            { F.GAME_PLATFORM_ID, nameof(ParsedContent.GameFormatID) },
            { F.GAME_PLATFORM, nameof(ParsedContent.GameFormatName) },
            { F.GAME_ESRB_RATING, nameof(ParsedContent.GamesESRBRating) },
            { F.GAME_PUBLISHER, nameof(ParsedContent.GameDeveloperName) },
            { F.GAME_PUBLISHER_ID, nameof(ParsedContent.GameDeveloperID) },
            { F.SEO_KEYWORDS, nameof(ParsedContent.SeoKeywords) },
            { F.SEO_TITLE, nameof(ParsedContent.SeoTitle) },
            { F.SEO_DESCRIPTION, nameof(ParsedContent.SeoDescription) },
            { F.PRODUCT_REVIEW_AVERAGE, nameof(ParsedContent.ProductReviewAverageValue) },
            { F.PRODUCT_REVIEW_COUNT, nameof(ParsedContent.ProductReviewCount) },
            { F.PRODUCT_REVIEW_TOTAL_POSSIBLE, nameof(ParsedContent.ProductReviewTotalPossible) },
            { F.MODEL, nameof(ParsedContent.Model) },
            { F.ATTRIBUTE, nameof(ParsedContent.Attribute) },
            { F.BASKET_PRICE, nameof(ParsedContent.BasketPrice) },
            { F.BASKETPRICE, nameof(ParsedContent.BasketPrice) },
            { F.NEW_WITH_CONTRACT_EXTENSION_PRICE, nameof(ParsedContent.NewWithContractExtension) },
            { F.NEW_WITH_NEW_CONTRACT_PRICE, nameof(ParsedContent.NewWithNewContract) },
            { F.PRODUCT_NOT_FOUND, nameof(ParsedContent.ProductNotFound) },
            { F.PRODUCT_TITLE, nameof(ParsedContent.ProductTitle) },
            { F.BRAND_LOGO_URL, nameof(ParsedContent.BrandLogoURL) },
            { F.VIDEO_URL, nameof(ParsedContent.VideoURL) },
            { F.SKU, nameof(ParsedContent.SKU) },
            { F.A_PLUS_CONTENT, nameof(ParsedContent.APlusContent) },
            { F.COLOR, nameof(ParsedContent.Color) },
            { F.FLAVOR, nameof(ParsedContent.Flavor) },
            { F.PRODUCT_RANK, nameof(ParsedContent.ProductRank) },
        };

        /// <summary>The labels the misc list shows before values of fields that have no list box of their own.</summary>
        private static readonly Dictionary<string, F> MiscLabels = new Dictionary<string, F>
        {
            { "GAMEFORMATID", F.GAME_PLATFORM_ID },
            { "GAMEDEVELOPERID", F.GAME_PUBLISHER_ID },
            { "SEOKEYWORDS", F.SEO_KEYWORDS },
            { "SEOTITLE", F.SEO_TITLE },
            { "SEODESCRIPTION", F.SEO_DESCRIPTION },
            { "PRODUCTREVIEWAVGVALUE", F.PRODUCT_REVIEW_AVERAGE },
            { "PRODUCTREVIEWCOUNT", F.PRODUCT_REVIEW_COUNT },
            { "PRODUCTREVIEWTOTALPOSSIBLE", F.PRODUCT_REVIEW_TOTAL_POSSIBLE },
            { "MODEL", F.MODEL },
            { "ATTRIBUTE", F.ATTRIBUTE },
        };

        // Contents 1..5 (index 0 unused): 1 is the page, 2..5 are filled by rule rows.
        private string[] _contents = new string[6];
        private bool[] _modified = new bool[6];
        private ParsedContent _parsed = new ParsedContent();
        private List<ParsedValueDetail> _valueInfos = new List<ParsedValueDetail>();
        private CookieManager _cookieManager = new CookieManager();

        // Offers of the definition being parsed, and how many values each offer field has filled.
        private List<Offer> _definitionOffers = new List<Offer>();
        private Dictionary<F, int> _offerFieldCounts = new Dictionary<F, int>();

        public ParseDefinition[] ParseDefinitions { get; set; } = new ParseDefinition[0];

        /// <summary>Cookies used when a rule row fetches a URL.</summary>
        public CookieManager SetCookieManager { set { _cookieManager = value ?? new CookieManager(); } }

        public string Content1 => _contents[1];
        public string Content3 => _contents[3];
        public string Content4 => _contents[4];
        public string Content5 => _contents[5];
        public bool Content1Modified => _modified[1];
        public bool Content3Modified => _modified[3];
        public bool Content4Modified => _modified[4];
        public bool Content5Modified => _modified[5];

        public ParsedContent GetParsedContent => _parsed;

        /// <summary>Every value found, in parse order, with the definition that produced it.</summary>
        public IEnumerable<ParsedValueDetail> GetParsedValueInfos()
        {
            return _valueInfos.ToList();
        }

        /// <summary>Runs every definition, in array order, over the page; earlier results are dropped.</summary>
        public void Parse(string content)
        {
            _contents = new[] { "", content ?? "", "", "", "", "" };
            _modified = new bool[6];
            _parsed = new ParsedContent();
            _valueInfos = new List<ParsedValueDetail>();
            foreach (ParseDefinition pd in ParseDefinitions ?? new ParseDefinition[0])
            {
                if (pd != null)
                    ParseOne(pd);
            }
        }

        private void ParseOne(ParseDefinition pd)
        {
            Stopwatch watch = Stopwatch.StartNew();
            pd.ValidParse = true;
            _definitionOffers = new List<Offer>();
            _offerFieldCounts = new Dictionary<F, int>();
            List<ParseDefinitionRecord> records = (pd.ParseDefinitionRecords ?? new ParseDefinitionRecord[0])
                .Where(r => r != null).OrderBy(r => r.SequenceID).ToList();
            List<ParseDefinitionLogicRecord> logic = (pd.ParseDefinitionLogicRecords ?? new ParseDefinitionLogicRecord[0])
                .Where(l => l != null).OrderBy(l => l.SequenceID).ToList();
            foreach (ParseDefinitionRecord r in records)
            {
                r.ParseDefinitionName = pd.ParseDefinitionName;
                r.ValidParse = true;
                r.ParsedData1 = string.Empty;
                r.ParsedData2 = string.Empty;
            }

            bool skipRecords = false;
            foreach (ParseDefinitionLogicRecord l in logic.Where(l => l.PreProcess))
                skipRecords |= ApplyLogic(pd, l, records, false);
            if (!skipRecords)
            {
                foreach (ParseDefinitionRecord r in records)
                    ParseRecord(pd, r);
            }
            foreach (ParseDefinitionLogicRecord l in logic.Where(l => !l.PreProcess))
                ApplyLogic(pd, l, records, !skipRecords);

            if (records.Any(r => !r.ValidParse))
                pd.ValidParse = false;
            pd.ParseTimeMS = watch.ElapsedMilliseconds;
        }

        private void ParseRecord(ParseDefinition pd, ParseDefinitionRecord r)
        {
            StringComparison comparison = r.IgnoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            int source = r.ContentSourceID >= 2 && r.ContentSourceID <= 5 ? r.ContentSourceID : 1;
            string region = NarrowToBoundaries(_contents[source], r, comparison);

            List<string> found = Extract(region, r, comparison, out bool badPattern);
            found = found.Select(v => NarrowToMarkers(v, r, comparison)).ToList();
            r.ParsedData1 = string.Join(" | ", found);

            List<string> values = found.Select(v => Clean(v, r)).Where(v => v.Length > 0).ToList();
            string flag = string.IsNullOrEmpty(r.OverrideText) ? "TRUE" : r.OverrideText;
            if (r.Exists)
                values = values.Count > 0 ? new List<string> { flag } : new List<string>();
            else if (r.NotExists)
                values = values.Count == 0 ? new List<string> { flag } : new List<string>();
            else if (!string.IsNullOrEmpty(r.OverrideText))
                values = values.Select(v => r.OverrideText).ToList();
            values = values.Select(v => r.PrependText + v + r.AppendText).ToList();

            List<string> passed = values.Where(v => PassesChecks(v, r)).ToList();
            bool valid = !badPattern && passed.Count == values.Count;
            values = passed;
            if (r.FieldEnrollment == FieldEnrollmentTypes.REQUIRED && values.Count == 0)
                valid = false;

            int destination = r.ContentDestinationID;
            if (r.RetrieveURLAndAppendData)
            {
                foreach (string url in values)
                {
                    try
                    {
                        string newUrl = string.Empty;
                        string page = new WebAccess().GetWebData(url, "", pd.RetailerID, ref newUrl, "GET", "",
                            ParsePageTypes.ProductPage, ref _cookieManager);
                        WriteContent(destination >= 1 && destination <= 5 ? destination : 2, page, true);
                    }
                    catch (Exception)
                    {
                        valid = false;
                    }
                }
            }
            else if (destination >= 1 && destination <= 5)
            {
                if (values.Count > 0)
                    WriteContent(destination, string.Join("\n", values), _modified[destination]);
            }
            else
            {
                foreach (string v in values)
                    Land(pd, r.ParseDefinitionField, v);
            }

            r.ParsedData2 = string.Join(" | ", values);
            r.ValidParse = valid;
        }

        /// <summary>The part of the content between the row's location boundaries; empty when a boundary is missing.</summary>
        private static string NarrowToBoundaries(string content, ParseDefinitionRecord r, StringComparison comparison)
        {
            string region = content;
            if (r.BeginLocationBoundary && !string.IsNullOrEmpty(r.BeginLocationBoundaryText))
            {
                int begin = region.IndexOf(r.BeginLocationBoundaryText, comparison);
                if (begin < 0)
                    return string.Empty;
                region = region.Substring(begin + r.BeginLocationBoundaryText.Length);
            }
            if (r.EndLocationBoundary && !string.IsNullOrEmpty(r.EndLocationBoundaryText))
            {
                int end = region.IndexOf(r.EndLocationBoundaryText, comparison);
                if (end < 0)
                    return string.Empty;
                region = region.Substring(0, end);
            }
            return region;
        }

        /// <summary>Every regex match, or the first text between BeginText and EndText, or the whole region.</summary>
        private static List<string> Extract(string region, ParseDefinitionRecord r, StringComparison comparison, out bool badPattern)
        {
            badPattern = false;
            if (!string.IsNullOrEmpty(r.RegularExpression))
            {
                try
                {
                    return WebAccess.RegexValues(region, r.RegularExpression, r.IgnoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);
                }
                catch (ArgumentException)
                {
                    badPattern = true;
                    return new List<string>();
                }
            }
            if (string.IsNullOrEmpty(r.BeginText))
                return region.Length > 0 ? new List<string> { region } : new List<string>();

            int found = region.IndexOf(r.BeginText, comparison);
            if (found < 0)
                return new List<string>();
            int start = Clamp(found + r.BeginText.Length + r.BeginTextPad, 0, region.Length);
            int end = region.Length;
            if (!string.IsNullOrEmpty(r.EndText))
            {
                int endFound = region.IndexOf(r.EndText, start, comparison);
                if (endFound < 0)
                    return new List<string>();
                end = Clamp(endFound + r.EndTextPad, start, region.Length);
            }
            return new List<string> { region.Substring(start, end - start) };
        }

        private static int Clamp(int value, int min, int max)
        {
            return Math.Max(min, Math.Min(max, value));
        }

        private static string NarrowToMarkers(string value, ParseDefinitionRecord r, StringComparison comparison)
        {
            if (!string.IsNullOrEmpty(r.StartMarker))
            {
                int start = value.IndexOf(r.StartMarker, comparison);
                if (start >= 0)
                    value = value.Substring(start + r.StartMarker.Length);
            }
            if (!string.IsNullOrEmpty(r.EndMarker))
            {
                int end = value.IndexOf(r.EndMarker, comparison);
                if (end >= 0)
                    value = value.Substring(0, end);
            }
            return value;
        }

        private static string Clean(string value, ParseDefinitionRecord r)
        {
            var replacements = new[]
            {
                new[] { r.FindText1, r.ReplaceText1 }, new[] { r.FindText2, r.ReplaceText2 }, new[] { r.FindText3, r.ReplaceText3 },
                new[] { r.FindText4, r.ReplaceText4 }, new[] { r.FindText5, r.ReplaceText5 },
            };
            foreach (string[] pair in replacements.Where(p => !string.IsNullOrEmpty(p[0])))
                value = value.Replace(pair[0], pair[1] ?? string.Empty);
            if (r.TranslateHTMLEncoding)
                value = WebUtility.HtmlDecode(value);
            if (r.RemoveHTMLTags)
                value = Regex.Replace(value, "<[^>]*>", string.Empty);
            if (r.RemoveWhiteSpace)
                value = Regex.Replace(value, @"\s+", " ").Trim();
            if (r.RemoveNumbers)
                value = Regex.Replace(value, @"\d", string.Empty);
            if (r.RemoveCharacters)
                value = Regex.Replace(value, @"\p{L}", string.Empty);
            if (r.ConvertCurrency)
                value = ConvertCurrency(value);
            return value;
        }

        /// <summary>
        /// The number in a money text, written invariantly: "$1,299.99" and "1.299,99 €" give "1299.99".
        /// The last '.' or ',' is the decimal point unless exactly three digits follow it.
        /// </summary>
        private static string ConvertCurrency(string value)
        {
            Match number = Regex.Match(value, @"\d[\d.,]*");
            if (!number.Success)
                return string.Empty;
            string text = number.Value.TrimEnd('.', ',');
            string whole = text;
            string fraction = string.Empty;
            int point = text.LastIndexOfAny(new[] { '.', ',' });
            if (point >= 0 && text.Length - point - 1 != 3)
            {
                whole = text.Substring(0, point);
                fraction = text.Substring(point + 1);
            }
            whole = whole.Replace(".", string.Empty).Replace(",", string.Empty);
            return fraction.Length > 0 ? whole + "." + fraction : whole;
        }

        private static bool PassesChecks(string value, ParseDefinitionRecord r)
        {
            if (r.MinimumLength > 0 && value.Length < r.MinimumLength)
                return false;
            if (r.MaximumLength > 0 && value.Length > r.MaximumLength)
                return false;
            bool isNumber = decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal number);
            if ((r.MinimumValue != 0 || r.MaximumValue != 0 || r.ValidateNumericData) && !isNumber)
                return false;
            if (r.MinimumValue != 0 && number < r.MinimumValue)
                return false;
            if (r.MaximumValue != 0 && number > r.MaximumValue)
                return false;
            if (r.ValidateCharacterData && !value.Any(char.IsLetter))
                return false;
            if (r.ValidateDate && !DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
                return false;
            if (r.ValidateURL && !(Uri.TryCreate(value, UriKind.Absolute, out Uri uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)))
                return false;
            if (r.ValidateNoHTMLTags && Regex.IsMatch(value, "</?[a-zA-Z][^>]*>"))
                return false;
            return true;
        }

        /// <summary>Writes into content 1..5: replaces it, or appends on a new line.</summary>
        private void WriteContent(int id, string text, bool append)
        {
            _contents[id] = append && _contents[id].Length > 0 ? _contents[id] + "\n" + text : text;
            _modified[id] = true;
        }

        /// <summary>Puts a value in its field's list (or offer) and records where it came from.</summary>
        private void Land(ParseDefinition pd, F field, string value)
        {
            _valueInfos.Add(new ParsedValueDetail
            {
                FieldType = field,
                ParsedValue = value,
                ParseDefinitionId = pd.ParseDefinitionID,
                ParseDefinitionName = pd.ParseDefinitionName
            });

            if (ListNames.TryGetValue(field, out string listName))
            {
                var property = typeof(ParsedContent).GetProperty(listName);
                object list = property.GetValue(_parsed);
                if (list is string[] array)
                    property.SetValue(_parsed, array.Concat(new[] { value }).ToArray());
                else
                    ((List<string>)list).Add(value);
            }
            else if (field >= F.OFFER_TITLE)
            {
                LandOffer(field, value);
            }
        }

        /// <summary>The n-th value of an offer field fills the n-th offer of the definition.</summary>
        private void LandOffer(F field, string value)
        {
            _offerFieldCounts.TryGetValue(field, out int n);
            _offerFieldCounts[field] = n + 1;
            while (_definitionOffers.Count <= n)
            {
                var added = new Offer();
                _definitionOffers.Add(added);
                _parsed.Offers.Add(added);
            }
            Offer offer = _definitionOffers[n];
            switch (field)
            {
                case F.OFFER_TITLE: offer.Title = value; break;
                case F.OFFER_DETAILS: offer.Details = value; break;
                case F.OFFER_START_DATE: offer.StartDate = value; break;
                case F.OFFER_END_DATE: offer.EndDate = value; break;
                case F.OFFER_LANDING_PAGE: offer.LandingPage = value; break;
                case F.OFFER_RESTRICTIONS: offer.Restrictions = value; break;
                case F.OFFER_TAGS: offer.Tags = value; break;
                case F.OFFER_IS_PRODUCT_SPECIFIC:
                    offer.IsProductSpecific = new[] { "true", "1", "yes" }.Contains(value.Trim().ToLowerInvariant());
                    break;
            }
        }

        /// <summary>
        /// If LogicA compares true with LogicB, sets the row's target to LogicC. Returns true when it set
        /// VALIDDOWNLOAD to FALSE.
        /// </summary>
        private bool ApplyLogic(ParseDefinition pd, ParseDefinitionLogicRecord l, List<ParseDefinitionRecord> records, bool recordsParsed)
        {
            string target = (l._Object ?? string.Empty).Trim().ToUpperInvariant();
            string setting = (l.LogicC ?? string.Empty).Trim().ToUpperInvariant();
            if (target.Length == 0 || !IsTrue(l))
                return false;

            if ((target == "VALIDPARSE" || target == "VALIDDOWNLOAD") && setting == "FALSE")
            {
                pd.ValidParse = false;
                return target == "VALIDDOWNLOAD";
            }
            if (target == "PRODUCTNOTFOUND" && setting == "TRUE")
            {
                Land(pd, F.PRODUCT_NOT_FOUND, "TRUE");
                return false;
            }
            Match sid = Regex.Match(target, @"^SID(\d+)!FIELDENROLLMENT$");
            if (sid.Success && Enum.TryParse(setting, true, out FieldEnrollmentTypes enrollment))
            {
                foreach (ParseDefinitionRecord r in records.Where(r => r.SequenceID == int.Parse(sid.Groups[1].Value)))
                {
                    r.FieldEnrollment = enrollment;
                    // Set after the rows ran: a row now required that found nothing fails.
                    if (recordsParsed && enrollment == FieldEnrollmentTypes.REQUIRED && r.ParsedData2.Length == 0)
                        r.ValidParse = false;
                }
            }
            return false;
        }

        private bool IsTrue(ParseDefinitionLogicRecord l)
        {
            string a = Operand(l.LogicA);
            string b = Operand(l.LogicB);
            if (l.ParseCompareType == CompareOperatorTypes.EXISTS)
                return b.IndexOf(a, StringComparison.OrdinalIgnoreCase) >= 0;
            if (l.ParseCompareType == CompareOperatorTypes.NOTEXISTS)
                return b.IndexOf(a, StringComparison.OrdinalIgnoreCase) < 0;

            int order;
            if (decimal.TryParse(a, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal x)
                && decimal.TryParse(b, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal y))
                order = x.CompareTo(y);
            else
                order = string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
            switch (l.ParseCompareType)
            {
                case CompareOperatorTypes.EQUALS: return order == 0;
                case CompareOperatorTypes.NOTEQUALS: return order != 0;
                case CompareOperatorTypes.LESSTHAN: return order < 0;
                case CompareOperatorTypes.LESSTHANOREQUALTO: return order <= 0;
                case CompareOperatorTypes.GREATERTHAN: return order > 0;
                default: return order >= 0;
            }
        }

        /// <summary>len(myData), RE(pattern), WEBDATA / myData, or the text itself.</summary>
        private string Operand(string text)
        {
            string t = (text ?? string.Empty).Trim();
            if (t.Equals("len(myData)", StringComparison.OrdinalIgnoreCase))
                return _contents[1].Length.ToString(CultureInfo.InvariantCulture);
            if (t.StartsWith("RE(", StringComparison.OrdinalIgnoreCase) && t.EndsWith(")"))
            {
                string pattern = t.Substring(3, t.Length - 4).Trim();
                if (pattern.StartsWith("<result>", StringComparison.OrdinalIgnoreCase))
                    pattern = pattern.Substring("<result>".Length);
                try
                {
                    return Regex.Matches(_contents[1], pattern.Trim('"'), RegexOptions.IgnoreCase).Count.ToString(CultureInfo.InvariantCulture);
                }
                catch (ArgumentException)
                {
                    return "0";
                }
            }
            if (t.Equals("WEBDATA", StringComparison.OrdinalIgnoreCase) || t.Equals("myData", StringComparison.OrdinalIgnoreCase))
                return _contents[1];
            return t;
        }

        /// <summary>Tool tip: the definition of the index-th value in the list that parseType lands in.</summary>
        public void GetParseDefNameFromParsedDefType(string parseType, int index, string defaultName, ref string parseDefName)
        {
            List<ParsedValueDetail> list = ValuesInListOf(parseType);
            parseDefName = index >= 0 && index < list.Count ? list[index].ParseDefinitionName : defaultName;
        }

        /// <summary>Tool tip: as above, but the value equal to parsedValue wins over the index.</summary>
        public void GetParseDefNameFromParsedDefTypeAndParsedContent(string parsedValue, string parseType, int index, string defaultName, ref string parseDefName)
        {
            List<ParsedValueDetail> list = ValuesInListOf(parseType);
            ParsedValueDetail match = list.FirstOrDefault(v => v.ParsedValue == parsedValue)
                ?? (index >= 0 && index < list.Count ? list[index] : null);
            parseDefName = match != null ? match.ParseDefinitionName : defaultName;
        }

        /// <summary>
        /// Tool tip for the misc list: a labelled item ("MODEL", ...) is found by its value; a plain
        /// item (no or unknown label) is the index-th MISC value.
        /// </summary>
        public void GetParseDefNameFromParsedData(string parsedValue, string parseType, int index, string defaultName, ref string parseDefName)
        {
            ParsedValueDetail match;
            if (MiscLabels.TryGetValue((parseType ?? string.Empty).Trim().ToUpperInvariant(), out F field))
            {
                string wanted = (parsedValue ?? string.Empty).Trim();
                match = _valueInfos.FirstOrDefault(v => v.FieldType == field && v.ParsedValue.Trim() == wanted);
            }
            else
            {
                List<ParsedValueDetail> misc = _valueInfos.Where(v => v.FieldType == F.MISC).ToList();
                match = index >= 0 && index < misc.Count ? misc[index] : null;
            }
            parseDefName = match != null ? match.ParseDefinitionName : defaultName;
        }

        private List<ParsedValueDetail> ValuesInListOf(string parseType)
        {
            if (!Enum.TryParse(parseType, true, out F type) || !ListNames.TryGetValue(type, out string listName))
                return new List<ParsedValueDetail>();
            return _valueInfos.Where(v => ListNames.TryGetValue(v.FieldType, out string name) && name == listName).ToList();
        }
    }
}
