using System;
using System.IO;
using Servers;

namespace WELTEVIA.Tests.App
{
    /// <summary>
    /// Servers.exe started in the test process on a fresh copy of its data folder.
    /// </summary>
    public sealed class RunningServers : IDisposable
    {
        public RunningServers()
        {
            string source = Path.Combine(Device.Root, "stubs/Servers/bin/Debug/net48/data");
            string data = Path.Combine(Path.GetTempPath(), "servers-" + Guid.NewGuid().ToString("N"), "data");
            Directory.CreateDirectory(data);
            foreach (string file in Directory.GetFiles(source))
            {
                File.Copy(file, Path.Combine(data, Path.GetFileName(file)));
            }
            ServerHost.Log = TextWriter.Null;
            ServerHost.Start(data);
        }

        public string Operator(string line) => ServerHost.Operator(line);

        /// <summary>From now on keeps what the servers print; the function gives what they printed so far.</summary>
        public Func<string> KeepLog()
        {
            var log = new StringWriter();
            TextWriter writer = TextWriter.Synchronized(log);
            ServerHost.Log = writer;
            return () => { lock (writer) return log.ToString(); };
        }

        public void Dispose() => ServerHost.Stop();
    }
}
