/*
 * Tests clsConfigReader against config files in which each line is encrypted on its own and the
 * lines are joined with newlines. LoadConfig reads files written to a fresh temp directory.
 * FillServerArray is given links served by a small HTTP/1.0 server on a loopback port chosen by
 * the OS, and each path returns a different config or a 404.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using TalnoVex;
using Xunit;

namespace WELTEVIA.Tests.Library
{
    [Collection("ports")]
    public class ConfigReaderTests
    {
        private static string Lines(params string[] plain)
        {
            // Each plain line is encrypted separately before joining, giving one encrypted entry
            // per line.
            return string.Join("\n", Array.ConvertAll(plain, ConfigEncryptDecrypt.Encrypt));
        }

        [Fact]
        public void LoadConfigSplitsEncryptedLinesAndRefusesMissingOrOneSided()
        {
            string dir = Path.Combine(Path.GetTempPath(), "cfg" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "config.ini");

            // The trailing newline leaves an empty last line. The link's upper-case host is
            // expected back in lower case.
            File.WriteAllText(path, Lines("link=http://Links.example/list.txt", "server=10.1.2.3") + "\n");
            Assert.True(clsConfigReader.LoadConfig(path, out ArrayList links, out ArrayList servers));
            Assert.Equal(new object[] { "http://links.example/list.txt" }, links.ToArray());
            Assert.Equal(new object[] { "10.1.2.3" }, servers.ToArray());

            // A file with a link but no server line is refused, and so is a file that does not
            // exist.
            File.WriteAllText(path, Lines("link=http://links.example/list.txt"));
            Assert.False(clsConfigReader.LoadConfig(path, out links, out servers));

            Assert.False(clsConfigReader.LoadConfig(Path.Combine(dir, "absent.ini"), out links, out servers));
        }

        [Fact]
        public void FillServerArraySkipsFailingServerlessAndBadIpListsAndRewritesTheFile()
        {
            // Port 0 lets the OS choose a free port, which is read back from LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            string good = Lines("link=http://127.0.0.1:" + port + "/good.txt", "server=127.0.0.1");
            string serverless = Lines("link=http://127.0.0.1:" + port + "/good.txt");
            string badIp = Lines("server=not-an-ip", "server=127.0.0.1");
            var serve = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        using (var client = listener.AcceptTcpClient())
                        using (var stream = client.GetStream())
                        {
                            var reader = new StreamReader(stream);
                            string request = reader.ReadLine() ?? "";
                            // Header lines are drained up to the blank line before the answer is
                            // written.
                            while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                            // Any other path, such as /missing.txt, gets a 404.
                            string body = request.Contains("/good.txt") ? good : request.Contains("/none.txt") ? serverless : request.Contains("/badip.txt") ? badIp : null;
                            // Content-Length counts UTF-8 bytes, not characters.
                            string head = body == null ? "HTTP/1.0 404 Not Found\r\nContent-Length: 0\r\n\r\n"
                                : "HTTP/1.0 200 OK\r\nContent-Length: " + Encoding.UTF8.GetByteCount(body) + "\r\n\r\n" + body;
                            byte[] bytes = Encoding.UTF8.GetBytes(head);
                            stream.Write(bytes, 0, bytes.Length);
                        }
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true };
            serve.Start();

            string path = Path.Combine(Path.GetTempPath(), "cfg" + Guid.NewGuid().ToString("N") + ".ini");
            // The links are tried in this order: 404, no server, bad IP, good. Only the last is
            // expected to survive, and its text is written to path.
            var links = new ArrayList { "http://127.0.0.1:" + port + "/missing.txt", "http://127.0.0.1:" + port + "/none.txt", "http://127.0.0.1:" + port + "/badip.txt", "http://127.0.0.1:" + port + "/good.txt" };
            var servers = new ArrayList();
            Assert.True(clsConfigReader.FillServerArray(path, ref links, ref servers));
            // Stopping the listener makes AcceptTcpClient throw, which ends the serving thread
            // through the empty catch.
            listener.Stop();

            Assert.Equal(new object[] { "127.0.0.1" }, servers.ToArray());
            Assert.Equal(new object[] { "http://127.0.0.1:" + port + "/good.txt" }, links.ToArray());
            // The file is rewritten with exactly the downloaded text.
            Assert.Equal(good, File.ReadAllText(path));
        }
    }
}
