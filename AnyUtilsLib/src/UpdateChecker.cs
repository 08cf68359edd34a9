using System;
using System.IO;
using System.Net;
using System.Xml.Serialization;

namespace AnyUtilsLib
{
    /// <summary>
    /// The product information served at the update URL, e.g.
    /// &lt;ProductInfo&gt;&lt;Version&gt;1.2.0&lt;/Version&gt;&lt;Date&gt;2026-12-01&lt;/Date&gt;&lt;/ProductInfo&gt;
    /// </summary>
    public class ProductInfo
    {
        private string version;
        public string Version { get { return version; } set { version = value; } }

        private string date;
        public string Date { get { return date; } set { date = value; } }
    }

    public static class UpdateChecker
    {
        /// <summary>
        /// Returns the product information at url when its version is newer than currentVersion,
        /// else null. A server that can't be reached raises a WebException.
        /// </summary>
        public static ProductInfo Check(string currentVersion, string url)
        {
            WebRequest request = WebRequest.Create(url);
            using (WebResponse response = request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            {
                ProductInfo info = (ProductInfo)new XmlSerializer(typeof(ProductInfo)).Deserialize(stream);
                return (new Version(info.Version) > new Version(currentVersion)) ? info : null;
            }
        }
    }
}
