// Stand-in for the mail server on SMTP 25: takes EHLO/HELO, AUTH PLAIN or LOGIN (checked against the contact
// details the web service gives out), MAIL, RCPT and DATA, and keeps each message as a .eml file.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Servers
{
    internal class MailServer
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding("ISO-8859-1");
        private readonly TcpListener listener;
        private readonly string folder;
        private volatile bool stopped;
        private int count;

        public MailServer(int port, string folder)
        {
            this.folder = folder;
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

        private static string Decode(string base64)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(base64.Trim()));
        }

        private static bool Check(string user, string password)
        {
            Contact c = ServerHost.D.Website.Contact;
            return user == c.EmailFrom && password == c.PasswordFrom;
        }

        private void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    NetworkStream s = client.GetStream();
                    var reader = new StreamReader(s, Latin1);
                    var writer = new StreamWriter(s, Latin1) { NewLine = "\r\n", AutoFlush = true };
                    writer.WriteLine("220 127.0.0.1 ESMTP stand-in ready");
                    bool authed = false;
                    string from = null;
                    var to = new StringBuilder();
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        string verb = w.Length > 0 ? w[0].ToUpperInvariant() : "";
                        if (verb == "EHLO")
                        {
                            writer.WriteLine("250-127.0.0.1");
                            writer.WriteLine("250 AUTH PLAIN LOGIN");
                        }
                        else if (verb == "HELO" || verb == "NOOP")
                        {
                            writer.WriteLine("250 OK");
                        }
                        else if (verb == "AUTH" && w.Length > 1 && w[1].ToUpperInvariant() == "PLAIN")
                        {
                            if (w.Length < 3)
                            {
                                writer.WriteLine("334 ");
                            }
                            string[] parts = Decode(w.Length > 2 ? w[2] : reader.ReadLine()).Split('\0');
                            authed = parts.Length == 3 && Check(parts[1], parts[2]);
                            writer.WriteLine(authed ? "235 2.7.0 Authentication successful" : "535 5.7.8 Authentication credentials invalid");
                        }
                        else if (verb == "AUTH" && w.Length > 1 && w[1].ToUpperInvariant() == "LOGIN")
                        {
                            if (w.Length < 3)
                            {
                                writer.WriteLine("334 VXNlcm5hbWU6");
                            }
                            string user = Decode(w.Length > 2 ? w[2] : reader.ReadLine());
                            writer.WriteLine("334 UGFzc3dvcmQ6");
                            authed = Check(user, Decode(reader.ReadLine()));
                            writer.WriteLine(authed ? "235 2.7.0 Authentication successful" : "535 5.7.8 Authentication credentials invalid");
                        }
                        else if (verb == "MAIL")
                        {
                            from = line.Substring(line.IndexOf(':') + 1).Trim();
                            to.Clear();
                            writer.WriteLine(authed ? "250 OK" : "530 5.7.0 Authentication required");
                        }
                        else if (verb == "RCPT")
                        {
                            // RCPT gets 250 OK even before MAIL and without authentication, and
                            // the address is kept as given. Standard SMTP instead answers 503 (bad
                            // sequence of commands) to RCPT sent before MAIL.
                            to.Append(line.Substring(line.IndexOf(':') + 1).Trim()).Append(' ');
                            writer.WriteLine("250 OK");
                        }
                        else if (verb == "DATA" && authed && from != null)
                        {
                            writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                            var message = new StringBuilder();
                            while ((line = reader.ReadLine()) != null && line != ".")
                            {
                                message.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
                            }
                            Directory.CreateDirectory(folder);
                            string file = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-" + Interlocked.Increment(ref count) + ".eml");
                            File.WriteAllText(file, message.ToString(), Latin1);
                            ServerHost.Print("mail: from " + from + " to " + to.ToString().Trim() + " kept in " + file);
                            writer.WriteLine("250 OK queued");
                        }
                        else if (verb == "RSET")
                        {
                            from = null;
                            to.Clear();
                            writer.WriteLine("250 OK");
                        }
                        else if (verb == "QUIT")
                        {
                            writer.WriteLine("221 Bye");
                            return;
                        }
                        else
                        {
                            writer.WriteLine("502 5.5.2 Command not recognized");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ServerHost.Print("smtp: " + ex.Message);
            }
        }
    }
}
