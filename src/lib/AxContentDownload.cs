/*
 * Fetches stored content items over HTTP from a service whose base address is read from the
 * contentStoreUrl app setting on every call. GetContent asks for uncompressed content and returns
 * only the text of the XML reply. GetContentWithMetaData asks for content with metadata and copies
 * the seller ID and HTML body into an AxContentItem. Each method creates and disposes its own
 * HttpClient, so the two share no state and can be called in any order.
 */
using System.Linq;

namespace PLManager.lib
{
    public class AxContentDownload
    {
        public async System.Threading.Tasks.Task<string> GetContent(long contentStoreId, System.Guid myKey) {
            using (System.Net.Http.HttpClient httpClient = new System.Net.Http.HttpClient())
            {
                // The key goes into the query string as the Guid's default "D" text; no part of
                // the URI is escaped.
                string requestUri = string.Format(
                    System.Configuration.ConfigurationManager.AppSettings["contentStoreUrl"] + "/RetrieveContentUnCompressedAsync?contentStoreItemID={0}&processID=PLManager&key={1}",
                    contentStoreId, myKey);
                // GetStringAsync throws HttpRequestException on a non-success status, so nothing
                // is parsed unless the request succeeded.
                string response = await httpClient.GetStringAsync(requestUri);
                System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
                // With no resolver, the document cannot fetch any external DTD or entity that the
                // response refers to.
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(response);
                // InnerText joins every text node and drops the markup, so a reply of
                // "<string>abc</string>" yields "abc".
                return xmlDocument.InnerText;
            }
        }

        public async System.Threading.Tasks.Task<AxContentItem> GetContentWithMetaData(long contentStoreId, System.Guid myKey)
        {
            using (System.Net.Http.HttpClient httpClient = new System.Net.Http.HttpClient())
            {
                string requestUri = string.Format(
                    System.Configuration.ConfigurationManager.AppSettings["contentStoreUrl"] + "/RetrieveCompressedContentWithMetaDataAsync?contentStoreItemID={0}&returnUncompressed=true&processID=PLManager&key={1}",
                    contentStoreId, myKey);
                string xml = await httpClient.GetStringAsync(requestUri);
                AxContentItem axContentItem = new AxContentItem();
                string sellerIdText = string.Empty;
                string htmlContent = string.Empty;
                try
                {
                    var outerRoot = System.Xml.Linq.XDocument.Parse(xml);
                    // Elements are matched by local name, so a namespace-qualified reply still
                    // matches, but only direct children of the root are searched. A missing
                    // element leaves the value null.
                    sellerIdText = outerRoot.Root?.Elements().FirstOrDefault(x => x.Name.LocalName == "SellerID")?.Value;
                    htmlContent = outerRoot.Root?.Elements().FirstOrDefault(x => x.Name.LocalName == "UnCompressedContent")?.Value;
                }
                catch (System.Xml.XmlException)
                {
                    // If the reply is not well-formed XML, the first tagged match is taken by
                    // regex instead. No match gives an empty string, not null.
                    sellerIdText = System.Text.RegularExpressions.Regex.Match(xml, "<SellerID>(?<result>[^<]+)</SellerID>").Groups["result"].Value;
                    // Singleline lets the body span newlines, and the lazy .+? stops at the first
                    // closing tag.
                    htmlContent = System.Text.RegularExpressions.Regex.Match(xml, "<UnCompressedContent>(?<result>.+?)</UnCompressedContent>", System.Text.RegularExpressions.RegexOptions.Singleline).Groups["result"].Value;
                }
                if (!string.IsNullOrWhiteSpace(sellerIdText))
                {
                    int result;
                    // A failed parse sets result to 0, so a seller ID such as "abc" or
                    // "99999999999" is stored as 0.
                    int.TryParse(sellerIdText, out result);
                    axContentItem.SellerId = result;
                }
                // Blank content leaves HtmlContent at whatever AxContentItem initializes it to.
                if (!string.IsNullOrWhiteSpace(htmlContent))
                {
                    axContentItem.HtmlContent = htmlContent;
                }
                return axContentItem;
            }
        }
    }
}
