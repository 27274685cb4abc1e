// Stand-in for the label web service (.asmx form POSTs: catalogue, barcodes) and the SOAP supplier
// service: one HttpListener on 127.0.0.1 answering from its own data file and state files.
// Usage: mono LabelService.exe [port=8731] [data file=data.json beside the exe]
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Web;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Formatting = Newtonsoft.Json.Formatting;

namespace LabelService
{
    class Program
    {
        static JObject data;

        // Last barcode number handed out; kept beside the data file so restarts never repeat one.
        static string statePath;

        // Every saved barcode table, one JSON line per call.
        static string savedPath;

        static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "8731";
            string dataPath = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"));
            statePath = Path.Combine(Path.GetDirectoryName(dataPath), "barcode.state");
            savedPath = Path.Combine(Path.GetDirectoryName(dataPath), "saved-barcodes.jsonl");
            data = JObject.Parse(File.ReadAllText(dataPath));

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("LabelService listening on http://127.0.0.1:" + port + "/Service.asmx");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string contentType = "text/xml; charset=utf-8";
                string reply;
                try
                {
                    string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    string soapAction = context.Request.Headers["SOAPAction"];
                    if (soapAction != null)
                    {
                        reply = Soap(soapAction.Trim('"'), body);
                    }
                    else
                    {
                        string path = context.Request.Url.AbsolutePath;
                        string method = path.Substring(path.LastIndexOf('/') + 1);
                        reply = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<string xmlns=\"http://tempuri.org/\">"
                            + SecurityElement.Escape(Form(method, HttpUtility.ParseQueryString(body))) + "</string>";
                    }
                }
                catch (Exception ex)
                {
                    context.Response.StatusCode = 500;
                    contentType = "text/plain; charset=utf-8";
                    reply = ex.Message;
                }
                byte[] bytes = Encoding.UTF8.GetBytes(reply);
                context.Response.ContentType = contentType;
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        static string Answer(bool status, string result, string message)
        {
            JObject answer = new JObject();
            answer["Status"] = status ? "true" : "false";
            answer["Data"] = result;
            answer["Message"] = message;
            return answer.ToString(Formatting.None);
        }

        static string Form(string method, NameValueCollection form)
        {
            if (!new[] { "GetMaterialInfo", "GetDALTETECBarcode", "SaveDALTETECBarcode" }.Contains(method))
            {
                throw new ArgumentException("未知方法：" + method);
            }
            string name = form["name"] ?? "";
            if (string.IsNullOrEmpty(form["_password"]))
            {
                return Answer(false, "", "密码为空，请检查配置文件中的Password");
            }
            // A blank warehouse name (the Ixlarix screen sends one) means every warehouse.
            if (name != "" && !data["Warehouses"].Any(w => (string)w == name))
            {
                return Answer(false, "", "仓库不存在：" + name);
            }
            switch (method)
            {
                case "GetMaterialInfo":
                    {
                        bool supplier = form["role"] == "供应商";
                        JArray rows = new JArray(data["Materials"].Where(m => (name == "" || (string)m["Warehouse"] == name)
                            && (!supplier || (string)m["SupplierID"] == form["code"])));
                        return Answer(true, rows.Count > 0 ? rows.ToString(Formatting.None) : "", "");
                    }
                case "GetDALTETECBarcode":
                    {
                        int count;
                        if (name == "" || !int.TryParse(form["labelquantity"], out count) || count < 1)
                        {
                            return Answer(false, "", "仓库或标签数量不正确");
                        }
                        long last = File.Exists(statePath) ? long.Parse(File.ReadAllText(statePath).Trim()) : 0;
                        File.WriteAllText(statePath, (last + count).ToString());
                        // 15 digits: the client prefixes "3", giving the 16-character unique code.
                        string barcodes = string.Join(",", Enumerable.Range(1, count).Select(i => (last + i).ToString("D15")));
                        JArray table = new JArray(new JObject(new JProperty("BARCODE", barcodes)));
                        return Answer(true, table.ToString(Formatting.None), "");
                    }
                default: // SaveDALTETECBarcode
                    {
                        JObject line = new JObject(new JProperty("name", name), new JProperty("time", DateTime.Now.ToString("s")),
                            new JProperty("rows", JArray.Parse(form["json"] ?? "")));
                        File.AppendAllText(savedPath, line.ToString(Formatting.None) + Environment.NewLine);
                        return Answer(true, "", "");
                    }
            }
        }

        static string Soap(string action, string body)
        {
            if (action != "http://tempuri.org/SupplierName")
            {
                throw new ArgumentException("未知方法：" + action);
            }
            XmlDocument request = new XmlDocument();
            request.LoadXml(body);
            XmlNamespaceManager ns = new XmlNamespaceManager(request.NameTable);
            ns.AddNamespace("t", "http://tempuri.org/");
            XmlNode code = request.SelectSingleNode("//t:SupplierName/t:supplierCode", ns);
            JToken supplier = data["Suppliers"].FirstOrDefault(s => code != null && (string)s["Code"] == code.InnerText.Trim());
            string result = supplier == null ? "" : (string)supplier["Name"];
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                + "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<SupplierNameResponse xmlns=\"http://tempuri.org/\"><SupplierNameResult>" + SecurityElement.Escape(result)
                + "</SupplierNameResult></SupplierNameResponse></soap:Body></soap:Envelope>";
        }
    }
}
