// Tests of the stand-in for the maker's WebAccess (PriceLister.InternetDataAccess), written from
// PLManager's callers: real HTTP against a local HttpListener, and the seller regex evaluation.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using PriceLister.InternetDataAccess;
using PriceLister.InternetDataAccess.Lib;
using PriceLister.InternetDataAccess.Types;
using Xunit;

namespace PLManager.Tests
{
    /// <summary>An HTTP server on 127.0.0.1 that answers each request with the handler's text.</summary>
    internal sealed class TestServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        public string Url { get; }

        /// <summary>
        /// Picks a free loopback port with a probe listener, then serves requests one at a time on
        /// a background task. HttpListener prefixes must end in "/", which the Url already does.
        /// </summary>
        public TestServer(Func<HttpListenerContext, string> handle)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            _listener.Prefixes.Add(Url);
            _listener.Start();
            Task.Run(() =>
            {
                while (true)
                {
                    HttpListenerContext context;
                    // GetContext throws once the listener is closed, and that ends the loop.
                    try { context = _listener.GetContext(); } catch { return; }
                    // A null reply from the handler is sent as an empty body.
                    byte[] body = Encoding.UTF8.GetBytes(handle(context) ?? "");
                    context.Response.ContentType = "text/html; charset=utf-8";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
        }

        /// <summary>
        /// Closing the listener stops the background loop through the exception from GetContext.
        /// </summary>
        public void Dispose() => _listener.Close();
    }

    public class WebAccessTests
    {
        [Fact]
        public void GetWebData_KeepsCookies_FollowsRedirects_SendsPostalCode()
        {
            // "/login" sets a session cookie, "/old" redirects to "/new", and every other path
            // echoes itself with the cookies it received.
            using (var server = new TestServer(c =>
            {
                string path = c.Request.Url.AbsolutePath;
                if (path == "/login") { c.Response.AppendCookie(new Cookie("session", "s1", "/")); return "logged in"; }
                if (path == "/old") { c.Response.Redirect("/new"); return ""; }
                return path + " session=" + c.Request.Cookies["session"]?.Value + " postalCode=" + c.Request.Cookies["postalCode"]?.Value;
            }))
            {
                var web = new WebAccess();
                var cookies = new CookieManager();
                string newUrl = "";
                // The same CookieManager is passed by ref to each call, so the session cookie from
                // /login is sent on later calls.
                Assert.Equal("logged in", web.GetWebData(server.Url + "login", "", 1, ref newUrl, "GET", "", ParsePageTypes.ProductPage, ref cookies));

                // The redirect is followed, and newUrl receives the final address.
                Assert.Equal("/new session=s1 postalCode=", web.GetWebData(server.Url + "old", "", 1, ref newUrl, "GET", "", ParsePageTypes.SearchPage, ref cookies));
                Assert.Equal(server.Url + "new", newUrl);

                // SearchPageWithPostalCode sends the extra argument as the postalCode cookie.
                Assert.Equal("/p session=s1 postalCode=10115",
                    web.GetWebData(server.Url + "p", "", 1, ref newUrl, "GET", "", ParsePageTypes.SearchPageWithPostalCode, ref cookies, "10115"));

                // The short overload starts with no cookies.
                Assert.Equal("/p session= postalCode=", web.GetWebData(server.Url + "p", "", 1, ref newUrl, "GET"));
            }
        }

        [Fact]
        public void GetWebData_PostsFormBody_AndThrowsOnErrorStatus()
        {
            using (var server = new TestServer(c =>
            {
                // "/missing" answers 404. Every other request echoes its method, content type and
                // body.
                if (c.Request.Url.AbsolutePath == "/missing") { c.Response.StatusCode = 404; return "no"; }
                using (var reader = new StreamReader(c.Request.InputStream))
                    return c.Request.HttpMethod + " " + c.Request.ContentType + " " + reader.ReadToEnd();
            }))
            {
                string newUrl = "";
                // The POST body is sent form-encoded, exactly as given.
                Assert.Equal("POST application/x-www-form-urlencoded q=tv&page=2",
                    new WebAccess().GetWebData(server.Url + "search", "q=tv&page=2", 1, ref newUrl, "POST"));
                Assert.Throws<WebException>(() => new WebAccess().GetWebData(server.Url + "missing", "", 1, ref newUrl, "GET"));
            }
        }

        /// <summary>
        /// Each term is wrapped in "[" and "]". Row 1 takes only the links inside &lt;ul&gt;, and
        /// the "result" group wins over group 1. Row 2 has no "&lt;ul&gt;" on the page, so nothing
        /// is returned. Row 3 URL-decodes the value to "/p?a=1&amp;amp;b=2", then HTML-decodes it
        /// to "/p?a=1&amp;b=2". Row 4 URL-encodes "a b" as "a+b".
        /// </summary>
        [Theory]
        // boundaries: only the links between <ul> and </ul>; group "result" wins over group 1
        [InlineData("<a href='/x'><ul><a href='/a'><a href='/b'></ul><a href='/c'>", "(href)='(?<result>[^']+)'", "<ul>", "</ul>", false, false, false, "[/a]|[/b]")]
        [InlineData("<a href='/a'>", "href='([^']+)'", "<ul>", "", false, false, false, "")]
        // pre url-decode, then html decode of the value
        [InlineData("u=%2Fp%3Fa%3D1%26amp%3Bb%3D2", "u=(\\S+)", "", "", true, true, false, "[/p?a=1&b=2]")]
        // post url-encode
        [InlineData("id=a b;", "id=([^;]+)", "", "", false, false, true, "[a+b]")]
        public void EvaluateSellerRegEx_NarrowsMatchesAndDecodes(string content, string regEx, string begin, string end,
            bool urlDecodePre, bool htmlDecode, bool urlEncodePost, string expected)
        {
            // The two false arguments stay off in every row.
            var terms = new WebAccess().EvaluateSellerRegEx(content, regEx, "[", "]",
                begin, end, urlDecodePre, false, htmlDecode, false, urlEncodePost);
            Assert.Equal(expected, string.Join("|", terms));
        }
    }
}
