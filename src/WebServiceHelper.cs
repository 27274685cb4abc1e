using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using Newtonsoft.Json;

namespace 生成二维码
{
    /// <summary>
    /// Calls an .asmx web service method through HTTP POST.
    /// </summary>
    public static class WebServiceHelper
    {
        /// <summary>
        /// Posts the fields form-encoded to url/methodName and returns the text the service wraps
        /// in its string element. When the service cannot be reached or fails, it returns a failure
        /// answer in the service's form ({"Status":"false","Data":"","Message":error}), so the
        /// callers' own failure branch shows the error. Parse errors are thrown to the caller.
        /// </summary>
        public static string HttpPostWebService(string url, string methodName, Dictionary<string, string> fields, Encoding encoding)
        {
            StringBuilder body = new StringBuilder();
            foreach (KeyValuePair<string, string> field in fields)
            {
                if (body.Length > 0)
                {
                    body.Append("&");
                }
                // WebUtility (UTF-8, as every caller passes): System.Web's HttpUtility makes Mono
                // switch to the web configuration, after which appSettings read back empty.
                body.Append(WebUtility.UrlEncode(field.Key));
                body.Append("=");
                body.Append(WebUtility.UrlEncode(field.Value ?? ""));
            }
            byte[] data = encoding.GetBytes(body.ToString());

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url.TrimEnd('/') + "/" + methodName);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = data.Length;
            request.Timeout = 15000;
            request.ReadWriteTimeout = 15000;
            try
            {
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(reader.ReadToEnd());
                    return doc.DocumentElement.InnerText;
                }
            }
            catch (WebException ex)
            {
                return JsonConvert.SerializeObject(new Dictionary<string, string> { { "Status", "false" }, { "Data", "" }, { "Message", ex.Message } });
            }
        }
    }
}
