// Stand-in for the trading server: its listeners on 8014 (main) and 8015 (downloads), one thread and one
// framed stream per connection.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Servers
{
    internal class Conn
    {
        public readonly TcpClient Client;
        public readonly int Port;
        public Session Session;
        public uint DownloadUser;
        public System.Collections.Generic.List<uint> Registered = new System.Collections.Generic.List<uint>();
        public bool HoldReload;
        private readonly NetworkStream stream;
        private readonly object sendLock = new object();

        public Conn(TcpClient client, int port)
        {
            Client = client;
            Port = port;
            Client.NoDelay = true;
            Client.SendTimeout = 5000;
            stream = client.GetStream();
        }

        public NetworkStream Stream
        {
            get { return stream; }
        }

        public void Send(byte[] plain)
        {
            byte[] frame = Wire.Frame(plain);
            lock (sendLock)
            {
                try
                {
                    stream.Write(frame, 0, frame.Length);
                }
                catch (Exception)
                {
                    Close();
                }
            }
        }

        public void Close()
        {
            try
            {
                Client.Close();
            }
            catch (Exception)
            {
            }
        }
    }

    internal class TcpServer
    {
        private readonly TcpListener listener;
        private volatile bool stopped;

        public TcpServer(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            new Thread(() => AcceptLoop(port)) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            stopped = true;
            listener.Stop();
        }

        private void AcceptLoop(int port)
        {
            while (!stopped)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                var conn = new Conn(client, port);
                lock (ServerHost.Sync)
                {
                    ServerHost.Conns.Add(conn);
                }
                new Thread(() => Serve(conn)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(Conn conn)
        {
            try
            {
                byte[] packet;
                while ((packet = Wire.ReadPacket(conn.Stream)) != null)
                {
                    lock (ServerHost.Sync)
                    {
                        Trading.Handle(conn, packet);
                    }
                }
            }
            catch (Exception)
            {
            }
            lock (ServerHost.Sync)
            {
                conn.Close();
                ServerHost.Conns.Remove(conn);
                if (conn.Session != null && conn.Session.Main == conn)
                {
                    conn.Session.Main = null;
                }
            }
        }
    }
}
