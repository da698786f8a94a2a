// Stand-in for the maker's parse results: what ParseManager found on a page, list by list.
using System;
using System.Collections.Generic;
using PriceLister.PLCommonLib.Types;

namespace PriceLister.PLCommonLib
{
    /// <summary>One value a definition produced, kept with the definition that produced it.</summary>
    public class ParsedValueDetail
    {
        public ParseDefinitionFieldTypes FieldType { get; set; }
        public string ParsedValue { get; set; }
        public Guid ParseDefinitionId { get; set; }
        public string ParseDefinitionName { get; set; }
    }

    public class ParsedContent
    {
        public string[] ShortDescription { get; set; } = new string[0];
        public string[] Price { get; set; } = new string[0];
        public string[] PriceWOVat { get; set; } = new string[0];
        public string[] StockDescription { get; set; } = new string[0];
        public string[] Manufacturer { get; set; } = new string[0];
        public string[] ManufacturerPartNumber { get; set; } = new string[0];
        public string[] RetailerProductID { get; set; } = new string[0];
        public List<string> BasketPrice { get; set; } = new List<string>();
        public List<string> ShortDescription2 { get; set; } = new List<string>();
        public List<string> LongDescription { get; set; } = new List<string>();
        public List<string> ListPrice { get; set; } = new List<string>();
        public List<string> Rebate1 { get; set; } = new List<string>();
        public List<string> Rebate2 { get; set; } = new List<string>();
        public List<string> Discount1 { get; set; } = new List<string>();
        public List<string> Discount2 { get; set; } = new List<string>();
        public List<string> QuantityInStock { get; set; } = new List<string>();
        public List<string> UPC { get; set; } = new List<string>();
        public List<string> SalesRank { get; set; } = new List<string>();
        public List<string> RetailerPartNumber { get; set; } = new List<string>();
        public List<string> ShippingCost { get; set; } = new List<string>();
        public List<string> ProductImageURL { get; set; } = new List<string>();
        public List<string> CategoryHTML { get; set; } = new List<string>();
        public List<string> Misc { get; set; } = new List<string>();
        public List<string> GameFormatID { get; set; } = new List<string>();
        public List<string> GameFormatName { get; set; } = new List<string>();
        public List<string> GamesESRBRating { get; set; } = new List<string>();
        public List<string> GameDeveloperName { get; set; } = new List<string>();
        public List<string> GameDeveloperID { get; set; } = new List<string>();
        public List<string> SeoKeywords { get; set; } = new List<string>();
        public List<string> SeoTitle { get; set; } = new List<string>();
        public List<string> SeoDescription { get; set; } = new List<string>();
        public List<string> ProductReviewAverageValue { get; set; } = new List<string>();
        public List<string> ProductReviewCount { get; set; } = new List<string>();
        public List<string> ProductReviewTotalPossible { get; set; } = new List<string>();
        public List<string> Model { get; set; } = new List<string>();
        public List<string> Attribute { get; set; } = new List<string>();
        public List<Offer> Offers { get; set; } = new List<Offer>();
        public List<string> NewWithContractExtension { get; set; } = new List<string>();
        public List<string> NewWithNewContract { get; set; } = new List<string>();
        public List<string> ProductNotFound { get; set; } = new List<string>();
        public List<string> ProductTitle { get; set; } = new List<string>();
        public List<string> BrandLogoURL { get; set; } = new List<string>();
        public List<string> VideoURL { get; set; } = new List<string>();
        public List<string> SKU { get; set; } = new List<string>();
        public List<string> APlusContent { get; set; } = new List<string>();
        public List<string> Color { get; set; } = new List<string>();
        public List<string> Flavor { get; set; } = new List<string>();
        public List<string> ProductRank { get; set; } = new List<string>();
    }
}
