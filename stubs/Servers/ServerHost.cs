// Stand-in for the trading server, the web service, the quote feed and the mail server: starts and stops
// them, holds their shared state, moves the prices and takes the operator's lines.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using TalnoVex;
using TalnoVex.Network;

namespace Servers
{
    internal class Session
    {
        public User User;
        public Conn Main;
        public string Key;
        public uint LoginTime;
    }

    public static class ServerHost
    {
        public const int TradingPort = 8014, DownloadPort = 8015, HttpPort = 8080, FeedPort = 8081, SmtpPort = 25;

        internal static readonly object Sync = new object();
        internal static Data D;
        internal static float AppVersion;
        internal static bool MarketOpen;
        internal static bool HoldNextOrder;
        internal static List<Order> Orders;
        internal static List<Trade> Trades;
        internal static ulong NextOrderNo;
        internal static uint NextTradeNo;
        internal static Dictionary<uint, Session> Sessions;
        internal static List<Conn> Conns;

        /// <summary>
        /// The folder where the SMTP side keeps each received message as a .eml file.
        /// </summary>
        public static string MailDir { get; private set; }

        /// <summary>
        /// Where the servers print what they do (logins, orders, trades, mails); standard output when null.
        /// </summary>
        public static TextWriter Log { get; set; }

        internal static void Print(string line)
        {
            (Log ?? Console.Out).WriteLine(line);
        }

        private static readonly Random rnd = new Random();
        private static TcpServer trading, download;
        private static WebServer web;
        private static FeedServer feed;
        private static MailServer mail;
        private static volatile Thread ticker;

        /// <summary>
        /// Loads the data folder and starts every listener; returns once all of them listen.
        /// </summary>
        public static void Start(string dataDir)
        {
            lock (Sync)
            {
                dataDir = Path.GetFullPath(dataDir);
                D = Data.Load(dataDir);
                AppVersion = D.Settings.AppVersion;
                MarketOpen = D.Settings.MarketOpen;
                HoldNextOrder = false;
                Orders = new List<Order>();
                Trades = D.Users.SelectMany(u => u.Trades).ToList();
                NextOrderNo = Math.Max(100000, Trades.Select(t => t.OrderNo).DefaultIfEmpty(0UL).Max()) + 1;
                NextTradeNo = Math.Max(1000, Trades.Select(t => t.TradeNo).DefaultIfEmpty(0U).Max()) + 1;
                Sessions = new Dictionary<uint, Session>();
                Conns = new List<Conn>();
                MailDir = Path.Combine(Path.GetDirectoryName(dataDir), "mail");
            }
            try
            {
                trading = new TcpServer(TradingPort);
                download = new TcpServer(DownloadPort);
                web = new WebServer(HttpPort);
                feed = new FeedServer(FeedPort);
                mail = new MailServer(SmtpPort, MailDir);
            }
            catch (Exception)
            {
                Stop();
                throw;
            }
            var thread = new Thread(() =>
            {
                while (ticker == Thread.CurrentThread)
                {
                    Thread.Sleep(1000);
                    Tick();
                }
            }) { IsBackground = true };
            ticker = thread;
            thread.Start();
        }

        /// <summary>
        /// Closes every listener and connection and frees the ports.
        /// </summary>
        public static void Stop()
        {
            ticker = null;
            trading?.Stop();
            download?.Stop();
            web?.Stop();
            feed?.Stop();
            mail?.Stop();
            trading = download = null;
            web = null;
            feed = null;
            mail = null;
            lock (Sync)
            {
                foreach (Conn c in Conns.ToList())
                {
                    c.Close();
                }
            }
        }

        internal static SpotSymbol FindSymbol(uint id)
        {
            return D.Symbols.Symbols.FirstOrDefault(s => s.SymbolID == id);
        }

        internal static User FindUser(uint id)
        {
            return D.Users.FirstOrDefault(u => u.Id == id);
        }

        internal static void SendToUser(uint userId, byte[] packet)
        {
            Session s;
            if (Sessions.TryGetValue(userId, out s) && s.Main != null)
            {
                s.Main.Send(packet);
            }
        }

        internal static void SendToAll(byte[] packet, Func<User, bool> which = null)
        {
            foreach (Session s in Sessions.Values.Where(s => s.Main != null && (which == null || which(s.User))))
            {
                s.Main.Send(packet);
            }
        }

        internal static string Money(double value)
        {
            return value.ToString("0.##", CultureInfo.InvariantCulture);
        }

        private static void SetPrice(SpotSymbol s, double bid)
        {
            s.Bid = Math.Round(bid, 4);
            s.Ask = Math.Round(bid + s.Spread, 4);
            s.Last = s.Bid;
            s.High = Math.Max(s.High, s.Last);
            s.Low = Math.Min(s.Low, s.Last);
        }

        /// <summary>
        /// Every second each price takes a random step of up to two ticks; pending orders the price has
        /// crossed are filled; changed rates go to the registered trading clients and to the feed.
        /// </summary>
        private static void Tick()
        {
            var changed = new List<SpotSymbol>();
            lock (Sync)
            {
                if (ticker != Thread.CurrentThread)
                {
                    return;
                }
                foreach (SpotSymbol s in D.Symbols.Symbols)
                {
                    double bid = s.Bid + rnd.Next(-2, 3) * s.IncDec;
                    if (bid != s.Bid && bid > s.IncDec)
                    {
                        SetPrice(s, bid);
                        changed.Add(s);
                    }
                }
                Trading.FillPending();
                Trading.SendRates(changed);
            }
            feed?.SendQuotes(changed);
        }

        /// <summary>
        /// Runs one operator line, as typed on Servers.exe's standard input, and gives its answer.
        /// </summary>
        public static string Operator(string line)
        {
            string[] w = (line ?? "").Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0)
            {
                return "";
            }
            string rest = w.Length > 1 ? line.Trim().Substring(line.Trim().IndexOf(' ') + 1).Trim() : "";
            try
            {
                lock (Sync)
                {
                    switch (w[0].ToLowerInvariant())
                    {
                        case "version":
                            AppVersion = float.Parse(w[1], CultureInfo.InvariantCulture);
                            return "app version: " + AppVersion;
                        case "open":
                        case "close":
                            MarketOpen = w[0].ToLowerInvariant() == "open";
                            SendToAll(Wire.HeaderOnly(MarketOpen ? clsStructMsgCode.TRADING_MARKET_OPEN_BY_ADMIN_MSG_CODE : clsStructMsgCode.TRADING_MARKET_CLOSE_BY_ADMIN_MSG_CODE));
                            return "market: " + (MarketOpen ? "open" : "closed");
                        case "kill":
                            return Trading.EndSession(uint.Parse(w[1]), clsStructMsgCode.KILL_APPLICAITON_MSG_CODE);
                        case "shutdown":
                            foreach (uint id in Sessions.Keys.ToList())
                            {
                                Trading.EndSession(id, clsStructMsgCode.SOCKET_SERVER_CLOSED_MSG_CODE);
                            }
                            return "server closed sent";
                        case "drop":
                            return Trading.Drop(uint.Parse(w[1]));
                        case "hold":
                            HoldNextOrder = true;
                            return "the next order gets no answer";
                        case "price":
                            SpotSymbol ps = FindSymbol(uint.Parse(w[1]));
                            SetPrice(ps, double.Parse(w[2], CultureInfo.InvariantCulture));
                            Trading.FillPending();
                            Trading.SendRates(new List<SpotSymbol> { ps });
                            feed?.SendQuotes(new List<SpotSymbol> { ps });
                            return ps.Symbol + " bid " + Money(ps.Bid) + " ask " + Money(ps.Ask);
                        case "news":
                            return Trading.PushNews(w, rest);
                        case "message":
                            var msg = new clsMessage { MessageID = 1, IsFlash = true, Body = rest, Time = DateTime.Now };
                            SendToAll(Wire.Json(clsStructMsgCode.SEND_MESSAGE_MSG_CODE, new List<clsMessage> { msg }));
                            return "flash message sent";
                        case "smtp":
                            mail?.Stop();
                            mail = w[1] == "on" ? new MailServer(SmtpPort, MailDir) : null;
                            return "smtp: " + (mail != null ? "on" : "off");
                        case "permission":
                            return Trading.Permission(uint.Parse(w[1]), w[2], w[3] == "on");
                        case "edittrade":
                            return Trading.EditTrade(ulong.Parse(w[1]), int.Parse(w[2]), double.Parse(w[3], CultureInfo.InvariantCulture), w.Length > 4 ? string.Join(" ", w.Skip(4)) : null);
                        case "deletetrade":
                            return Trading.DeleteTrade(ulong.Parse(w[1]));
                        case "symbol":
                            return Trading.ChangeSymbol(uint.Parse(w[1]), w[2], string.Join(" ", w.Skip(3)));
                        case "brokerage":
                            return Trading.ChangeBrokerage(uint.Parse(w[1]), w[2][0], double.Parse(w[3], CultureInfo.InvariantCulture), double.Parse(w.Length > 4 ? w[4] : w[3], CultureInfo.InvariantCulture));
                        case "help":
                            return Help;
                        default:
                            return "unknown line; try help";
                    }
                }
            }
            catch (Exception ex)
            {
                return "error: " + ex.Message + " (try help)";
            }
        }

        public const string Help =
            "version N | open | close | kill USERID | shutdown | drop USERID | hold | price SYMBOLID BID\n" +
            "news CATEGORYID flash|plain TITLE | BODY | message TEXT | permission USERID email|sms|voice on|off\n" +
            "edittrade ORDERNO QTY PRICE [REMARK] | deletetrade ORDERNO | smtp on|off\n" +
            "symbol SYMBOLID desc|maxlot|incdec|dpr|ipr|marginlot|marginpercent|lotsize VALUE\n" +
            "brokerage SYMBOLID L|P BUYAMOUNT [SELLAMOUNT] | quit";
    }
}
