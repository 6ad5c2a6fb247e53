/*
 * Shortens a URL through the bit.ly shorten API. The constructor stores the API key and login.
 * shortenUrl puts them and the long URL into the request template, downloads the XML reply and
 * returns the text of its first shortUrl element.
 */
using System;
using System.Net;
using System.Xml;

namespace ralteVan
{
    public class bitly
    {
        #region "Properties"
        public String apiKey { get; set; }
        public String userName { get; set; }
        public String bitlyAPIUrl
        {
            get
            {
                return _bitlyUrl;
            }
        }
        #endregion
        #region "Fields"
        /// <summary>
        /// Placeholders are filled in order: {0} the long URL, {1} the login, {2} the API key; the
        /// long URL is inserted as given, without escaping.
        /// </summary>
        private String _bitlyUrl = "http://api.bit.ly/shorten?version=2.0.1&longUrl={0}&login={1}&apiKey={2}&format=xml";
        #endregion
        #region "Constructors"
        public bitly(string apikey, string username)
        {
            apiKey = apikey;
            userName = username;
        }
        #endregion
        public String shortenUrl( String LongUrl )
        {
            String shortUrl = String.Empty;
            using WebClient client = new WebClient();
            client.Headers.Add("user-agent", "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.0)");
            try
            {
                using System.IO.Stream stream = client.OpenRead(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                                                              bitlyAPIUrl, LongUrl, userName, apiKey));
                using XmlReader response = XmlReader.Create(stream);
                XmlDocument doc = new XmlDocument();
                doc.Load(response);
                // If the reply has no shortUrl element, Item(0) returns null and reading InnerText
                // throws, which the general catch rethrows.
                shortUrl = doc.GetElementsByTagName("shortUrl").Item(0).InnerText;
                stream.Close();
                response.Close();
            }
            catch (WebException webEx)
            {

                throw webEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return shortUrl;
        }
    }
}
