// Stand-in for the web side on HTTP 8080: the http_proxy the app's connectivity check goes through, the
// link server's encrypted server list (/serverlist.txt) and the SOAP web service (/AppWebService.asmx).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;
using TalnoVex;

namespace Servers
{
    internal class WebServer
    {
        private const string Tempuri = "http://tempuri.org/";
        private readonly TcpListener listener;
        private volatile bool stopped;

        public WebServer(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            stopped = true;
            listener.Stop();
        }

        private void AcceptLoop()
        {
            while (!stopped)
            {
                try
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
                catch (Exception)
                {
                    return;
                }
            }
        }

        private static string ReadLine(Stream s)
        {
            var line = new StringBuilder();
            int b;
            while ((b = s.ReadByte()) >= 0 && b != '\n')
            {
                if (b != '\r')
                {
                    line.Append((char)b);
                }
            }
            return b < 0 && line.Length == 0 ? null : line.ToString();
        }

        /// <summary>
        /// One request a connection. The request line may name the whole URL (as to a proxy) or only the path.
        /// </summary>
        private static void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    NetworkStream s = client.GetStream();
                    string[] request = (ReadLine(s) ?? "").Split(' ');
                    var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    string line;
                    while (!string.IsNullOrEmpty(line = ReadLine(s)))
                    {
                        int colon = line.IndexOf(':');
                        if (colon > 0)
                        {
                            headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                        }
                    }
                    if (request.Length < 2)
                    {
                        return;
                    }
                    string value;
                    if (headers.TryGetValue("Expect", out value) && value.ToLowerInvariant().Contains("100-continue"))
                    {
                        byte[] cont = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                        s.Write(cont, 0, cont.Length);
                    }
                    byte[] body = new byte[headers.TryGetValue("Content-Length", out value) ? int.Parse(value) : 0];
                    for (int done = 0, n; done < body.Length && (n = s.Read(body, done, body.Length - done)) > 0; done += n)
                    {
                    }
                    string target = request[1];
                    string path = target.StartsWith("http://", StringComparison.OrdinalIgnoreCase) ? new Uri(target).AbsolutePath : target.Split('?')[0];
                    if (path.Equals("/serverlist.txt", StringComparison.OrdinalIgnoreCase))
                    {
                        Reply(s, 200, "text/plain", string.Join("\r\n", ServerHost.D.ServerList.Where(l => l.Trim() != "" && !l.StartsWith("#")).Select(l => ConfigEncryptDecrypt.Encrypt(l.Trim()))));
                    }
                    else if (path.Equals("/AppWebService.asmx", StringComparison.OrdinalIgnoreCase) && request[0] == "POST")
                    {
                        string action = headers.TryGetValue("SOAPAction", out value) ? value.Trim('"') : "";
                        string response;
                        int status = Soap(action, Encoding.UTF8.GetString(body), out response);
                        Reply(s, status, "text/xml; charset=utf-8", response);
                    }
                    else
                    {
                        // Any other path or method gets this same fixed 200 page. That includes a
                        // GET of the web service or a proxied request for any outside site, where
                        // a real proxy would return that site's own response.
                        Reply(s, 200, "text/html", "<html><body>OK</body></html>");
                    }
                }
            }
            catch (Exception ex)
            {
                ServerHost.Print("http: " + ex.Message);
            }
        }

        private static void Reply(Stream s, int status, string type, string text)
        {
            byte[] body = Encoding.UTF8.GetBytes(text);
            string head = "HTTP/1.1 " + status + (status == 200 ? " OK" : " Internal Server Error") + "\r\nContent-Type: " + type +
                          "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
            byte[] h = Encoding.ASCII.GetBytes(head);
            s.Write(h, 0, h.Length);
            s.Write(body, 0, body.Length);
        }

        /// <summary>
        /// SOAP 1.1, document/literal wrapped, namespace http://tempuri.org/ (as AppWebService's proxy declares).
        /// </summary>
        private static int Soap(string action, string request, out string response)
        {
            string op = action.StartsWith(Tempuri) ? action.Substring(Tempuri.Length) : "";
            var doc = new XmlDocument();
            try
            {
                doc.LoadXml(request);
                XmlNode call = doc.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0]?.FirstChild;
                if (op == "" && call != null)
                {
                    op = call.LocalName;
                }
            }
            catch (XmlException)
            {
            }
            string result;
            WebsiteFile w = ServerHost.D.Website;
            lock (ServerHost.Sync)
            {
                switch (op)
                {
                    case "GetSymbolSeq":
                        result = string.Join(",", w.Symbols.Select(x => ServerHost.FindSymbol(x.SymbolID).Symbol + "-" + x.SymbolID + "-" + x.Lot));
                        break;
                    case "GetAnnounceString":
                        result = w.Announcement;
                        break;
                    case "GetNewsHeadlines":
                        result = string.Join("###", w.Headlines) + "###Last update: " + DateTime.Now.ToString("dd MMM yyyy HH:mm");
                        break;
                    case "GetContactDetails":
                        Contact c = w.Contact;
                        result = ConfigEncryptDecrypt.Encrypt(string.Join("###", c.WhatsApp, c.EmailFrom, c.DisplayFrom, c.PasswordFrom, c.Server, c.EmailTo, c.DisplayTo));
                        break;
                    case "ConnectionLogWebsite":
                        XmlNodeList info = doc.GetElementsByTagName("sDeviceInfo", Tempuri);
                        ServerHost.Print("website visit: " + (info.Count > 0 ? info[0].InnerText : ""));
                        result = null;
                        break;
                    default:
                        response = Envelope("<soap:Fault><faultcode>soap:Client</faultcode><faultstring>Unknown operation " + SecurityElement.Escape(op) + "</faultstring></soap:Fault>");
                        return 500;
                }
            }
            response = Envelope(result == null
                ? "<" + op + "Response xmlns=\"" + Tempuri + "\" />"
                : "<" + op + "Response xmlns=\"" + Tempuri + "\"><" + op + "Result>" + SecurityElement.Escape(result) + "</" + op + "Result></" + op + "Response>");
            return 200;
        }

        private static string Envelope(string body)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" " +
                   "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>" +
                   body + "</soap:Body></soap:Envelope>";
        }
    }
}
