// A stand-in for the content store web service (alexandriadataservice.svc), written for PLManager's
// tests and local runs. It serves saved pages from a folder, one file per page named
// {contentID}_{sellerID}.html, through the two calls PLManager makes. The same pages are also
// served as plain web pages at /pages/{contentID}, standing in for the sellers' sites, so that a
// URL can be fetched on this machine.
using System.Net;
using System.Text;

namespace Servers;

class ContentStore
{
    const string BasePath = "/alexandriadataservice.svc/";
    readonly string folder;
    readonly HttpListener listener = new();

    public ContentStore(string folder, int port)
    {
        this.folder = folder;
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        new Thread(Accept) { IsBackground = true }.Start();
    }

    void Accept()
    {
        while (true)
        {
            var context = listener.GetContext();
            ThreadPool.QueueUserWorkItem(_ => Handle(context));
        }
    }

    void Handle(HttpListenerContext context)
    {
        var response = context.Response;
        try
        {
            string path = context.Request.Url.AbsolutePath;
            if (path.StartsWith("/pages/"))
            {
                string html = FindPage(path.Substring("/pages/".Length)).page;
                response.StatusCode = html == null ? 404 : 200;
                response.ContentType = "text/html; charset=utf-8";
                response.OutputStream.Write(Encoding.UTF8.GetBytes(html ?? "Not found"));
                response.Close();
                return;
            }
            string call = path.StartsWith(BasePath, StringComparison.OrdinalIgnoreCase) ? path.Substring(BasePath.Length) : "";
            string id = context.Request.QueryString["contentStoreItemID"] ?? "";
            var (sellerId, page) = FindPage(id);
            string content = Escape(page ?? $"An error occured while retrieving the url for content {id}");

            string body;
            if (call.Equals("RetrieveContentUnCompressedAsync", StringComparison.OrdinalIgnoreCase))
                body = $"<string xmlns=\"http://schemas.microsoft.com/2003/10/Serialization/\">{content}</string>";
            else if (call.Equals("RetrieveCompressedContentWithMetaDataAsync", StringComparison.OrdinalIgnoreCase))
                body = "<ContentItem xmlns=\"http://schemas.datacontract.org/2004/07/Alexandria\">"
                     + $"<SellerID>{sellerId}</SellerID><UnCompressedContent>{content}</UnCompressedContent></ContentItem>";
            else
            {
                response.StatusCode = 404;
                response.Close();
                return;
            }

            var bytes = Encoding.UTF8.GetBytes(body);
            response.ContentType = "application/xml; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes);
            response.Close();
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("content store: " + e.Message);
            response.Abort();
        }
    }

    // The page text and seller id of a content id, or (empty, null) when there is no such page.
    (string sellerId, string page) FindPage(string id)
    {
        if (!long.TryParse(id, out long contentId)) return ("", null);
        string prefix = contentId + "_";
        string file = Directory.EnumerateFiles(folder, prefix + "*.html").FirstOrDefault();
        if (file == null) return ("", null);
        return (Path.GetFileNameWithoutExtension(file).Substring(prefix.Length), File.ReadAllText(file));
    }

    // Element text as an XML writer gives it; carriage returns are kept as character references.
    static string Escape(string text) =>
        text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\r", "&#xD;");
}
