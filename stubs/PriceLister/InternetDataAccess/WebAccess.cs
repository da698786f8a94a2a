// Stand-in for the maker's PriceLister.InternetDataAccess.WebAccess, written from PLManager's callers:
// fetches pages over HTTP and evaluates a seller's regular expressions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using PriceLister.InternetDataAccess.Lib;
using PriceLister.InternetDataAccess.Types;

namespace PriceLister.InternetDataAccess
{
    public class WebAccess
    {
        /// <summary>Fetches a page with a fresh set of cookies.</summary>
        public string GetWebData(string url, string postData, int retailerID, ref string newUrl, string method)
        {
            CookieManager cookieManager = new CookieManager();
            return GetWebData(url, postData, retailerID, ref newUrl, method, string.Empty, ParsePageTypes.ProductPage, ref cookieManager);
        }

        public string GetWebData(string url, string postData, int retailerID, ref string newUrl, string method, string referer,
            ParsePageTypes pageType, ref CookieManager cookieManager)
        {
            return GetWebData(url, postData, retailerID, ref newUrl, method, referer, pageType, ref cookieManager, string.Empty);
        }

        /// <summary>
        /// GET, or POST with postData as the form body. Cookies come from and go back to the cookie
        /// manager; redirects are followed and the final address is returned in newUrl. For
        /// SearchPageWithPostalCode the postal code is sent as the "postalCode" cookie. Errors throw.
        /// </summary>
        public string GetWebData(string url, string postData, int retailerID, ref string newUrl, string method, string referer,
            ParsePageTypes pageType, ref CookieManager cookieManager, string postalCode)
        {
            if (cookieManager == null)
                cookieManager = new CookieManager();
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = string.IsNullOrEmpty(method) ? "GET" : method.ToUpperInvariant();
            request.CookieContainer = cookieManager.Cookies;
            request.AllowAutoRedirect = true;
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            request.UserAgent = "Mozilla/5.0 (compatible; PLManager)";
            if (!string.IsNullOrEmpty(referer))
                request.Referer = referer;
            if (pageType == ParsePageTypes.SearchPageWithPostalCode && !string.IsNullOrEmpty(postalCode))
                cookieManager.Cookies.Add(request.RequestUri, new Cookie("postalCode", postalCode));

            if (request.Method == "POST")
            {
                byte[] body = Encoding.UTF8.GetBytes(postData ?? string.Empty);
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                    stream.Write(body, 0, body.Length);
            }

            using (var response = (HttpWebResponse)request.GetResponse())
            {
                newUrl = response.ResponseUri.ToString();
                Encoding encoding = Encoding.UTF8;
                Match charset = Regex.Match(response.ContentType ?? string.Empty, @"charset=""?([^;""\s]+)", RegexOptions.IgnoreCase);
                if (charset.Success)
                {
                    try { encoding = Encoding.GetEncoding(charset.Groups[1].Value); }
                    catch (ArgumentException) { }
                }
                using (var reader = new StreamReader(response.GetResponseStream(), encoding))
                    return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Each match of regEx in the content (pre-processed and narrowed to the boundaries), post-processed
        /// and put between prependText and appendText. A boundary that is not found leaves nothing.
        /// </summary>
        public List<string> EvaluateSellerRegEx(string content, string regEx, string prependText, string appendText,
            string beginLocationRegEx, string endLocationRegEx, bool urlDecodePreProcess, bool urlDecodePostProcess,
            bool htmlDecodeURL, bool urlEncodePreProcess, bool urlEncodePostProcess)
        {
            string text = content ?? string.Empty;
            if (urlDecodePreProcess)
                text = WebUtility.UrlDecode(text);
            if (urlEncodePreProcess)
                text = WebUtility.UrlEncode(text);
            if (!string.IsNullOrEmpty(beginLocationRegEx))
            {
                Match begin = Regex.Match(text, beginLocationRegEx);
                if (!begin.Success)
                    return new List<string>();
                text = text.Substring(begin.Index + begin.Length);
            }
            if (!string.IsNullOrEmpty(endLocationRegEx))
            {
                Match end = Regex.Match(text, endLocationRegEx);
                if (!end.Success)
                    return new List<string>();
                text = text.Substring(0, end.Index);
            }
            if (string.IsNullOrEmpty(regEx))
                return new List<string>();

            return RegexValues(text, regEx, RegexOptions.None).Select(value =>
            {
                if (htmlDecodeURL)
                    value = WebUtility.HtmlDecode(value);
                if (urlDecodePostProcess)
                    value = WebUtility.UrlDecode(value);
                if (urlEncodePostProcess)
                    value = WebUtility.UrlEncode(value);
                return prependText + value + appendText;
            }).ToList();
        }

        /// <summary>
        /// The value of each match: the group named "result" if the pattern has one, else group 1 if
        /// any, else the whole match. A bad pattern throws ArgumentException.
        /// </summary>
        internal static List<string> RegexValues(string text, string pattern, RegexOptions options)
        {
            var regex = new Regex(pattern, options);
            bool hasResult = regex.GetGroupNames().Contains("result");
            bool hasGroup = regex.GetGroupNumbers().Length > 1;
            return regex.Matches(text).Cast<Match>()
                .Select(m => hasResult ? m.Groups["result"].Value : hasGroup ? m.Groups[1].Value : m.Value)
                .ToList();
        }
    }
}
