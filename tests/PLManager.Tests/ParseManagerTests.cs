// Tests of the stand-in for the maker's ParseManager (PriceLister.PLCommonLib), written from
// PLManager's callers: one test per rule of the parse engine.
using System;
using System.Linq;
using PriceLister.PLCommonLib;
using PriceLister.PLCommonLib.Types;
using Xunit;
using F = PriceLister.PLCommonLib.Types.ParseDefinitionFieldTypes;

namespace PLManager.Tests
{
    public class ParseManagerTests
    {
        /// <summary>
        /// Builds a record with only its field, regular expression and sequence set. The defaults
        /// are MISC, an empty pattern and sequence 1. Tests that put several records in one
        /// definition give each a distinct sequence number.
        /// </summary>
        private static ParseDefinitionRecord Rec(F field = F.MISC, string regex = "", int sequence = 1) =>
            new ParseDefinitionRecord { ParseDefinitionField = field, RegularExpression = regex, SequenceID = sequence };

        /// <summary>
        /// Each call gets a new Guid, so two definitions always have distinct IDs even when they
        /// share a name. Values_LandInTheirLists compares against that ID.
        /// </summary>
        private static ParseDefinition Def(string name, params ParseDefinitionRecord[] records) =>
            new ParseDefinition { ParseDefinitionID = Guid.NewGuid(), ParseDefinitionName = name, ParseDefinitionRecords = records };

        /// <summary>
        /// ParseDefinitions must be set before Parse is called. The manager is returned so a test
        /// can read the parsed lists, the value infos and the contents after the parse.
        /// </summary>
        private static ParseManager Run(string page, params ParseDefinition[] definitions)
        {
            var pm = new ParseManager { ParseDefinitions = definitions };
            pm.Parse(page);
            return pm;
        }

        /// <summary>The values one record yields on the page, joined with "|".</summary>
        private static string Values(string page, ParseDefinitionRecord record) =>
            string.Join("|", Run(page, Def("d", record)).GetParsedValueInfos().Select(v => v.ParsedValue));

        /// <summary>
        /// Sets a record property by name so that InlineData rows can pass an int or a bool as
        /// object. For example, MinimumLength 3 is converted with Convert.ChangeType to the
        /// property's own type. The name must match a public property exactly, because GetProperty
        /// returns null otherwise.
        /// </summary>
        private static void Set(ParseDefinitionRecord record, string property, object value)
        {
            var info = typeof(ParseDefinitionRecord).GetProperty(property);
            info.SetValue(record, Convert.ChangeType(value, info.PropertyType));
        }

        /// <summary>
        /// In row 1, "id=" is first found at the start and pad 1 skips "[". The EndText "x" with
        /// pad -1 then steps back over "]", giving "A1"; the later "B2" is never taken. Row 2 has
        /// no EndText, so the value runs to the end of the page, and IgnoreCase lets "id=" match
        /// "ID=". Row 3 is case-sensitive, so nothing is found. In row 4 the ";" EndText is absent,
        /// so no value is yielded at all.
        /// </summary>
        [Theory]
        [InlineData("id=[A1]x id=[B2]x", "id=", 1, "x", -1, false, "A1")] // first occurrence, pads
        [InlineData("ID=A1 end", "id=", 0, "", 0, true, "A1 end")]        // no EndText: to the end; IgnoreCase
        [InlineData("ID=A1", "id=", 0, "", 0, false, "")]
        [InlineData("id=A1", "id=", 0, ";", 0, false, "")]                 // EndText not found
        public void BeginAndEndText_TakeTheFirstValueBetweenThem(string page, string begin, int beginPad, string end, int endPad, bool ignoreCase, string expected)
        {
            // No regular expression is set, so only the begin and end texts choose the value.
            var r = new ParseDefinitionRecord { BeginText = begin, BeginTextPad = beginPad, EndText = end, EndTextPad = endPad, IgnoreCase = ignoreCase, ParseDefinitionField = F.MISC };
            Assert.Equal(expected, Values(page, r));
        }

        /// <summary>
        /// Row 1 ignores case, so both tags match, and the named group "result" is taken over group
        /// 1 "(sku)". Row 2 is case-sensitive, so "&lt;SKU&gt;" fails and only "b2" is taken. Row 3
        /// has no "result" group, so group 1 gives the letters. Row 4 has no groups, so the whole
        /// match is used. Every match is kept, unlike BeginText, which takes only the first.
        /// </summary>
        [Theory]
        [InlineData("<SKU>a1</sku><sku>b2</sku>", "<(sku)>(?<result>\\w+)</sku>", true, "a1|b2")]
        [InlineData("<SKU>a1</sku><sku>b2</sku>", "<sku>(?<result>\\w+)</sku>", false, "b2")]
        [InlineData("x=1 y=2", "(\\w)=\\d", false, "x|y")]
        [InlineData("x=1 y=2", "\\d", false, "1|2")]
        public void RegularExpression_TakesResultGroupOrGroupOneOrMatch(string page, string regex, bool ignoreCase, string expected)
        {
            var r = Rec(F.SKU, regex);
            r.IgnoreCase = ignoreCase;
            Assert.Equal(expected, Values(page, r));
        }

        [Fact]
        public void BadRegularExpression_MakesTheRecordInvalid()
        {
            // "(unclosed" cannot be compiled as a .NET regular expression. The test expects Parse
            // to go on without throwing and to mark the definition invalid.
            var d = Def("d", Rec(F.SKU, "(unclosed"));
            Run("page", d);
            Assert.False(d.ValidParse);
        }

        /// <summary>
        /// The page is "price 1 &lt;main&gt; price 2 &lt;/main&gt; price 3". Row 1 limits the
        /// region to between the two tags, so the result is "2". In row 2 "&lt;nav&gt;" is not on
        /// the page, so there is no region and no value. Row 3 has only an end boundary, so the
        /// region runs from the page start to "&lt;/main&gt;", giving "1|2".
        /// </summary>
        [Theory]
        [InlineData("<main>", "</main>", "2")]
        [InlineData("<nav>", "", "")]
        [InlineData("", "</main>", "1|2")]
        public void LocationBoundaries_NarrowTheRegion(string begin, string end, string expected)
        {
            var r = Rec(F.PRICE, "price (\\d)");
            r.BeginLocationBoundaryText = begin;
            // Each flag is on only when its text is non-empty, so rows with "" test one boundary
            // alone.
            r.BeginLocationBoundary = begin != "";
            r.EndLocationBoundaryText = end;
            r.EndLocationBoundary = end != "";
            Assert.Equal(expected, Values("price 1 <main> price 2 </main> price 3", r));
        }

        [Fact]
        public void Markers_NarrowEachValue_WhenFound()
        {
            // The lazy ".*?" keeps each <b> element a separate match. "Brand: Acme (new)" holds
            // both markers and is cut to "Acme". "Zeta" holds neither and is kept whole.
            var r = Rec(F.MANUFACTURER, "<b>(.*?)</b>");
            r.StartMarker = "Brand: ";
            r.EndMarker = " (";
            Assert.Equal("Acme|Zeta", Values("<b>Brand: Acme (new)</b><b>Zeta</b>", r));
        }

        /// <summary>
        /// The record has no pattern, so the whole page is the value, and each row turns on one
        /// clean-up. RemoveWhiteSpace trims and collapses "  a \n\t b  " to "a b". RemoveCharacters
        /// keeps only the digits. ConvertCurrency reads "1.299,99 €" with a decimal comma, but
        /// reads the comma in "1,299" as grouping. A value left empty, as "123" after
        /// RemoveNumbers, is not yielded.
        /// </summary>
        [Theory]
        [InlineData("TranslateHTMLEncoding", "A&amp;B", "A&B")]
        [InlineData("RemoveHTMLTags", "<b>Bold</b> text", "Bold text")]
        [InlineData("RemoveWhiteSpace", "  a \n\t b  ", "a b")]
        [InlineData("RemoveNumbers", "abc123", "abc")]
        [InlineData("RemoveNumbers", "123", "")] // empty after cleaning: dropped
        [InlineData("RemoveCharacters", "abc123", "123")]
        [InlineData("ConvertCurrency", "$1,299.99", "1299.99")]
        [InlineData("ConvertCurrency", "1.299,99 €", "1299.99")]
        [InlineData("ConvertCurrency", "EUR 1,299", "1299")]
        public void CleanUps_ChangeTheValue(string flag, string page, string expected)
        {
            var r = Rec(F.PRICE);
            Set(r, flag, true);
            Assert.Equal(expected, Values(page, r));
        }

        [Fact]
        public void FindReplaceComesFirst_PrependAppendLast_ParsedDataKeepsBoth()
        {
            // The page " 5 USD" is traced as follows. FindText1 "USD" has no replacement and drops
            // out, giving " 5 ". "5" becomes "6", and the white space is removed to leave "6".
            // Prepend and append then give "$6.00". ParsedData1 keeps the raw input and
            // ParsedData2 the final value.
            var r = Rec(F.PRICE);
            r.FindText1 = "USD";
            r.FindText2 = "5";
            r.ReplaceText2 = "6";
            r.RemoveWhiteSpace = true;
            r.PrependText = "$";
            r.AppendText = ".00";
            Assert.Equal("$6.00", Values(" 5 USD", r));
            Assert.Equal(" 5 USD", r.ParsedData1);
            Assert.Equal("$6.00", r.ParsedData2);
        }

        /// <summary>
        /// The length checks count characters. The value limits are inclusive: 10 passes
        /// MinimumValue 10, while 9.5 and 10.5 fail. A non-number such as "abc" fails a value
        /// limit. "123" fails ValidateCharacterData, but "a1" passes. ValidateURL rejects the
        /// relative "/p". A lone "&lt;" as in "a &lt; b" is not taken as a tag.
        /// </summary>
        [Theory]
        [InlineData("MinimumLength", 3, "ab", false)]
        [InlineData("MinimumLength", 3, "abc", true)]
        [InlineData("MaximumLength", 3, "abcd", false)]
        [InlineData("MinimumValue", 10, "9.5", false)]
        [InlineData("MinimumValue", 10, "10", true)]
        [InlineData("MaximumValue", 10, "10.5", false)]
        [InlineData("MaximumValue", 10, "abc", false)]
        [InlineData("ValidateNumericData", true, "12.5", true)]
        [InlineData("ValidateNumericData", true, "12a", false)]
        [InlineData("ValidateCharacterData", true, "123", false)]
        [InlineData("ValidateCharacterData", true, "a1", true)]
        [InlineData("ValidateDate", true, "2024-01-31", true)]
        [InlineData("ValidateDate", true, "not a date", false)]
        [InlineData("ValidateURL", true, "https://shop.example/p", true)]
        [InlineData("ValidateURL", true, "/p", false)]
        [InlineData("ValidateNoHTMLTags", true, "<b>x</b>", false)]
        [InlineData("ValidateNoHTMLTags", true, "a < b", true)]
        public void Checks_DropFailingValues_AndInvalidateTheRecord(string check, object setting, string page, bool passes)
        {
            // With no pattern, the page is the only candidate value, so Misc holds either it or
            // nothing.
            var r = Rec(F.MISC);
            Set(r, check, setting);
            var d = Def("d", r);
            var pm = Run(page, d);
            // A failing value is dropped, and the same failure clears ValidParse on both the
            // record and its definition.
            Assert.Equal(passes ? new[] { page } : new string[0], pm.GetParsedContent.Misc);
            Assert.Equal(passes, r.ValidParse);
            Assert.Equal(passes, d.ValidParse);
        }

        /// <summary>
        /// The page is always "In stock". Exists turns a match into "TRUE", and NotExists turns the
        /// lack of a match into "TRUE". The opposite outcome yields nothing, even when OverrideText
        /// is set. With neither flag, OverrideText replaces a found value: the empty pattern finds
        /// the whole page, while "missing" finds nothing to replace.
        /// </summary>
        [Theory]
        [InlineData(true, false, "", "stock", "TRUE")]
        [InlineData(true, false, "YES", "missing", "")]
        [InlineData(false, true, "", "missing", "TRUE")]
        [InlineData(false, true, "OUT", "stock", "")]
        [InlineData(false, false, "NEW", "", "NEW")]
        [InlineData(false, false, "NEW", "missing", "")]
        public void ExistsNotExistsAndOverride(bool exists, bool notExists, string overrideText, string regex, string expected)
        {
            var r = Rec(F.PRODUCTCONDITION, regex);
            r.Exists = exists;
            r.NotExists = notExists;
            r.OverrideText = overrideText;
            Assert.Equal(expected, Values("In stock", r));
        }

        [Fact]
        public void Destinations_FillContents_AndSourcesReadThem()
        {
            // Records 1 and 2 both write to content 3, so the three values are joined with "\n" in
            // record order: "red\ngreen\nBlue". Values sent to a destination are not added to the
            // parsed lists, which is why Misc stays empty.
            var toContent3 = Rec(F.MISC, "<li>(.*?)</li>", 1);
            toContent3.ContentDestinationID = 3;
            var appendTo3 = Rec(F.MISC, "<h1>(.*?)</h1>", 2);
            appendTo3.ContentDestinationID = 3;
            // Without the Multiline option, "^" matches only at the start of content 3, so Color
            // gets just "red".
            var fromContent3 = Rec(F.COLOR, "^\\w+", 3);
            fromContent3.ContentSourceID = 3;
            // Destination 1 replaces the page content itself, leaving Content1 as "red\ngreen".
            // Contents 4 and 5 are never written.
            var replacePage = Rec(F.MISC, "<li>(.*?)</li>", 4);
            replacePage.ContentDestinationID = 1;
            var pm = Run("<h1>Blue</h1><li>red</li><li>green</li>", Def("d", toContent3, appendTo3, fromContent3, replacePage));

            Assert.True(pm.Content3Modified);
            Assert.Equal("red\ngreen\nBlue", pm.Content3);
            Assert.Equal(new[] { "red" }, pm.GetParsedContent.Color);
            Assert.Empty(pm.GetParsedContent.Misc);
            Assert.True(pm.Content1Modified);
            Assert.Equal("red\ngreen", pm.Content1);
            Assert.False(pm.Content4Modified);
            Assert.Equal("", pm.Content5);
        }

        [Fact]
        public void RetrieveUrlAndAppendData_FetchesIntoContentTwo_FailureInvalidates()
        {
            // The server echoes the request path, so each fetched body shows which link was
            // fetched.
            using (var server = new TestServer(c => "<p>detail " + c.Request.Url.AbsolutePath + "</p>"))
            {
                var fetch = Rec(F.MISC, "href='(.*?)'", 1);
                fetch.RetrieveURLAndAppendData = true;
                // The trailing "/" is trimmed so that the prefix joined to "/a" gives a single
                // slash.
                fetch.PrependText = server.Url.TrimEnd('/');
                // Record 2 reads content 2, where the fetched bodies were placed. A
                // PRODUCT_DESCRIPTION value lands in LongDescription.
                var read = Rec(F.PRODUCT_DESCRIPTION, "<p>(.*?)</p>", 2);
                read.ContentSourceID = 2;
                var good = Def("good", fetch, read);
                var badFetch = Rec(F.MISC, "", 1);
                badFetch.RetrieveURLAndAppendData = true;
                // The test expects a refused connection on this loopback address. That failure
                // clears ValidParse on the record and on its definition only, and "good" stays
                // valid.
                badFetch.OverrideText = "http://127.0.0.1:1/closed";
                var bad = Def("bad", badFetch);

                var pm = Run("<a href='/a'><a href='/b'>", good, bad);

                Assert.Equal(new[] { "detail /a", "detail /b" }, pm.GetParsedContent.LongDescription);
                Assert.True(good.ValidParse);
                Assert.False(badFetch.ValidParse);
                Assert.False(bad.ValidParse);
            }
        }

        /// <summary>
        /// A true condition sets VALIDPARSE to FALSE, so each row expects the opposite of its
        /// condition. The page has "Product Not Found" in mixed case. "abc" equals "ABC", so the
        /// EQUALS comparison ignores case. "9" &lt; "10" holds, which would be false if the values
        /// were compared as text.
        /// </summary>
        [Theory]
        [InlineData("len(myData)", CompareOperatorTypes.LESSTHAN, "500", false)]
        [InlineData("len(myData)", CompareOperatorTypes.GREATERTHANOREQUALTO, "500", true)]
        [InlineData("RE(<result>\"product not found\")", CompareOperatorTypes.EQUALS, "1", false)]
        [InlineData("RE(<result>product not found\")", CompareOperatorTypes.EQUALS, "0", true)]
        [InlineData("not found", CompareOperatorTypes.EXISTS, "WEBDATA", false)]
        [InlineData("not found", CompareOperatorTypes.NOTEXISTS, "myData", true)]
        [InlineData("abc", CompareOperatorTypes.EQUALS, "ABC", false)]
        [InlineData("9", CompareOperatorTypes.LESSTHAN, "10", false)] // numbers compare as numbers
        public void LogicConditions_SetValidParse(string a, CompareOperatorTypes op, string b, bool expectedValid)
        {
            // The definition has no records, so only its logic record decides validity.
            var d = Def("d");
            d.ParseDefinitionLogicRecords = new[] { new ParseDefinitionLogicRecord { LogicA = a, ParseCompareType = op, LogicB = b, _Object = "VALIDPARSE", LogicC = "FALSE" } };
            Run("<h2>Product Not Found</h2>", d);
            Assert.Equal(expectedValid, d.ValidParse);
        }

        [Fact]
        public void LogicProductNotFound_AddsTrue()
        {
            var d = Def("nf");
            // The condition holds on "Not found", so PRODUCTNOTFOUND receives "TRUE". That value
            // is the only parsed value, and its field type is PRODUCT_NOT_FOUND.
            d.ParseDefinitionLogicRecords = new[] { new ParseDefinitionLogicRecord { LogicA = "RE(\"not found\")", ParseCompareType = CompareOperatorTypes.GREATERTHAN, LogicB = "0", _Object = "PRODUCTNOTFOUND", LogicC = "TRUE" } };
            var pm = Run("Not found", d);
            Assert.Equal(new[] { "TRUE" }, pm.GetParsedContent.ProductNotFound);
            Assert.Equal(F.PRODUCT_NOT_FOUND, pm.GetParsedValueInfos().Single().FieldType);
        }

        [Fact]
        public void LogicFieldEnrollment_MakesARecordRequired()
        {
            var found = Rec(F.PRICE, "\\d+", 1);
            var missing = Rec(F.MAIL_IN_REBATE, "rebate (\\d+)", 2);
            var d = Def("d", found, missing);
            // PreProcess runs before the records. The target SID2!FIELDENROLLMENT reaches the
            // record with SequenceID 2, as the assertions on "missing" show. The page holds the
            // phrase once, so "missing" becomes REQUIRED, finds no rebate and turns invalid, while
            // "found" stays valid.
            d.ParseDefinitionLogicRecords = new[] { new ParseDefinitionLogicRecord { PreProcess = true, LogicA = "RE(<result>\"after mail-in rebate\")", ParseCompareType = CompareOperatorTypes.EQUALS, LogicB = "1", _Object = "SID2!FIELDENROLLMENT", LogicC = "REQUIRED" } };
            Run("$5 after mail-in rebate", d);
            Assert.Equal(FieldEnrollmentTypes.REQUIRED, missing.FieldEnrollment);
            Assert.True(found.ValidParse);
            Assert.False(missing.ValidParse);
            Assert.False(d.ValidParse);
        }

        [Fact]
        public void PreProcessValidDownloadFalse_SkipsTheRecords()
        {
            var r = Rec(F.PRICE, "\\d+");
            var d = Def("d", r);
            // "short page 42" is under 500 characters, so VALIDDOWNLOAD becomes FALSE. The records
            // are then skipped entirely: no price is taken even though "42" is present, and
            // ParsedData1 stays empty.
            d.ParseDefinitionLogicRecords = new[] { new ParseDefinitionLogicRecord { PreProcess = true, LogicA = "len(myData)", ParseCompareType = CompareOperatorTypes.LESSTHAN, LogicB = "500", _Object = "VALIDDOWNLOAD", LogicC = "FALSE" } };
            var pm = Run("short page 42", d);
            Assert.Empty(pm.GetParsedContent.Price);
            Assert.Equal("", r.ParsedData1);
            Assert.False(d.ValidParse);
        }

        [Fact]
        public void RequiredRecordWithoutValue_IsInvalid_OptionalIsNot()
        {
            var required = Rec(F.UPC, "upc=(\\d+)", 1);
            required.FieldEnrollment = FieldEnrollmentTypes.REQUIRED;
            var optional = Rec(F.SKU, "sku=(\\d+)", 2);
            var d = Def("d", required, optional);
            // An optional record without a value stays valid; only the required one fails.
            Run("no codes", d);
            Assert.False(required.ValidParse);
            Assert.True(optional.ValidParse);
            Assert.False(d.ValidParse);
            // The same objects are parsed again, and ValidParse is recomputed rather than kept
            // from the first run.
            Run("upc=123", d); // a new parse starts over
            Assert.True(required.ValidParse);
            Assert.True(d.ValidParse);
        }

        [Fact]
        public void Parse_ResetsEarlierResults()
        {
            // The same manager is parsed twice. Only the second page's results remain in the lists
            // and in the value infos.
            var pm = new ParseManager { ParseDefinitions = new[] { Def("d", Rec(F.PRICE, "\\d+")) } };
            pm.Parse("1");
            pm.Parse("2");
            Assert.Equal(new[] { "2" }, pm.GetParsedContent.Price);
            Assert.Single(pm.GetParsedValueInfos());
        }

        [Fact]
        public void Values_LandInTheirLists_WithTheirDefinition()
        {
            var priceRec = Rec(F.PRICE, "p=(\\d+)");
            var price = Def("Price 1", priceRec, Rec(F.BASKETPRICE, "b=(\\d+)", 2));
            var url = Def("Url 1", Rec(F.SELLER_PRODUCT_URL, "u=(\\S+)"), Rec(F.VAT_PRICE, "v=(\\d+)", 2), Rec(F.SEO_TITLE, "t=(\\w+)", 3));
            // The value infos come out definition by definition and record by record. Each carries
            // its field type, value, definition name and definition ID. SELLER_PRODUCT_URL fills
            // RetailerProductID, and VAT_PRICE fills PriceWOVat.
            var pm = Run("p=10 b=11 u=/x v=12 t=Tv", price, url);

            ParsedContent pc = pm.GetParsedContent;
            Assert.Equal(new[] { "10" }, pc.Price);
            Assert.Equal(new[] { "11" }, pc.BasketPrice);
            Assert.Equal(new[] { "/x" }, pc.RetailerProductID);
            Assert.Equal(new[] { "12" }, pc.PriceWOVat);
            Assert.Equal(new[] { "Tv" }, pc.SeoTitle);
            // The parse copies the definition's name onto each of its records.
            Assert.Equal("Price 1", priceRec.ParseDefinitionName);
            Assert.Equal(new[] { "PRICE 10 Price 1", "BASKETPRICE 11 Price 1", "SELLER_PRODUCT_URL /x Url 1", "VAT_PRICE 12 Url 1", "SEO_TITLE Tv Url 1" },
                pm.GetParsedValueInfos().Select(v => $"{v.FieldType} {v.ParsedValue} {v.ParseDefinitionName}"));
            Assert.All(pm.GetParsedValueInfos().Take(2), v => Assert.Equal(price.ParseDefinitionID, v.ParseDefinitionId));
        }

        [Fact]
        public void ToolTips_NameTheDefinitionOfAListValue()
        {
            // BASKET_PRICE and BASKETPRICE feed one list, so "Second" wins at index 1, which holds
            // "2".
            var pm = Run("b=1 b=2 r=5 r=7", Def("First", Rec(F.BASKET_PRICE, "b=(1)"), Rec(F.INSTANT_REBATE, "r=(5)", 2)),
                Def("Second", Rec(F.BASKETPRICE, "b=(2)"), Rec(F.INSTANT_REBATE, "r=(7)", 2)));
            string name = "";
            pm.GetParseDefNameFromParsedDefType("BASKET_PRICE", 1, "none", ref name); // BASKETPRICE shares the list
            Assert.Equal("Second", name);
            // The PRICE list is empty, so the given default "none" is returned.
            pm.GetParseDefNameFromParsedDefType("PRICE", 0, "none", ref name);
            Assert.Equal("none", name);
            // A value found in the list names its definition. "9" is not found, so the index
            // decides, and index 0 holds "5" from First.
            pm.GetParseDefNameFromParsedDefTypeAndParsedContent("7", "INSTANT_REBATE", 0, "none", ref name);
            Assert.Equal("Second", name);
            pm.GetParseDefNameFromParsedDefTypeAndParsedContent("9", "INSTANT_REBATE", 0, "none", ref name);
            Assert.Equal("First", name);
        }

        [Fact]
        public void MiscToolTips_FindLabelledValuesByValue_PlainOnesByIndex()
        {
            var pm = Run("m=a m=b model=X1", Def("Misc", Rec(F.MISC, "m=(\\w)")), Def("Model", Rec(F.MODEL, "model=(\\w+)")));
            string name = "";
            // For a labelled field the value is matched, and "X1 " finds "X1" despite its trailing
            // space.
            pm.GetParseDefNameFromParsedData("X1 ", "MODEL", 2, "none", ref name);
            Assert.Equal("Model", name);
            pm.GetParseDefNameFromParsedData("X2", "MODEL", 2, "none", ref name);
            Assert.Equal("none", name);
            // With no label, the index picks a Misc value. Index 1 is "b"; index 2 is past both
            // values, so the default "none" is returned.
            pm.GetParseDefNameFromParsedData("", "", 1, "none", ref name);
            Assert.Equal("Misc", name);
            pm.GetParseDefNameFromParsedData("", "", 2, "none", ref name);
            Assert.Equal("none", name);
        }

        [Fact]
        public void OfferFields_FillTheNthOfferOfTheirDefinition()
        {
            // The nth title, nth details and nth flag of one definition form offer n. Only the
            // first offer has a flag value, "yes", which reads as True; the second reads as False.
            var pm = Run("<t>Sale</t><d>10% off</d><t>Bundle</t><d>Free case</d><s>yes</s>",
                Def("Offers", Rec(F.OFFER_TITLE, "<t>(.*?)</t>", 1), Rec(F.OFFER_DETAILS, "<d>(.*?)</d>", 2), Rec(F.OFFER_IS_PRODUCT_SPECIFIC, "<s>(.*?)</s>", 3)));
            var offers = pm.GetParsedContent.Offers;
            Assert.Equal(new[] { "Sale|10% off|True", "Bundle|Free case|False" }, offers.Select(o => $"{o.Title}|{o.Details}|{o.IsProductSpecific}"));
            // Five values give five infos, one per value and not one per offer.
            Assert.Equal(5, pm.GetParsedValueInfos().Count());
        }
    }
}
