// Stand-in for the quote feed of the public page: ws://127.0.0.1:8081/ws.ashx greets with "connected", then
// sends "id^^^bid^^^ask^^^time^^^dayChg" for the website symbols whenever their prices move.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace Servers
{
    internal class FeedServer
    {
        public const string Path = "/ws.ashx";
        private readonly WebSocketServer server;

        public FeedServer(int port)
        {
            server = new WebSocketServer(IPAddress.Loopback, port);
            server.Log.Output = (data, file) => { };
            server.AddWebSocketService<Feed>(Path);
            server.Start();
        }

        public void Stop()
        {
            server.Stop();
        }

        internal static string Quote(SpotSymbol s)
        {
            return s.SymbolID + "^^^" + ServerHost.Money(s.Bid) + "^^^" + ServerHost.Money(s.Ask) + "^^^" + DateTime.Now.ToString("HH:mm:ss") +
                   "^^^" + ServerHost.Money(s.Last - s.Close);
        }

        internal static List<string> Quotes(IEnumerable<SpotSymbol> changed)
        {
            lock (ServerHost.Sync)
            {
                var ids = ServerHost.D.Website.Symbols.Select(w => w.SymbolID).ToList();
                return changed.Where(s => ids.Contains(s.SymbolID)).Select(Quote).ToList();
            }
        }

        public void SendQuotes(IEnumerable<SpotSymbol> changed)
        {
            foreach (string q in Quotes(changed))
            {
                server.WebSocketServices[Path].Sessions.Broadcast(q);
            }
        }

        private class Feed : WebSocketBehavior
        {
            protected override void OnOpen()
            {
                Send("connected");
                foreach (string q in Quotes(ServerHost.D.Symbols.Symbols))
                {
                    Send(q);
                }
            }

            protected override void OnMessage(MessageEventArgs e)
            {
                // The page sends "alive" about every 10 s; nothing to answer.
            }
        }
    }
}
