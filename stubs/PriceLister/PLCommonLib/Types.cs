// Stand-in for the maker's PriceLister.PLCommonLib.Types: the definition types PLManager uses, with
// only the members it calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace PriceLister.PLCommonLib.Types
{
    /// <summary>
    /// The product field a rule row fills. The numbers are fixed: the database and the approval
    /// tables store them as ints.
    /// </summary>
    public enum ParseDefinitionFieldTypes
    {
        PRODUCT_NAME = 1,
        PRODUCT_DESCRIPTION = 2,
        PRICE = 3,
        LIST_PRICE = 4,
        VAT_PRICE = 5,
        MAIL_IN_REBATE = 6,
        MAIL_IN_REBATE_2 = 7,
        INSTANT_REBATE = 8,
        INSTANT_REBATE_2 = 9,
        MANUFACTURER = 10,
        MANUFACTURER_PART_NUMBER = 11,
        QUANTITY_IN_STOCK = 12,
        UPC = 13,
        SALES_RANK = 14,
        SELLER_PRODUCT_URL = 15,
        SELLER_PART_NUMBER = 16,
        STOCK_STATUS = 17,
        SHIPPING_COST = 18,
        PRODUCT_IMAGE_URL = 19,
        CATEGORY_HTML = 20,
        MISC = 21,
        GAME_PLATFORM_ID = 22,
        GAME_PLATFORM = 23,
        GAME_ESRB_RATING = 24,
        GAME_PUBLISHER = 25,
        GAME_PUBLISHER_ID = 26,
        SEO_KEYWORDS = 27,
        SEO_TITLE = 28,
        SEO_DESCRIPTION = 29,
        PRODUCT_REVIEW_AVERAGE = 30,
        PRODUCT_REVIEW_COUNT = 31,
        PRODUCT_REVIEW_TOTAL_POSSIBLE = 32,
        MODEL = 33,
        ATTRIBUTE = 34,
        BASKET_PRICE = 35,
        BASKETPRICE = 36,
        NEW_WITH_CONTRACT_EXTENSION_PRICE = 37,
        NEW_WITH_NEW_CONTRACT_PRICE = 38,
        PRODUCT_NOT_FOUND = 39,
        PRODUCTCONDITION = 40,
        PRODUCT_TITLE = 41,
        BRAND_LOGO_URL = 42,
        VIDEO_URL = 43,
        SKU = 44,
        A_PLUS_CONTENT = 45,
        COLOR = 46,
        FLAVOR = 47,
        PRODUCT_RANK = 48,
        SHORT_DESCRIPTION_2 = 49,
        OFFER_TITLE = 50,
        OFFER_DETAILS = 51,
        OFFER_START_DATE = 52,
        OFFER_END_DATE = 53,
        OFFER_LANDING_PAGE = 54,
        OFFER_RESTRICTIONS = 55,
        OFFER_TAGS = 56,
        OFFER_IS_PRODUCT_SPECIFIC = 57
    }

    /// <summary>A REQUIRED rule that finds nothing makes its definition an invalid parse.</summary>
    public enum FieldEnrollmentTypes
    {
        OPTIONAL = 0,
        REQUIRED = 1
    }

    /// <summary>How a logic row compares LogicA with LogicB.</summary>
    public enum CompareOperatorTypes
    {
        EQUALS = 0,
        NOTEQUALS = 1,
        LESSTHAN = 2,
        LESSTHANOREQUALTO = 3,
        GREATERTHAN = 4,
        GREATERTHANOREQUALTO = 5,
        EXISTS = 6,
        NOTEXISTS = 7
    }

    public enum GenreTypes
    {
        GENERAL = 1
    }

    public class ParseDefinition
    {
        public Guid ParseDefinitionID { get; set; }
        public string ParseDefinitionName { get; set; }
        public int RetailerID { get; set; }
        public string CurrentUser { get; set; }
        public GenreTypes Genre { get; set; } = GenreTypes.GENERAL;
        public DateTime DateModified { get; set; }
        public long ParseTimeMS { get; set; }
        public bool ValidParse { get; set; }
        public ParseDefinitionRecord[] ParseDefinitionRecords { get; set; } = new ParseDefinitionRecord[0];
        public ParseDefinitionLogicRecord[] ParseDefinitionLogicRecords { get; set; } = new ParseDefinitionLogicRecord[0];
    }

    /// <summary>One rule row: where to look, what to take, how to clean and check it.</summary>
    public class ParseDefinitionRecord
    {
        public int ParseDefinitionItemID { get; set; }
        public string ParseDefinitionName { get; set; }
        public int SequenceID { get; set; }
        public ParseDefinitionFieldTypes ParseDefinitionField { get; set; } = ParseDefinitionFieldTypes.PRODUCT_NAME;
        public FieldEnrollmentTypes FieldEnrollment { get; set; }
        public string BeginText { get; set; } = string.Empty;
        public int BeginTextPad { get; set; }
        public string EndText { get; set; } = string.Empty;
        public int EndTextPad { get; set; }
        public string RegularExpression { get; set; } = string.Empty;
        public string BeginLocationBoundaryText { get; set; } = string.Empty;
        public bool BeginLocationBoundary { get; set; }
        public string EndLocationBoundaryText { get; set; } = string.Empty;
        public bool EndLocationBoundary { get; set; }
        public string StartMarker { get; set; } = string.Empty;
        public string EndMarker { get; set; } = string.Empty;
        public string PrependText { get; set; } = string.Empty;
        public string AppendText { get; set; } = string.Empty;
        public string OverrideText { get; set; } = string.Empty;
        public int MinimumLength { get; set; }
        public int MaximumLength { get; set; }
        public decimal MinimumValue { get; set; }
        public decimal MaximumValue { get; set; }
        public string FindText1 { get; set; } = string.Empty;
        public string ReplaceText1 { get; set; } = string.Empty;
        public string FindText2 { get; set; } = string.Empty;
        public string ReplaceText2 { get; set; } = string.Empty;
        public string FindText3 { get; set; } = string.Empty;
        public string ReplaceText3 { get; set; } = string.Empty;
        public string FindText4 { get; set; } = string.Empty;
        public string ReplaceText4 { get; set; } = string.Empty;
        public string FindText5 { get; set; } = string.Empty;
        public string ReplaceText5 { get; set; } = string.Empty;
        public bool RetrieveURLAndAppendData { get; set; }
        public bool Exists { get; set; }
        public bool NotExists { get; set; }
        public bool IgnoreCase { get; set; }
        public bool RemoveHTMLTags { get; set; }
        public bool RemoveWhiteSpace { get; set; }
        public bool RemoveNumbers { get; set; }
        public bool RemoveCharacters { get; set; }
        public bool TranslateHTMLEncoding { get; set; }
        public bool ConvertCurrency { get; set; }
        public bool ValidateNumericData { get; set; }
        public bool ValidateCharacterData { get; set; }
        public bool ValidateDate { get; set; }
        public bool ValidateURL { get; set; }
        public bool ValidateNoHTMLTags { get; set; }
        public int ProductAttributeTypeID { get; set; }
        public string Notes { get; set; } = string.Empty;
        public int ContentSourceID { get; set; } = 1;
        public int ContentDestinationID { get; set; }
        /// <summary>Set by SaveParseDefinition: the row is new or differs from what was stored.</summary>
        public bool HasChanged { get; set; }
        public string ParsedData1 { get; set; } = string.Empty;
        public string ParsedData2 { get; set; } = string.Empty;
        public bool ValidParse { get; set; } = true;
    }

    public class ParseDefinitionLogicRecord
    {
        public int ParseDefinitionLogicRecordID { get; set; }
        public int SequenceID { get; set; }
        public string LogicA { get; set; } = string.Empty;
        public string LogicB { get; set; } = string.Empty;
        public string LogicC { get; set; } = string.Empty;
        public CompareOperatorTypes ParseCompareType { get; set; }
        public string _Object { get; set; } = string.Empty;
        public bool PreProcess { get; set; }
    }

    public class SellerRegularExpression
    {
        public int RegExID { get; set; }
        public string RegExName { get; set; }
        public string RegExTypeName { get; set; }
        public string RegEx { get; set; }
        public string PrependText { get; set; }
        public string AppendText { get; set; }
        public string BeginLocationRegEx { get; set; }
        public string EndLocationRegEx { get; set; }
        public string Notes { get; set; }
        public bool UrlDecodePreProcess { get; set; }
        public bool UrlDecodePostProcess { get; set; }
        public bool HtmlDecodeURL { get; set; }
        public bool UrlEncodePreProcess { get; set; }
        public bool UrlEncodePostProcess { get; set; }
        public string EnteredBy { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime DateEntered { get; set; }
        public DateTime DateModified { get; set; }
        public long ParseTimeMS { get; set; }
        public bool ValidParse { get; set; }
    }

    /// <summary>A data provider; it parses with the definitions of the seller it emulates.</summary>
    public class RawDataProvider
    {
        public int RawDataTypeID { get; set; }
        public string ProviderName { get; set; }
        public int RetailerIDToEmulate { get; set; }

        public override string ToString()
        {
            return ProviderName;
        }
    }

    /// <summary>An offer found on a page; the offers list shows its title.</summary>
    public class Offer
    {
        public string Title { get; set; } = string.Empty;
        public string Details { get; set; } = string.Empty;
        public string StartDate { get; set; } = string.Empty;
        public string EndDate { get; set; } = string.Empty;
        public string LandingPage { get; set; } = string.Empty;
        public string Restrictions { get; set; } = string.Empty;
        public string Tags { get; set; }
        public bool IsProductSpecific { get; set; }

        public override string ToString()
        {
            return Title;
        }
    }

    public class Retailer
    {
        private ParseDefinition[] _activeParseDefinitions = new ParseDefinition[0];

        public void SetActiveParseDefinitions(ParseDefinition[] parseDefinitions)
        {
            _activeParseDefinitions = parseDefinitions ?? new ParseDefinition[0];
        }

        /// <summary>Deep copies, so each caller may parse its own without touching the others.</summary>
        public ParseDefinition[] GetClonedActiveParseDefinitions()
        {
            return _activeParseDefinitions
                .Select(pd => JsonConvert.DeserializeObject<ParseDefinition>(JsonConvert.SerializeObject(pd)))
                .ToArray();
        }
    }
}
