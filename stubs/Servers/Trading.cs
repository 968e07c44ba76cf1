// Stand-in for the trading server: what it answers on 8014 and 8015 (login, downloads, live rates, orders,
// trades, net positions, balance), computed from the data and from what the clients did.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using TalnoVex;
using TalnoVex.Network;
using static Servers.ServerHost;
using S = TalnoVex.StructureDataType;
using C = TalnoVex.clsStructMsgCode;

namespace Servers
{
    internal static class Trading
    {
        // Reason codes; their texts are in data/errorcodes.json.
        private const ushort InvalidLogin = 1, InvalidAdmin = 2, Expired = 3, MarketClosed = 4, SymbolNotAllowed = 5,
            InvalidQty = 6, InvalidPrice = 7, OrderNotFound = 8, OrderNotPending = 9, TradeNotFound = 10;

        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static void Handle(Conn c, byte[] p)
        {
            ushort code = clsStructOperation.GetMessageCode(p);
            try
            {
                switch (code)
                {
                    case C.LOGIN_CLIENT_REQ_MSG_CODE: Login(c, p); break;
                    case C.RESET_PASSWORD_SMS_MSG_CODE: PasswordSms(c, p); break;
                    case C.CHANGE_PASSWORD_CLIENT_MSG_CODE: ChangePassword(c, p); break;
                    case C.HEART_BEAT_MSG_CODE: c.Send(Wire.HeaderOnly(code)); break;
                    case C.LOGIN_RECONNECTION_CLIENT_REQ_RES: ReLogon(c, p); break;
                    case C.REGISTER_SYMBOL_MSG_CODE: Register(c, p); break;
                    case C.ORDER_SUBMISSION_REQ_MSG_CODE: NewOrder(c, p); break;
                    case C.EDIT_PENDING_ORDER_MSG_CODE: EditOrder(c, p); break;
                    case C.CANCEL_ORDER_MSG_CODE: CancelOrder(c, Wire.ToStruct<S.OrderCacelationReq>(p).ulOrderNo); break;
                    case C.CANCEL_MULTI_ORDER_MSG_CODE:
                        foreach (ulong no in JsonClone.Deserialize<ulong[]>(clsStructOperation.GetDynamicDataBytes(p)))
                        {
                            CancelOrder(c, no);
                        }
                        break;
                    case C.RELOAD_ORDER_MSG_CODE: Reload(c, p); break;
                    case C.UPDATE_TRADE_REMARK_MSG_CODE: TradeRemark(c, p); break;
                    case C.CHANGE_ALERTS_CLIENT_MSG_CODE: AlertSwitch(c, p); break;
                    case C.NET_POSITION_DOWNLOAD_ADMIN_MSG_CODE:
                        if (c.Session != null)
                        {
                            SendPositions(c.Session.User, true);
                        }
                        break;
                    case C.SURVEILLANCE_DOWNLOAD:
                        if (c.Session != null)
                        {
                            c.Send(TrialBalance(c.Session.User));
                        }
                        break;
                    default: Download(c, p, code); break;
                }
            }
            catch (Exception ex)
            {
                ServerHost.Print("error: message " + code + ": " + ex.Message);
            }
        }

        private static string MakeKey(User u, uint loginTime)
        {
            byte[] hash = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(u.Id + ":" + loginTime + ":" + u.AdminId));
            return BitConverter.ToString(hash, 0, 16).Replace("-", "");
        }

        private static int DaysLeft(User u)
        {
            return (Data.ParseDate(u.Expiry).Date - DateTime.Today).Days;
        }

        #region Login

        private static void Login(Conn c, byte[] p)
        {
            var rq = Wire.ToStruct<S.LogonRequestClient>(p);
            var rs = new S.LogonResponseClient();
            rs.structMessageHeader = Wire.Header(C.LOGIN_RES_MSG_CODE, typeof(S.LogonResponseClient));
            rs.fAppVersion = AppVersion;
            rs.bIsTradingMarketStatus = MarketOpen;
            rs.iLoginTime = Wire.Seconds(DateTime.Now);
            User u = FindUser(rq.iUserID);
            if (u == null || u.Password != (rq.sPassword ?? ""))
            {
                rs.shReasonCode = InvalidLogin;
            }
            else if (!string.Equals(u.AdminId, (rq.sAdminID ?? "").Trim(), StringComparison.OrdinalIgnoreCase))
            {
                rs.shReasonCode = InvalidAdmin;
            }
            else if (u.Blocked)
            {
                rs.bIsBlocked = true;
                rs.sBlockMessage = u.BlockMessage;
            }
            else if (DaysLeft(u) < 0)
            {
                rs.shReasonCode = Expired;
            }
            else
            {
                Session old;
                if (Sessions.TryGetValue(u.Id, out old) && old.Main != null && old.Main != c)
                {
                    old.Main.Send(Wire.HeaderOnly(C.DUAL_LOGIN_MSG_CODE));
                    old.Main.Session = null;
                }
                var s = new Session { User = u, Main = c, LoginTime = rs.iLoginTime };
                s.Key = MakeKey(u, s.LoginTime);
                Sessions[u.Id] = s;
                c.Session = s;
                c.Registered.Clear();
                rs.shLogonStatus = 1;
                rs.sName = u.Name;
                rs.fMTMLimit = u.MTMLimit;
                rs.sAccessKey = s.Key;
                rs.iExpireDate = Wire.Seconds(Data.ParseDate(u.Expiry).Date);
                rs.shDaysLeft = (ushort)Math.Min(DaysLeft(u), ushort.MaxValue);
                rs.bDDEAllowed = u.DdeAllowed;
                rs.bTradeHistoryAllowed = u.TradeHistoryAllowed;
                rs.bChartAllowed = u.ChartAllowed;
                rs.bNewsAllowed = u.NewsAllowed;
                rs.bIsEmailAlertOn = u.AlertsOn.Email;
                rs.bIsSmsAlertOn = u.AlertsOn.Sms;
                rs.bIsVoiceAlertOn = u.AlertsOn.Voice;
                rs.bIsEmailAlertAllowed = u.AlertsAllowed.Email;
                rs.bIsSmsAlertAllowed = u.AlertsAllowed.Sms;
                rs.bIsVoiceAlertAllowed = u.AlertsAllowed.Voice;
                rs.bIsResetPassword = u.ResetPassword;
            }
            ServerHost.Print("login: " + rq.iUserID + (rs.shLogonStatus == 1 ? " ok" : " refused (" + (rs.bIsBlocked ? "blocked" : "reason " + rs.shReasonCode) + ")"));
            c.Send(Wire.FromStruct(rs));
        }

        private static void PasswordSms(Conn c, byte[] p)
        {
            var rq = Wire.ToStruct<S.ResetPasswordSMS>(p);
            User u = FindUser(rq.iUserID);
            bool ok = u != null && !u.Blocked && u.Mobile == (rq.sMobileNo ?? "").Trim();
            if (ok)
            {
                ServerHost.Print("sms: to " + u.Mobile + ": your password is " + u.Password);
            }
            c.Send(Wire.HeaderOnly(ok ? C.RESET_PASSWORD_SMS_MSG_CODE : C.RESET_PASSWORD_SMS_NOT_SENT_MSG_CODE));
        }

        /// <summary>
        /// The new password must fit the login's 8 characters; "1" answers success, "0" refusal.
        /// </summary>
        private static void ChangePassword(Conn c, byte[] p)
        {
            string pwd = clsStructOperation.GetDynamicDataString(p).Trim();
            bool ok = c.Session != null && pwd.Length >= 1 && pwd.Length <= 8;
            if (ok)
            {
                c.Session.User.Password = pwd;
                c.Session.User.ResetPassword = false;
                ServerHost.Print("password: " + c.Session.User.Id + " changed");
            }
            c.Send(Wire.Binary(C.CHANGE_PASSWORD_CLIENT_MSG_CODE, ok ? "1" : "0"));
        }

        private static void ReLogon(Conn c, byte[] p)
        {
            var rq = Wire.ToStruct<S.ReLogonRequestClient>(p);
            User u = FindUser(rq.iUserID);
            if (u == null || u.Blocked || DaysLeft(u) < 0 || MakeKey(u, rq.iLoginTime) != (rq.sAccessKey ?? ""))
            {
                ServerHost.Print("relogon: " + rq.iUserID + " refused");
                c.Close();
                return;
            }
            Session s;
            if (Sessions.TryGetValue(u.Id, out s) && s.LoginTime != rq.iLoginTime && s.Main != null)
            {
                c.Send(Wire.HeaderOnly(C.DUAL_LOGIN_MSG_CODE));
                return;
            }
            if (s == null || s.LoginTime != rq.iLoginTime)
            {
                s = new Session { User = u, LoginTime = rq.iLoginTime, Key = rq.sAccessKey };
                Sessions[u.Id] = s;
            }
            if (s.Main != null && s.Main != c)
            {
                s.Main.Session = null;
                s.Main.Close();
            }
            s.Main = c;
            c.Session = s;
            ServerHost.Print("relogon: " + u.Id + " ok");
            c.Send(Wire.HeaderOnly(C.LOGIN_RECONNECTION_CLIENT_REQ_RES));
            SendUpdatesSince(c, u, clsLIBFunction.SecondToDateTime(rq.iOrderUpdateTime));
        }

        internal static string EndSession(uint userId, ushort code)
        {
            Session s;
            if (!Sessions.TryGetValue(userId, out s) || s.Main == null)
            {
                return "user " + userId + " is not connected";
            }
            s.Main.Send(Wire.HeaderOnly(code));
            s.Main.Session = null;
            Sessions.Remove(userId);
            return "sent " + code + " to " + userId;
        }

        internal static string Drop(uint userId)
        {
            int n = 0;
            foreach (Conn c in Conns.Where(c => (c.Session != null && c.Session.User.Id == userId) || c.DownloadUser == userId).ToList())
            {
                c.Close();
                n++;
            }
            return "dropped " + n + " connection(s) of " + userId;
        }

        #endregion

        #region Downloads

        private static IEnumerable<SpotSymbol> Permitted(User u)
        {
            return u.Symbols.Select(us => FindSymbol(us.SymbolID)).Where(s => s != null);
        }

        private static UserSymbol Terms(User u, uint symbolId)
        {
            return u.Symbols.FirstOrDefault(us => us.SymbolID == symbolId);
        }

        private static User DownloadUser(Conn c, byte[] p)
        {
            if (c.Session != null)
            {
                return c.Session.User;
            }
            var rq = Wire.ToStruct<S.DownloadRequest>(p);
            Session s;
            if (Sessions.TryGetValue(rq.structHeader.iUserID, out s) && s.Key == (rq.structHeader.sAccessKey ?? ""))
            {
                c.DownloadUser = s.User.Id;
                return s.User;
            }
            return null;
        }

        private static void Download(Conn c, byte[] p, ushort code)
        {
            if (code == C.ERROR_CODE_DOWNLOAD)
            {
                c.Send(Wire.Json(code, D.ErrorCodes));
                return;
            }
            User u = DownloadUser(c, p);
            if (u == null)
            {
                ServerHost.Print("download: " + code + " refused (no session), connection closed");
                c.Close();
                return;
            }
            DateTime today = DateTime.Today;
            switch (code)
            {
                case C.PERMITTED_SYMBOL_CLIENT_DOWNLOAD:
                    c.Send(Wire.Binary(code, SymbolTable(u)));
                    break;
                case C.TRADING_SESSION_DOWNLOAD:
                    c.Send(Wire.Json(code, Permitted(u).SelectMany(Sessions7).ToList()));
                    break;
                case C.LOTSIZE_DESC_DOWNLOAD:
                    c.Send(Wire.Json(code, Permitted(u).SelectMany(s => s.LotSizes).ToList()));
                    break;
                case C.MEASUREMENT_UNIT_DOWNLOAD:
                    c.Send(Wire.Json(code, D.Symbols.Units));
                    break;
                case C.BROKERAGE_DOWNLOAD:
                    c.Send(Wire.Json(code, Permitted(u).SelectMany(s => s.Brokerage).ToList()));
                    break;
                case C.NEWS_CATEGORY_DOWNLOAD:
                    c.Send(Wire.Json(code, D.NewsCategories));
                    break;
                case C.NEWS_DOWNLOAD:
                    c.Send(Wire.Json(code, D.News));
                    break;
                case C.ORDER_ENTRY_TODAY_DOWNLOAD:
                    c.Send(Wire.Json(code, Orders.Where(o => o.UserId == u.Id && o.SubmissionTime.Date == today).Select(o => new clsOrderEntry
                    {
                        OrderNo = o.OrderNo, OrderType = o.OrderType, SymbolID = o.SymbolID, Qty = o.Qty, Price = o.Price, BuyOrSell = o.BuyOrSell,
                        SubmissionTime = o.SubmissionTime, UpdateTime = o.UpdateTime, Status = o.Status, Remark = o.Remark, ReasonCode = o.ReasonCode
                    }).ToList()));
                    break;
                case C.TRADE_ENTRY_TODAY_DOWNLOAD:
                    c.Send(Wire.Binary(code, TradeTable(Trades.Where(t => t.UserId == u.Id && t.UpdateTime.Date == today))));
                    break;
                default:
                    ServerHost.Print("download: " + code + " not served");
                    break;
            }
        }

        private static IEnumerable<clsSymbolTradingSession> Sessions7(SpotSymbol s)
        {
            for (short day = 0; day < 7; day++)
            {
                yield return new clsSymbolTradingSession
                {
                    SymbolID = s.SymbolID, Day = day, IsStart = s.SessionDays.Contains(day),
                    StartTime = DateTime.Today.Add(TimeSpan.Parse(s.SessionStart, Inv)), EndTime = DateTime.Today.Add(TimeSpan.Parse(s.SessionEnd, Inv))
                };
            }
        }

        private static string Num(double v)
        {
            return v.ToString(Inv);
        }

        private static string SymbolTable(User u)
        {
            var ds = new DataSet();
            DataTable t = Wire.Table(ds, "Table", "SymID", "Sym", "Desc", "RO", "VD", "DAPP", "EXP", "MLA", "IncDec", "ML", "MP", "MAPP", "MT", "MV", "BT", "BV", "BAPP", "DPR", "IPR");
            foreach (UserSymbol us in u.Symbols)
            {
                SpotSymbol s = FindSymbol(us.SymbolID);
                if (s != null)
                {
                    t.Rows.Add(s.SymbolID.ToString(), s.Symbol, s.Desc, s.ReadOnly ? "True" : "False", s.ValueDate.ToString(), s.DateApply.ToString(),
                        Data.ParseDate(s.Expiry).ToString("dd MMM yyyy", Inv), s.MaxLot.ToString(), Num(s.IncDec), Num(s.MarginLot), Num(s.MarginPercent),
                        s.MarginApply.ToString(), us.MarginType.ToString(), Num(us.MarginValue), us.BrokerageType.ToString(), Num(us.BrokerageValue),
                        s.BrokerageApply.ToString(), Num(s.DPR), Num(s.IPR));
                }
            }
            return Wire.Xml(ds);
        }

        private static string TradeTable(IEnumerable<Trade> trades)
        {
            var ds = new DataSet();
            DataTable t = Wire.Table(ds, "Table", "TN", "ON", "OT", "SymID", "Qty", "PRI", "BOS", "OST", "OUT", "Rem", "BROK");
            foreach (Trade tr in trades)
            {
                t.Rows.Add(tr.TradeNo.ToString(), tr.OrderNo.ToString(), tr.OrderType.ToString(), tr.SymbolID.ToString(), tr.Qty.ToString(), Num(tr.Price),
                    tr.BuyOrSell.ToString(), tr.SubmissionTime.ToString("s", Inv), tr.UpdateTime.ToString("s", Inv), tr.Remark ?? "", Num(tr.Brokerage));
            }
            return Wire.Xml(ds);
        }

        #endregion

        #region Rates, net positions, balance

        internal static byte[] Rate(SpotSymbol s)
        {
            var r = new S.LiveRate
            {
                structMessageHeader = Wire.Header(C.LIVE_RATE_MSG_CODE, typeof(S.LiveRate)),
                iSymbolID = s.SymbolID, fLast = (float)s.Last, fBid = (float)s.Bid, fAsk = (float)s.Ask, fHigh = (float)s.High,
                fLow = (float)s.Low, fOpen = (float)s.Open, fClose = (float)s.Close, iTime = Wire.Seconds(DateTime.Now)
            };
            return Wire.FromStruct(r);
        }

        internal static void SendRates(List<SpotSymbol> changed)
        {
            foreach (Session s in Sessions.Values.Where(s => s.Main != null))
            {
                foreach (SpotSymbol sym in changed.Where(x => s.Main.Registered.Contains(x.SymbolID)))
                {
                    s.Main.Send(Rate(sym));
                }
            }
        }

        private static void Register(Conn c, byte[] p)
        {
            if (c.Session == null)
            {
                return;
            }
            var list = (List<uint>)clsStructOperation.GetDynamicDataObject(p);
            var permitted = c.Session.User.Symbols.Select(us => us.SymbolID).ToList();
            var added = list.Where(id => permitted.Contains(id) && !c.Registered.Contains(id)).ToList();
            c.Registered = list.Where(permitted.Contains).ToList();
            foreach (uint id in added)
            {
                c.Send(Rate(FindSymbol(id)));
            }
        }

        private static clsLotDescription Lot(SpotSymbol s)
        {
            return s.LotSizes.Where(l => l.StartDate.Date <= DateTime.Today).OrderByDescending(l => l.StartDate).FirstOrDefault();
        }

        private static double Unit(string unit)
        {
            clsMeasurementUnit m = D.Symbols.Units.FirstOrDefault(x => x.Unit == unit);
            return m == null ? 1 : m.Value;
        }

        /// <summary>
        /// What one lot at price 1 is worth: lot size x unit / (price quotation x unit), as the app reckons it.
        /// </summary>
        private static double Factor(SpotSymbol s)
        {
            clsLotDescription l = Lot(s);
            return l == null ? 1 : l.LotSize * Unit(l.LotSizeUnit) / (l.PriceQuo * Unit(l.PriceQuoUnit));
        }

        private static double Brokerage(User u, SpotSymbol s, char side, int qty, double price)
        {
            UserSymbol us = Terms(u, s.SymbolID) ?? new UserSymbol();
            var rates = s.Brokerage.Where(b => b.StartDate.Date <= DateTime.Today).OrderByDescending(b => b.StartDate);
            if (us.BrokerageType == 'L' || (us.BrokerageType == 'D' && s.BrokerageApply == 'L'))
            {
                clsBrokerage rate = rates.FirstOrDefault(b => b.BrokerageType == 'L' && b.TradeType == side);
                return rate == null ? 0 : Math.Round((rate.Amount + us.BrokerageValue) * qty, 2);
            }
            if (us.BrokerageType == 'P' || (us.BrokerageType == 'D' && s.BrokerageApply == 'P'))
            {
                clsBrokerage rate = rates.FirstOrDefault(b => b.BrokerageType == 'P');
                return rate == null ? 0 : Math.Round(qty * price * Factor(s) * (rate.Amount + us.BrokerageValue) / 100, 2);
            }
            return 0;
        }

        private static List<clsNetPosition> NetPositions(User u, Func<Trade, bool> which)
        {
            var list = new List<clsNetPosition>();
            var mine = Trades.Where(t => t.UserId == u.Id).ToList();
            foreach (uint id in mine.Select(t => t.SymbolID).Concat(u.TouchedSymbols).Distinct())
            {
                SpotSymbol s = FindSymbol(id);
                var ts = mine.Where(t => t.SymbolID == id && which(t)).ToList();
                if (s == null || (ts.Count == 0 && !u.TouchedSymbols.Contains(id)))
                {
                    continue;
                }
                double f = Factor(s);
                var buys = ts.Where(t => t.BuyOrSell == 'B').ToList();
                var sells = ts.Where(t => t.BuyOrSell == 'S').ToList();
                var n = new clsNetPosition { SymbolID = id, ClientID = u.Id };
                n.BuyQty = buys.Sum(t => t.Qty);
                n.BuyValue = Math.Round(buys.Sum(t => t.Qty * t.Price * f), 2);
                n.BuyPrice = n.BuyQty == 0 ? 0 : Math.Round(buys.Sum(t => t.Qty * t.Price) / n.BuyQty, 2);
                n.SellQty = sells.Sum(t => t.Qty);
                n.SellValue = Math.Round(sells.Sum(t => t.Qty * t.Price * f), 2);
                n.SellPrice = n.SellQty == 0 ? 0 : Math.Round(sells.Sum(t => t.Qty * t.Price) / n.SellQty, 2);
                n.NetQty = n.BuyQty - n.SellQty;
                n.NetValue = Math.Round(n.SellValue - n.BuyValue, 2);
                n.NetPrice = n.NetQty == 0 ? 0 : Math.Round(-n.NetValue / (n.NetQty * f), 2);
                n.MarketPrice = n.NetQty == 0 ? 0 : (n.NetQty < 0 ? s.Ask : s.Bid);
                n.MTMVPos = Math.Round(n.MarketPrice * f * n.NetQty, 2);
                n.MTMPAndL = Math.Round(n.MTMVPos + n.NetValue, 2);
                n.Brokerage = Math.Round(ts.Sum(t => t.Brokerage), 2);
                list.Add(n);
            }
            return list;
        }

        /// <summary>
        /// 1016 carries the positions till date (the app keeps it as "all"), 1017 those before today, 1018 today's.
        /// </summary>
        internal static void SendPositions(User u, bool withPrevious)
        {
            DateTime today = DateTime.Today;
            SendToUser(u.Id, Wire.Json(C.NET_POSITION_PREV_DOWNLOAD_RES, NetPositions(u, t => true)));
            if (withPrevious)
            {
                SendToUser(u.Id, Wire.Json(C.NET_POSITION_ALL_DOWNLOAD_RES, NetPositions(u, t => t.UpdateTime.Date < today)));
            }
            SendToUser(u.Id, Wire.Json(C.NET_POSITION_TODAY_DOWNLOAD_RES, NetPositions(u, t => t.UpdateTime.Date == today)));
        }

        /// <summary>
        /// Balance from the data; utilised margin from the open positions till date (per lot or percent of value).
        /// </summary>
        private static byte[] TrialBalance(User u)
        {
            double margin = 0;
            foreach (clsNetPosition n in NetPositions(u, t => true).Where(n => n.NetQty != 0))
            {
                SpotSymbol s = FindSymbol(n.SymbolID);
                UserSymbol us = Terms(u, s.SymbolID) ?? new UserSymbol();
                bool perLot = us.MarginType == 'D' ? s.MarginApply == 'L' : us.MarginType == 'L';
                double m = (perLot ? s.MarginLot : s.MarginPercent) + (us.MarginType == 'D' ? 0 : us.MarginValue);
                margin += perLot ? Math.Abs(n.NetQty) * m : Math.Abs(n.NetQty) * n.NetPrice * Factor(s) * m / 100;
            }
            var tb = new clsTrialBalance { CurrentBalance = u.Balance, UtilizedMargin = Math.Round(margin, 2) };
            return Wire.Json(C.SURVEILLANCE_DOWNLOAD, new List<clsTrialBalance> { tb });
        }

        private static void AfterTrade(User u)
        {
            SendPositions(u, false);
            SendToUser(u.Id, TrialBalance(u));
        }

        #endregion

        #region Orders and trades

        private static byte[] OrderMsg(ushort code, Order o)
        {
            var r = new S.OrderEntryResponse
            {
                structMessageHeader = Wire.Header(code, typeof(S.OrderEntryResponse)),
                ulOrderNo = o.OrderNo, cOrderType = o.OrderType, iSymbolID = o.SymbolID, iQty = o.Qty, fPrice = (float)o.Price,
                sRemark = o.Remark, shReasonCode = o.ReasonCode, cBuyOrSell = o.BuyOrSell,
                iSubmissionTime = Wire.Seconds(o.SubmissionTime), iUpdateTime = Wire.Seconds(o.UpdateTime), cStatus = o.Status
            };
            return Wire.FromStruct(r);
        }

        private static byte[] TradeMsg(ushort code, Trade t)
        {
            var r = new S.TradeEntryResponse
            {
                structMessageHeader = Wire.Header(code, typeof(S.TradeEntryResponse)),
                ulOrderNo = t.OrderNo, cOrderType = t.OrderType, iSymbolID = t.SymbolID, iQty = t.Qty, fPrice = (float)t.Price,
                sRemark = t.Remark, cBuyOrSell = t.BuyOrSell, iSubmissionTime = Wire.Seconds(t.SubmissionTime),
                iUpdateTime = Wire.Seconds(t.UpdateTime), iTradeNo = t.TradeNo, fBrokerage = (float)t.Brokerage
            };
            return Wire.FromStruct(r);
        }

        private static void NewOrder(Conn c, byte[] p)
        {
            if (c.Session == null)
            {
                return;
            }
            if (HoldNextOrder)
            {
                HoldNextOrder = false;
                c.HoldReload = true;
                ServerHost.Print("order: held without answer");
                return;
            }
            var rq = Wire.ToStruct<S.OrderEntry>(p);
            User u = c.Session.User;
            SpotSymbol s = FindSymbol(rq.iSymbolID);
            DateTime now = DateTime.Now;
            var o = new Order
            {
                OrderNo = NextOrderNo++, UserId = u.Id, OrderType = rq.cOrderType, SymbolID = rq.iSymbolID, Qty = rq.iQty, Price = rq.fPrice,
                BuyOrSell = rq.cBuyOrSell, SubmissionTime = now, UpdateTime = now, Remark = rq.sRemark ?? "", Status = 'P'
            };
            bool market = rq.fPrice == 0;
            if (!MarketOpen)
            {
                o.ReasonCode = MarketClosed;
            }
            else if (s == null || s.ReadOnly || Terms(u, s.SymbolID) == null || (o.BuyOrSell != 'B' && o.BuyOrSell != 'S') || (o.OrderType != 'R' && o.OrderType != 'S'))
            {
                o.ReasonCode = SymbolNotAllowed;
            }
            else if (o.Qty < 1 || o.Qty > s.MaxLot)
            {
                o.ReasonCode = InvalidQty;
            }
            else if (rq.fPrice < 0 || (market && o.OrderType == 'S'))
            {
                o.ReasonCode = InvalidPrice;
            }
            Orders.Add(o);
            if (o.ReasonCode != 0)
            {
                o.Status = 'R';
                c.Send(OrderMsg(C.ORDER_SUBMISSION_REQ_MSG_CODE, o));
            }
            else if (market)
            {
                Execute(o, o.BuyOrSell == 'B' ? s.Ask : s.Bid, C.ORDER_SUBMISSION_REQ_MSG_CODE, C.GET_TRADE_ENTRY_CLIENT_MSG_CODE);
            }
            else
            {
                c.Send(OrderMsg(C.ORDER_SUBMISSION_REQ_MSG_CODE, o));
                FillPending();
            }
            ServerHost.Print("order: " + o.OrderNo + " " + u.Id + " " + o.BuyOrSell + " " + o.Qty + " " + (s == null ? "?" : s.Symbol) + " @ " + Money(o.Price) + " status " + o.Status);
        }

        private static void Execute(Order o, double price, ushort orderCode, ushort tradeCode)
        {
            User u = FindUser(o.UserId);
            SpotSymbol s = FindSymbol(o.SymbolID);
            o.Price = price;
            o.Status = 'E';
            o.UpdateTime = DateTime.Now;
            var t = new Trade
            {
                TradeNo = NextTradeNo++, OrderNo = o.OrderNo, UserId = o.UserId, OrderType = o.OrderType, SymbolID = o.SymbolID, Qty = o.Qty,
                Price = price, BuyOrSell = o.BuyOrSell, SubmissionTime = o.SubmissionTime, UpdateTime = o.UpdateTime, Remark = o.Remark,
                Brokerage = Brokerage(u, s, o.BuyOrSell, o.Qty, price)
            };
            Trades.Add(t);
            SendToUser(u.Id, OrderMsg(orderCode, o));
            SendToUser(u.Id, TradeMsg(tradeCode, t));
            AfterTrade(u);
            ServerHost.Print("trade: " + t.TradeNo + " order " + o.OrderNo + " " + o.BuyOrSell + " " + o.Qty + " " + s.Symbol + " @ " + Money(price));
        }

        /// <summary>
        /// A regular (limit) order fills when the price comes to it, a stop-loss when the price passes it; both at the order's price.
        /// </summary>
        internal static void FillPending()
        {
            foreach (Order o in Orders.Where(x => x.Status == 'P').ToList())
            {
                SpotSymbol s = FindSymbol(o.SymbolID);
                bool buy = o.BuyOrSell == 'B';
                bool hit = o.OrderType == 'S' ? (buy ? s.Ask >= o.Price : s.Bid <= o.Price) : (buy ? s.Ask <= o.Price : s.Bid >= o.Price);
                if (hit && MarketOpen)
                {
                    Execute(o, o.Price, C.GET_ORDER_ENTRY_REQ_RES_ADMIN_MSG_CODE, C.GET_TRADE_ENTRY_REQ_RES_ADMIN_MSG_CODE);
                }
            }
        }

        private static Order MyOrder(Conn c, ulong no)
        {
            return c.Session == null ? null : Orders.FirstOrDefault(o => o.OrderNo == no && o.UserId == c.Session.User.Id);
        }

        private static void EditOrder(Conn c, byte[] p)
        {
            var rq = Wire.ToStruct<S.EditOrderEntryReq>(p);
            Order o = MyOrder(c, rq.ulOrderNo);
            var rs = new S.EditOrderEntryRes
            {
                structMessageHeader = Wire.Header(C.EDIT_PENDING_ORDER_MSG_CODE, typeof(S.EditOrderEntryRes)),
                ulOrderNo = rq.ulOrderNo, iQty = rq.iQty, fPrice = rq.fPrice, sRemark = rq.sRemark, iUpdateTime = Wire.Seconds(DateTime.Now), cStatus = 'N'
            };
            SpotSymbol s = o == null ? null : FindSymbol(o.SymbolID);
            if (o == null)
            {
                rs.shReasonCode = OrderNotFound;
            }
            else if (o.Status == 'E')
            {
                rs.cStatus = 'E';
            }
            else if (o.Status != 'P')
            {
                rs.shReasonCode = OrderNotPending;
            }
            else if (rq.iQty < 1 || rq.iQty > s.MaxLot)
            {
                rs.shReasonCode = InvalidQty;
            }
            else if (rq.fPrice <= 0)
            {
                rs.shReasonCode = InvalidPrice;
            }
            else
            {
                o.Qty = rq.iQty;
                o.Price = rq.fPrice;
                o.Remark = rq.sRemark ?? "";
                o.UpdateTime = DateTime.Now;
                rs.cStatus = 'U';
            }
            c.Send(Wire.FromStruct(rs));
            if (rs.cStatus == 'U')
            {
                FillPending();
            }
        }

        private static void CancelOrder(Conn c, ulong no)
        {
            Order o = MyOrder(c, no);
            var rs = new S.OrderCacelationRes
            {
                structMessageHeader = Wire.Header(C.CANCEL_ORDER_MSG_CODE, typeof(S.OrderCacelationRes)),
                ulOrderNo = no, iUpdateTime = Wire.Seconds(DateTime.Now), cStatus = 'N', shReasonCode = OrderNotFound
            };
            if (o != null && o.Status == 'P')
            {
                o.Status = 'C';
                o.UpdateTime = DateTime.Now;
                rs.cStatus = 'C';
                rs.shReasonCode = 0;
            }
            else if (o != null)
            {
                rs.cStatus = o.Status;
                rs.shReasonCode = OrderNotPending;
            }
            c.Send(Wire.FromStruct(rs));
        }

        private static void SendUpdatesSince(Conn c, User u, DateTime since)
        {
            foreach (Order o in Orders.Where(o => o.UserId == u.Id && o.UpdateTime >= since))
            {
                c.Send(OrderMsg(C.GET_ORDER_ENTRY_REQ_RES_ADMIN_MSG_CODE, o));
            }
            foreach (Trade t in Trades.Where(t => t.UserId == u.Id && t.UpdateTime >= since))
            {
                c.Send(TradeMsg(C.GET_TRADE_ENTRY_REQ_RES_ADMIN_MSG_CODE, t));
            }
        }

        /// <summary>
        /// Sends again the user's orders and trades changed since the given time, then 163; a held order's reload gets no answer.
        /// </summary>
        private static void Reload(Conn c, byte[] p)
        {
            if (c.Session == null)
            {
                return;
            }
            if (c.HoldReload)
            {
                c.HoldReload = false;
                ServerHost.Print("reload: " + c.Session.User.Id + " held without answer");
                return;
            }
            var rq = Wire.ToStruct<S.ReLoadOrderEntry>(p);
            SendUpdatesSince(c, c.Session.User, clsLIBFunction.SecondToDateTime(rq.iOrderUpdateTime));
            c.Send(Wire.HeaderOnly(C.RELOAD_ORDER_MSG_CODE));
        }

        private static void TradeRemark(Conn c, byte[] p)
        {
            var rq = Wire.ToStruct<S.EditTradeRemark>(p);
            Trade t = c.Session == null ? null : Trades.FirstOrDefault(x => x.OrderNo == rq.ulOrderNo && x.UserId == c.Session.User.Id);
            if (t != null)
            {
                t.Remark = rq.sRemark ?? "";
                Order o = Orders.FirstOrDefault(x => x.OrderNo == t.OrderNo);
                if (o != null)
                {
                    o.Remark = t.Remark;
                }
            }
            c.Send(Wire.HeaderOnly(C.UPDATE_TRADE_REMARK_MSG_CODE, t == null ? TradeNotFound : (ushort)0));
        }

        private static byte[] EditTradeMsg(ushort code, Trade t)
        {
            var r = new S.EditTradeRes
            {
                structMessageHeader = Wire.Header(code, typeof(S.EditTradeRes)),
                ulOrderNo = t.OrderNo, iQty = t.Qty, fPrice = (float)t.Price, sRemark = t.Remark
            };
            return Wire.FromStruct(r);
        }

        internal static string EditTrade(ulong orderNo, int qty, double price, string remark)
        {
            Trade t = Trades.FirstOrDefault(x => x.OrderNo == orderNo);
            if (t == null)
            {
                return "no trade for order " + orderNo;
            }
            User u = FindUser(t.UserId);
            t.Qty = qty;
            t.Price = price;
            t.Remark = remark ?? t.Remark;
            t.Brokerage = Brokerage(u, FindSymbol(t.SymbolID), t.BuyOrSell, qty, price);
            Order o = Orders.FirstOrDefault(x => x.OrderNo == orderNo);
            if (o != null)
            {
                o.Qty = qty;
                o.Price = price;
                o.Remark = t.Remark;
            }
            SendToUser(u.Id, EditTradeMsg(C.UPDATE_TRADE_MSG_CODE, t));
            AfterTrade(u);
            return "trade of order " + orderNo + " edited";
        }

        internal static string DeleteTrade(ulong orderNo)
        {
            Trade t = Trades.FirstOrDefault(x => x.OrderNo == orderNo);
            if (t == null)
            {
                return "no trade for order " + orderNo;
            }
            User u = FindUser(t.UserId);
            Trades.Remove(t);
            Orders.RemoveAll(x => x.OrderNo == orderNo);
            u.TouchedSymbols.Add(t.SymbolID);
            SendToUser(u.Id, EditTradeMsg(C.DELETE_TRADE_MSG_CODE, t));
            AfterTrade(u);
            return "trade of order " + orderNo + " deleted";
        }

        #endregion

        #region Alerts, news, symbol and brokerage changes

        private static byte[] AlertMsg(ushort code, ushort type, bool value)
        {
            var r = new S.TradingAlertNotificationClient
            {
                structMessageHeader = Wire.Header(code, typeof(S.TradingAlertNotificationClient)),
                shAlertType = type, bValue = value
            };
            return Wire.FromStruct(r);
        }

        /// <summary>
        /// Keeps the user's switch when the alert is allowed, and answers with the switch as kept.
        /// </summary>
        private static void AlertSwitch(Conn c, byte[] p)
        {
            if (c.Session == null)
            {
                return;
            }
            var rq = Wire.ToStruct<S.TradingAlertNotificationClient>(p);
            User u = c.Session.User;
            bool value = false;
            switch ((AlertType)rq.shAlertType)
            {
                case AlertType.EMAIL:
                    value = u.AlertsOn.Email = rq.bValue && u.AlertsAllowed.Email;
                    break;
                case AlertType.SMS:
                    value = u.AlertsOn.Sms = rq.bValue && u.AlertsAllowed.Sms;
                    break;
                case AlertType.VOICE:
                    value = u.AlertsOn.Voice = rq.bValue && u.AlertsAllowed.Voice;
                    break;
            }
            c.Send(AlertMsg(C.CHANGE_ALERTS_CLIENT_MSG_CODE, rq.shAlertType, value));
        }

        internal static string Permission(uint userId, string kind, bool allowed)
        {
            User u = FindUser(userId);
            AlertType type;
            switch (kind.ToLowerInvariant())
            {
                case "email": u.AlertsAllowed.Email = allowed; type = AlertType.EMAIL; break;
                case "sms": u.AlertsAllowed.Sms = allowed; type = AlertType.SMS; break;
                case "voice": u.AlertsAllowed.Voice = allowed; type = AlertType.VOICE; break;
                default: return "kind must be email, sms or voice";
            }
            SendToUser(userId, AlertMsg(C.CHANGE_ALERTS_PERMISSION_ADMIN_MSG_CODE, (ushort)type, allowed));
            return kind + " alerts " + (allowed ? "allowed" : "not allowed") + " for " + userId;
        }

        /// <summary>
        /// "news CATEGORYID flash|plain TITLE | BODY": kept for later downloads and pushed to everyone logged in.
        /// </summary>
        internal static string PushNews(string[] w, string rest)
        {
            string text = string.Join(" ", w.Skip(3));
            string[] parts = text.Split(new[] { '|' }, 2);
            var n = new clsNews
            {
                CategoryID = ushort.Parse(w[1]), NewsID = D.News.Select(x => x.NewsID).DefaultIfEmpty(0U).Max() + 1,
                IsFlash = w[2].ToLowerInvariant() == "flash", Title = parts[0].Trim(), Body = parts.Length > 1 ? parts[1].Trim() : parts[0].Trim(), Time = DateTime.Now
            };
            D.News.Add(n);
            SendToAll(Wire.Json(C.NEWS_DOWNLOAD, new List<clsNews> { n }));
            return "news " + n.NewsID + " sent";
        }

        /// <summary>
        /// 10009: the symbol's fixed fields, then its lot sizes ("dt") and sessions ("dtSes") as DataSet XML.
        /// </summary>
        internal static string ChangeSymbol(uint id, string field, string value)
        {
            SpotSymbol s = FindSymbol(id);
            switch (field.ToLowerInvariant())
            {
                case "desc": s.Desc = value; break;
                case "maxlot": s.MaxLot = short.Parse(value); break;
                case "incdec": s.IncDec = double.Parse(value, Inv); break;
                case "dpr": s.DPR = double.Parse(value, Inv); break;
                case "ipr": s.IPR = double.Parse(value, Inv); break;
                case "marginlot": s.MarginLot = double.Parse(value, Inv); break;
                case "marginpercent": s.MarginPercent = double.Parse(value, Inv); break;
                case "lotsize":
                    clsLotDescription l = Lot(s);
                    s.LotSizes.Add(new clsLotDescription { SymbolID = id, StartDate = DateTime.Today, LotSize = short.Parse(value), LotSizeUnit = l.LotSizeUnit, PriceQuo = l.PriceQuo, PriceQuoUnit = l.PriceQuoUnit });
                    s.LotSizes.RemoveAll(x => x != s.LotSizes.Last() && x.StartDate == DateTime.Today);
                    break;
                default: return "field must be desc, maxlot, incdec, dpr, ipr, marginlot, marginpercent or lotsize";
            }
            var ds = new DataSet("ds");
            DataTable dt = Wire.Table(ds, "dt", "SD", "LSD", "LSU", "PQ", "PQU");
            foreach (clsLotDescription l in s.LotSizes)
            {
                dt.Rows.Add(l.StartDate.ToString("s", Inv), l.LotSize.ToString(), l.LotSizeUnit, l.PriceQuo.ToString(), l.PriceQuoUnit);
            }
            DataTable ses = Wire.Table(ds, "dtSes", "Day", "IsStart", "ST", "ET");
            foreach (clsSymbolTradingSession x in Sessions7(s))
            {
                ses.Rows.Add(x.Day.ToString(), x.IsStart ? "1" : "0", x.StartTime.ToString("s", Inv), x.EndTime.ToString("s", Inv));
            }
            byte[] tail = clsObjectSerialize.ObjectToByteArray(Wire.Xml(ds));
            var m = new S.AddChangeSpotSymbol
            {
                structMessageHeader = Wire.Header(C.SYMBOL_INFO_CHANGED_NOTIFICATION, typeof(S.AddChangeSpotSymbol)),
                sSymbol = s.Symbol, sDesc = s.Desc, shValueDate = (ushort)s.ValueDate, iExpireDate = Wire.Seconds(Data.ParseDate(s.Expiry)),
                cDateApply = s.DateApply, shMaxLotSize = (ushort)s.MaxLot, iSymbolID = s.SymbolID, fIncDec = (float)s.IncDec,
                fMarginLot = (float)s.MarginLot, fMarginPercent = (float)s.MarginPercent, cMarginApply = s.MarginApply,
                fDPR = (float)s.DPR, fIPR = (float)s.IPR, iDynamicDataLength = (uint)tail.Length
            };
            SendToAll(Wire.WithTail(m, tail), u => Terms(u, id) != null);
            return s.Symbol + " " + field + " changed";
        }

        /// <summary>
        /// 10011: the symbol's brokerage type, then all of its brokerage rows as DataSet XML.
        /// </summary>
        internal static string ChangeBrokerage(uint id, char type, double buy, double sell)
        {
            SpotSymbol s = FindSymbol(id);
            type = char.ToUpperInvariant(type);
            s.BrokerageApply = type;
            s.Brokerage.RemoveAll(b => b.StartDate.Date == DateTime.Today && b.BrokerageType == type);
            s.Brokerage.Add(new clsBrokerage { SymbolID = id, BrokerageType = type, TradeType = 'B', StartDate = DateTime.Today, Amount = buy });
            if (type == 'L')
            {
                s.Brokerage.Add(new clsBrokerage { SymbolID = id, BrokerageType = type, TradeType = 'S', StartDate = DateTime.Today, Amount = sell });
            }
            var ds = new DataSet("ds");
            DataTable t = Wire.Table(ds, "Table", "BT", "TT", "SD", "AM");
            foreach (clsBrokerage b in s.Brokerage)
            {
                t.Rows.Add(b.BrokerageType.ToString(), b.TradeType.ToString(), b.StartDate.ToString("s", Inv), Num(b.Amount));
            }
            byte[] tail = clsObjectSerialize.ObjectToByteArray(Wire.Xml(ds));
            var m = new S.UpdateBrokerage
            {
                structMessageHeader = Wire.Header(C.BROKERAGE_CHANGED_NOTIFICATION, typeof(S.UpdateBrokerage)),
                iSymbolID = id, sEffectiveBrokerage = type, iBrokerageLength = (uint)tail.Length
            };
            SendToAll(Wire.WithTail(m, tail), u => Terms(u, id) != null);
            return s.Symbol + " brokerage " + type + " " + Num(buy) + "/" + Num(sell);
        }

        #endregion
    }
}
