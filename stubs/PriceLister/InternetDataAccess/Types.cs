// Stand-in for the maker's PriceLister.InternetDataAccess.Types and .Lib: the page kinds and the
// cookie jar that GetWebData takes.
using System.Net;

namespace PriceLister.InternetDataAccess.Types
{
    public enum ParsePageTypes
    {
        ProductPage = 1,
        SearchPage = 2,
        SearchPageWithPostalCode = 3
    }
}

namespace PriceLister.InternetDataAccess.Lib
{
    /// <summary>The cookies of one browsing session, sent with each request and kept from each answer.</summary>
    public class CookieManager
    {
        public CookieContainer Cookies { get; } = new CookieContainer();
    }
}
