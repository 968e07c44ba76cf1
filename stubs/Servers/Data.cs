// Stand-in for the trading server, the web service, the quote feed and the mail server: the data they
// hold, read from the plain JSON files in data/ beside Servers.exe.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using TalnoVex.Network;

namespace Servers
{
    /// <summary>
    /// Loads the servers' shared state from a data folder: Load deserializes six JSON files with
    /// Newtonsoft plus the lines of serverlist.txt, then fills fields the files do not carry. A
    /// news item's DaysAgo becomes a clsNews time of 09:00 that many days back. A trade's DaysAgo
    /// sets both of its times to 11:00, and the trade takes its user's Id. Lot and brokerage rows
    /// take their symbol's ID, and a symbol with Bid 100 and Ask 100.5 gets Spread 0.5 and Last,
    /// High, Low and Open of 100. ParseDate reads "today-2" as midnight two days ago and passes
    /// other text to DateTime.Parse with the invariant culture.
    /// </summary>
    public class AlertSwitches
    {
        public bool Email;
        public bool Sms;
        public bool Voice;
    }

    /// <summary>
    /// A symbol the user may trade, with the client's own margin and brokerage (type 'D' takes the symbol's).
    /// </summary>
    public class UserSymbol
    {
        public uint SymbolID;
        public char MarginType = 'D';
        public double MarginValue;
        public char BrokerageType = 'D';
        public double BrokerageValue;
    }

    public class User
    {
        public uint Id;
        public string Password;
        public string AdminId;
        public string Name;
        public string Mobile;
        public string Expiry;
        public bool Blocked;
        public string BlockMessage = "";
        public bool ResetPassword;
        public AlertSwitches AlertsOn = new AlertSwitches();
        public AlertSwitches AlertsAllowed = new AlertSwitches();
        public bool DdeAllowed, TradeHistoryAllowed, ChartAllowed, NewsAllowed;
        public double Balance;
        public float MTMLimit;
        public List<UserSymbol> Symbols = new List<UserSymbol>();
        public List<Trade> Trades = new List<Trade>();
        [JsonIgnore] public HashSet<uint> TouchedSymbols = new HashSet<uint>();
    }

    public class SpotSymbol
    {
        public uint SymbolID;
        public string Symbol;
        public string Desc;
        public bool ReadOnly;
        public short ValueDate;
        public char DateApply = 'E';
        public string Expiry;
        public short MaxLot;
        public double IncDec;
        public double MarginLot;
        public double MarginPercent;
        public char MarginApply = 'L';
        public char BrokerageApply = 'L';
        public double DPR;
        public double IPR;
        public double Bid;
        public double Ask;
        public double Close;
        public List<clsLotDescription> LotSizes = new List<clsLotDescription>();
        public List<clsBrokerage> Brokerage = new List<clsBrokerage>();
        public List<short> SessionDays = new List<short>();
        public string SessionStart = "00:00:00";
        public string SessionEnd = "23:59:59";
        [JsonIgnore] public double Last, High, Low, Open, Spread;
    }

    public class Order
    {
        public ulong OrderNo;
        public uint UserId;
        public char OrderType;
        public uint SymbolID;
        public int Qty;
        public double Price;
        public char BuyOrSell;
        public DateTime SubmissionTime;
        public DateTime UpdateTime;
        public char Status;
        public string Remark = "";
        public ushort ReasonCode;
    }

    public class Trade
    {
        public uint TradeNo;
        public ulong OrderNo;
        [JsonIgnore] public uint UserId;
        public char OrderType = 'R';
        public uint SymbolID;
        public int Qty;
        public double Price;
        public char BuyOrSell;
        public int DaysAgo;
        public DateTime SubmissionTime;
        public DateTime UpdateTime;
        public string Remark = "";
        public double Brokerage;
    }

    public class NewsItem
    {
        public ushort CategoryID;
        public uint NewsID;
        public bool IsFlash;
        public string Title;
        public string Body;
        public int DaysAgo;
    }

    public class NewsFile
    {
        public List<clsNewsCategory> Categories = new List<clsNewsCategory>();
        public List<NewsItem> News = new List<NewsItem>();
    }

    public class SymbolsFile
    {
        public List<clsMeasurementUnit> Units = new List<clsMeasurementUnit>();
        public List<SpotSymbol> Symbols = new List<SpotSymbol>();
    }

    public class WebSymbol
    {
        public uint SymbolID;
        public string Lot;
    }

    public class Contact
    {
        public string WhatsApp, EmailFrom, DisplayFrom, PasswordFrom, Server, EmailTo, DisplayTo;
    }

    public class WebsiteFile
    {
        public List<WebSymbol> Symbols = new List<WebSymbol>();
        public string Announcement = "";
        public List<string> Headlines = new List<string>();
        public Contact Contact = new Contact();
    }

    public class SettingsFile
    {
        public float AppVersion = 3;
        public bool MarketOpen = true;
    }

    /// <summary>
    /// Everything read from the data folder. Dates are written either as a date or as "today+N"/"today-N".
    /// </summary>
    public class Data
    {
        public SettingsFile Settings;
        public List<User> Users;
        public SymbolsFile Symbols;
        public List<clsErrorCode> ErrorCodes;
        public List<clsNewsCategory> NewsCategories;
        public List<clsNews> News = new List<clsNews>();
        public WebsiteFile Website;
        public string[] ServerList;

        public static Data Load(string dir)
        {
            var d = new Data();
            d.Settings = Read<SettingsFile>(dir, "settings.json");
            d.Users = Read<List<User>>(dir, "users.json");
            d.Symbols = Read<SymbolsFile>(dir, "symbols.json");
            d.ErrorCodes = Read<List<clsErrorCode>>(dir, "errorcodes.json");
            d.Website = Read<WebsiteFile>(dir, "website.json");
            d.ServerList = File.ReadAllLines(Path.Combine(dir, "serverlist.txt"));
            NewsFile news = Read<NewsFile>(dir, "news.json");
            d.NewsCategories = news.Categories;
            foreach (NewsItem n in news.News)
            {
                d.News.Add(new clsNews { CategoryID = n.CategoryID, NewsID = n.NewsID, IsFlash = n.IsFlash, Title = n.Title, Body = n.Body, Time = DateTime.Today.AddDays(-n.DaysAgo).AddHours(9) });
            }
            foreach (SpotSymbol s in d.Symbols.Symbols)
            {
                s.LotSizes.ForEach(l => l.SymbolID = s.SymbolID);
                s.Brokerage.ForEach(b => b.SymbolID = s.SymbolID);
                s.Spread = s.Ask - s.Bid;
                s.Last = s.High = s.Low = s.Open = s.Bid;
            }
            foreach (User u in d.Users)
            {
                foreach (Trade t in u.Trades)
                {
                    t.UserId = u.Id;
                    t.SubmissionTime = t.UpdateTime = DateTime.Today.AddDays(-t.DaysAgo).AddHours(11);
                }
            }
            return d;
        }

        private static T Read<T>(string dir, string name)
        {
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(Path.Combine(dir, name)));
        }

        public static DateTime ParseDate(string text)
        {
            text = text.Trim();
            if (text.StartsWith("today", StringComparison.OrdinalIgnoreCase))
            {
                string offset = text.Substring(5);
                return DateTime.Today.AddDays(offset == "" ? 0 : int.Parse(offset, CultureInfo.InvariantCulture));
            }
            return DateTime.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
