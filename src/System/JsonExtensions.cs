/*
 * An extension on Uri that downloads the address as UTF-8 text with a browser-like User-Agent
 * header. It wraps the parsed JSON in DemoGeocoding's JsonObject, typed dynamic so members resolve
 * at run time.
 */
using DemoGeocoding;
using System.Net;
using System.Text;

namespace System
{
    public static class JsonExtensions
    {
        public static dynamic GetDynamicJsonObject(this Uri uri)
        {
            using (var webClient = new WebClient())
            {
                webClient.Encoding = Encoding.UTF8;
                webClient.Headers["User-Agent"] = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; .NET CLR 2.0.50727; .NET4.0C; .NET4.0E)";
                return JsonObject.GetDynamicJsonObject(webClient.DownloadString(uri.ToString()));
            }
        }
    }
}
