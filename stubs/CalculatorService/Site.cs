// Stand-in for the web site that hosts the calculator: it serves the app's page (the files of
// 005_Calculator) and the SOAP endpoint CalculatorService.svc, whose Add, Subtract, Multiply and
// Divide compute the whole numbers a and b of the request. Usage: CalculatorService <URL prefix>
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace Stubs
{
    public static class Site
    {
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

        public static void Main(string[] args)
        {
            Start(args[0]);
            Console.WriteLine("serving on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Serves on prefix, such as http://127.0.0.1:5000/, until the listener is stopped.
        /// </summary>
        public static HttpListener Start(string prefix)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(delegate()
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (HttpListenerException)
                    {
                        return;
                    }
                    Handle(context);
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static void Handle(HttpListenerContext context)
        {
            string name = Path.GetFileName(context.Request.Url.AbsolutePath);
            int status = 200;
            string contentType = "text/xml; charset=utf-8";
            string body;
            if (context.Request.HttpMethod == "POST" && name == "CalculatorService.svc")
            {
                string request = new StreamReader(context.Request.InputStream).ReadToEnd();
                try
                {
                    body = Call(request);
                }
                catch (Exception e)
                {
                    status = 500;
                    body = Envelope("<s:Fault><faultcode>s:Client</faultcode><faultstring>" + Escape(e.Message) + "</faultstring></s:Fault>");
                }
            }
            else
            {
                string file = Path.Combine(AppContext.BaseDirectory, "site", name == "" ? "index.html" : name);
                if (File.Exists(file))
                {
                    contentType = "text/html; charset=utf-8";
                    body = File.ReadAllText(file);
                }
                else
                {
                    status = 404;
                    contentType = "text/plain";
                    body = "Not found";
                }
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// Reads the method and its operands a and b from the envelope and answers with the method's
        /// response; throws on an unknown method, an operand that is no whole number, or a division by
        /// zero.
        /// </summary>
        private static string Call(string request)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(request);
            XmlElement call = (XmlElement)document.GetElementsByTagName("Body", SoapNamespace)[0].FirstChild;
            int a = int.Parse(call.GetElementsByTagName("a")[0].InnerText);
            int b = int.Parse(call.GetElementsByTagName("b")[0].InnerText);
            int result;
            switch (call.LocalName)
            {
                case "Add": result = a + b; break;
                case "Subtract": result = a - b; break;
                case "Multiply": result = a * b; break;
                case "Divide": result = a / b; break;
                default: throw new ArgumentException("Unknown method " + call.LocalName);
            }
            string method = call.LocalName;
            return Envelope("<" + method + "Response xmlns=\"" + call.NamespaceURI + "\"><" + method + "Result>" + result + "</" + method + "Result></" + method + "Response>");
        }

        private static string Envelope(string body)
        {
            return "<s:Envelope xmlns:s=\"" + SoapNamespace + "\"><s:Body>" + body + "</s:Body></s:Envelope>";
        }

        private static string Escape(string text)
        {
            return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }
    }
}
