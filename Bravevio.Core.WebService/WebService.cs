/*
 * Sends HTTP requests to one server given by scheme, host and optional port, and returns or
 * deserializes the reply body with Newtonsoft.Json. Every public call goes CreateUrl, then
 * Execute, then an optional JSON conversion, and the three fields set by the constructor are only
 * read after that. Execute throws unless the status is OK, so callers get either a body or an
 * exception. The Get methods turn a null, empty or whitespace-only body into null, while the Post
 * methods hand any body straight to the deserializer.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;

namespace Bravevio.Core.WebService
{
    public class WebService
    {
        const string HeaderJson = "application/json";

        private string _hostName;
        private string _portNo;
        private string _scheme;

        public WebService(string scheme, string serverName, string portNo)
        {
            _scheme = scheme;
            _hostName = serverName;
            _portNo = portNo;
        }

        /// <summary>
        /// Keys are appended unescaped while values go through Uri.EscapeDataString, and a null
        /// value yields "key=" with nothing after it; for example ("id","a b") and ("n",null) give
        /// "id=a%20b&amp;n=".
        /// </summary>
        private string CreateUrl(string actionName, params KeyValuePair<string, string>[] parameters)
        {
            StringBuilder sb = new StringBuilder();
            if (parameters != null)
            {
                foreach (KeyValuePair<string, string> parameter in parameters)
                {
                    // The separator goes before every pair but the first, so the query has no
                    // leading or trailing ampersand.
                    if (sb.Length != 0)
                        sb.Append("&");
                    sb.Append(parameter.Key);
                    sb.Append("=");
                    sb.Append(parameter.Value == null ? string.Empty : Uri.EscapeDataString(parameter.Value));
                }
            }

            string url;
            if (string.IsNullOrEmpty(_portNo))
            {
                url = $"{_scheme}://{_hostName}/{actionName}";
            }
            else
            {
                url = $"{_scheme}://{_hostName}:{_portNo}/{actionName}";
            }

            // The query is added only when at least one pair was written, so the URL never ends in
            // a bare question mark.
            if (sb.Length > 0)
                url += "?" + sb.ToString();

            return url;
        }

        private string Execute(HttpMethod method, string url, string content, string contentType)
        {
            Encoding encoding = Encoding.UTF8;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(url));
            // The length is counted in UTF-8 bytes rather than characters so it matches the bytes
            // written below; null content sends a length of 0.
            request.ContentLength = content == null ? 0 : encoding.GetByteCount(content);
            request.ContentType = contentType;
            request.Method = method.ToString();
            // Each request asks for its connection to be closed after the reply rather than kept
            // open for reuse.
            request.KeepAlive = false;

            // Only POST with content writes a body; the Get methods always pass null content.
            if (method == HttpMethod.Post && content != null)
            {
                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(encoding.GetBytes(content), 0, (int)request.ContentLength);
                }
            }

            // GetResponse itself throws WebException on most error statuses; the check below
            // covers any other non-OK reply, such as 204. The response is closed either way.
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                    throw new Exception("サーバーでエラーが発生しました。StatusCode=" + response.StatusCode + " StatusDescription=" + response.StatusDescription);
                // StreamReader reads the body as UTF-8 unless a byte order mark says otherwise,
                // whatever charset the response headers name.
                using (Stream responseStream = response.GetResponseStream())
                using (StreamReader streamReader = new StreamReader(responseStream))
                {
                    return streamReader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Returns null for a null, empty or whitespace-only body; otherwise the whole text is
        /// deserialized into TResponse.
        /// </summary>
        public TResponse Get<TResponse>(string actionName, params KeyValuePair<string, string>[] parameters) where TResponse : class
        {
            string url = CreateUrl(actionName, parameters);
            string responseText = Execute(HttpMethod.Get, url, null, null);
            if (responseText == null || string.IsNullOrEmpty(responseText.Trim()))
                return default(TResponse);

            return JsonConvert.DeserializeObject<TResponse>(responseText);
        }

        /// <summary>
        /// Follows the same request path as the generic Get but returns the raw text together with
        /// the URL that was sent, with null text for a blank body.
        /// </summary>
        public (string url, string responseText) Get(string actionName, params KeyValuePair<string, string>[] parameters)
        {
            string url = CreateUrl(actionName, parameters);
            string responseText = Execute(HttpMethod.Get, url, null, null);
            if (responseText == null || string.IsNullOrEmpty(responseText.Trim()))
                return (url, null);

            return (url, responseText);
        }

        /// <summary>
        /// Sends a POST with no body and no content type; the reply goes to the deserializer
        /// without the blank-body check the Get methods make.
        /// </summary>
        public TResponse Post<TResponse>(string actionName) where TResponse : class
        {
            string url = CreateUrl(actionName);
            string responseText = Execute(HttpMethod.Post, url, null, null);

            return JsonConvert.DeserializeObject<TResponse>(responseText);
        }

        /// <summary>
        /// The request object is serialized with Newtonsoft's default settings and sent with the
        /// application/json content type.
        /// </summary>
        public TResponse Post<TRequest, TResponse>(string actionName, TRequest request) where TResponse : class
        {
            string url = CreateUrl(actionName);
            string requestText = JsonConvert.SerializeObject(request);
            string responseText = Execute(HttpMethod.Post, url, requestText, HeaderJson);

            return JsonConvert.DeserializeObject<TResponse>(responseText);
        }
    }
}
