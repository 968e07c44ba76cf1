/*
 * Plain holders for lot terms, spot symbol rules, net positions, news rows, orders, trades and
 * per-day session times, all filled and read by outside code, since no member here computes or
 * checks anything. The lot and spot classes keep private fields behind setters that assign only on
 * change, while the position, news, order and trade holders use auto-properties. Only the two
 * session classes raise PropertyChanged, each from its own private helper, so only they refresh a
 * bound view when a value changes. The news, order and trade holders derive from Java.Lang.Object
 * so they can be handed to Android Java APIs.
 */
namespace WELTEVIA.APP.DataHolder
{
    using System;
    using System.ComponentModel;
using Java.Lang;

    /// <summary>
    /// Lot terms for one symbol from StartDate on; LotSize and PriceQuo are short, so nothing above
    /// 32767 fits.
    /// </summary>
    public class clsLotDescription
    {
        private string _sym;
        private DateTime _sd;
        private short _ls;
        private string _lsu;
        private short _pq;
        private string _pqu;

        public string Symbol
        {
            get { return _sym; }
            // No event is raised, so the inequality check only skips a redundant store; every
            // setter in this class and in clsSpotSymbolHolder follows the same pattern.
            set { if (_sym != value) { _sym = value; } }
        }
        public DateTime StartDate
        {
            get { return _sd; }
            // DateTime inequality compares ticks only, so 10:00 local replacing 10:00 UTC counts
            // as unchanged and the old Kind is kept.
            set { if (_sd != value) { _sd = value; } }
        }
        public short LotSize
        {
            get { return _ls; }
            set { if (_ls != value) { _ls = value; } }
        }
        public string LotSizeUnit
        {
            get { return _lsu; }
            set { if (_lsu != value) { _lsu = value; } }
        }
        public short PriceQuo
        {
            get { return _pq; }
            set { if (_pq != value) { _pq = value; } }
        }
        public string PriceQuoUnit
        {
            get { return _pqu; }
            set { if (_pqu != value) { _pqu = value; } }
        }
    }

    /// <summary>
    /// Trading rules for one symbol: identity, lot and step limits, margin and brokerage settings,
    /// and DPR and IPR, held as plain numbers and single-character codes whose meaning comes from
    /// the code that fills them.
    /// </summary>
    public class clsSpotSymbolHolder
    {
        private UInt32 _symId;
        private string _sym;
        private string _desc;
        private bool _ro;
        private short _vd;
        private string _ed;
        private char _dapp;
        private short _mls;
        private double _inc;
        private double _mlo;
        private double _mp;
        private char _ma;
        private char _mt;
        private double _mv;
        private char _bt;
        private double _bv;
        private char _ba;
        private double _dpr;
        private double _ipr;

        public UInt32 SymbolID
        {
            get { return _symId; }
            set { if (_symId != value) { _symId = value; } }
        }
        public string Symbol
        {
            get { return _sym; }
            set { if (_sym != value) { _sym = value; } }
        }
        public string Desc
        {
            get { return _desc; }
            set { if (_desc != value) { _desc = value; } }
        }
        public bool ReadOnly
        {
            get { return _ro; }
            set { if (_ro != value) { _ro = value; } }
        }
        public short ValueDate
        {
            get { return _vd; }
            set { if (_vd != value) { _vd = value; } }
        }
        public string ExpireDate
        {
            get { return _ed; }
            set { if (_ed != value) { _ed = value; } }
        }
        /// <summary>
        /// EffectiveDate is a char kept in _dapp, not a date, so readers must compare it against
        /// characters.
        /// </summary>
        public char EffectiveDate
        {
            get { return _dapp; }
            set { if (_dapp != value) { _dapp = value; } }
        }
        public short MaxLotSize
        {
            get { return _mls; }
            set { if (_mls != value) { _mls = value; } }
        }
        public double IncDec
        {
            get { return _inc; }
            // Doubles compare exactly, so 0.1 + 0.2 replacing 0.3 counts as a change and is
            // stored, and NaN never equals itself, so a NaN is assigned every time.
            set { if (_inc != value) { _inc = value; } }
        }
        public double MarginLot
        {
            get { return _mlo; }
            set { if (_mlo != value) { _mlo = value; } }
        }
        public double MarginPercent
        {
            get { return _mp; }
            set { if (_mp != value) { _mp = value; } }
        }
        public char EffectiveMargin
        {
            get { return _ma; }
            set { if (_ma != value) { _ma = value; } }
        }
        public char MarginTypeOfClient
        {
            get { return _mt; }
            set { if (_mt != value) { _mt = value; } }
        }
        public double MarginValueOfClient
        {
            get { return _mv; }
            set { if (_mv != value) { _mv = value; } }
        }
        public char BrokerageTypeOfClient
        {
            get { return _bt; }
            set { if (_bt != value) { _bt = value; } }
        }
        public double BrokerageValueOfClient
        {
            get { return _bv; }
            set { if (_bv != value) { _bv = value; } }
        }
        public char EffectiveBrokerage
        {
            get { return _ba; }
            set { if (_ba != value) { _ba = value; } }
        }
        public double DPR
        {
            get { return _dpr; }
            set { if (_dpr != value) { _dpr = value; } }
        }
        public double IPR
        {
            get { return _ipr; }
            set { if (_ipr != value) { _ipr = value; } }
        }
    }

    /// <summary>
    /// Nothing here derives the net or mark-to-market fields from the buy and sell ones, so whoever
    /// fills a row must set each value itself.
    /// </summary>
    public class clsNetPositionHolder
    {
        public string Symbol { get; set; }
        public string Name { get; set; }
        public int BuyQty { get; set; }
        public double BuyValue { get; set; }
        public double BuyPrice { get; set; }
        public int SellQty { get; set; }
        public double SellValue { get; set; }
        public double SellPrice { get; set; }
        public int NetQty { get; set; }
        public double NetValue { get; set; }
        public double NetPrice { get; set; }
        public double MarketPrice { get; set; }
        public double MTMVPos { get; set; }
        public double MTMPAndL { get; set; }
        public string ExpireDate { get; set; }
        public double Brokerage { get; set; }
    }

    public class clsNewsBind : Java.Lang.Object
    {
        /// <summary>
        /// NewsID is a public field rather than a property, so code that reads members through
        /// properties will not see it.
        /// </summary>
        public UInt32 NewsID;
        public string Category { get; set; }
        public string Title { get; set; }
        public string Time { get; set; }
    }

    /// <summary>
    /// Deriving from Java.Lang.Object lets a row be passed where Android expects a Java object; the
    /// properties themselves raise no change events.
    /// </summary>
    public class clsOrderEntryHolder : Java.Lang.Object
    {
        public string UpdateTime { get; set; }
        public string Symbol { get; set; }
        public string OrderType { get; set; }
        public int Qty { get; set; }
        public double Price { get; set; }
        public string BuyOrSell { get; set; }
        public string SubmissionTime { get; set; }
        public string Status { get; set; }
        public string Remark { get; set; }
        public string Reason { get; set; }
        public string ExpireDate { get; set; }
        public UInt64 OrderNo { get; set; }
    }

    /// <summary>
    /// Per-symbol, per-day session window whose setters notify bound views, unlike the passive
    /// holders above.
    /// </summary>
    public class clsSymbolTradingSessionHolder : INotifyPropertyChanged
    {
        private string _sym;
        private Int16 _day;
        private bool _isStarted;
        private DateTime _st;
        private DateTime _et;


        public string Symbol
        {
            get { return _sym; }
            set
            {
                if (_sym != value)
                {
                    _sym = value;
                    // The string must match the property name exactly; renaming the property
                    // without this literal leaves listeners watching the old name.
                    onPropertyChanged(this, "Symbol");
                }
            }
        }
        public short Day
        {
            get { return _day; }
            set
            {
                if (_day != value)
                {
                    _day = value;
                    onPropertyChanged(this, "Day");
                }
            }
        }
        /// <summary>
        /// IsStarted is stored in _isStarted and announced under the name IsStarted.
        /// </summary>
        public bool IsStarted
        {
            get { return _isStarted; }
            set
            {
                if (_isStarted != value)
                {
                    _isStarted = value;
                    onPropertyChanged(this, "IsStarted");
                }
            }
        }
        public DateTime StartTime
        {
            get { return _st; }
            set
            {
                if (_st != value)
                {
                    _st = value;
                    // DateTime equality here also ignores Kind, so a StartTime that differs only
                    // in Kind raises no event and is not stored.
                    onPropertyChanged(this, "StartTime");
                }
            }
        }
        public DateTime EndTime
        {
            get { return _et; }
            set
            {
                if (_et != value)
                {
                    _et = value;
                    onPropertyChanged(this, "EndTime");
                }
            }
        }

       

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Invoking a null event would throw, so with no subscriber attached a change is stored
        /// silently. Setting Day from 1 to 2 raises one event named Day, and setting 2 again raises
        /// none.
        /// </summary>
        private void onPropertyChanged(System.Object sender, string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(sender, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// A pair of display strings for one session day; with no access modifier it is internal, so
    /// only this assembly can bind to it.
    /// </summary>
    class clsSymbolTradingSessionBinder : INotifyPropertyChanged
    {
        private string _day;
        private string _value;

        public string Day
        {
            get { return _day; }
            set
            {
                if (_day != value)
                {
                    _day = value;
                    onPropertyChanged(this, "Day");
                }
            }
        }
        /// <summary>
        /// String inequality compares content, so replacing null with an empty string counts as a
        /// change and raises Value, while assigning an equal new string does not.
        /// </summary>
        public string Value
        {
            get { return _value; }
            set
            {
                if (_value != value)
                {
                    _value = value;
                    onPropertyChanged(this, "Value");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void onPropertyChanged(System.Object sender, string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(sender, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// A filled trade row; it mirrors clsOrderEntryHolder but adds Brokerage and TradeNo and has no
    /// Status or Reason.
    /// </summary>
    public class clsTradeEntryHolder : Java.Lang.Object
    {
        public UInt32 TradeNo { get; set; }
        public string UpdateTime { get; set; }
        public string OrderType { get; set; }
        public string Symbol { get; set; }
        public int Qty { get; set; }
        public double Price { get; set; }
        public string BuyOrSell { get; set; }
        public string SubmissionTime { get; set; }
        public string Remark { get; set; }
        public string ExpireDate { get; set; }
        public double Brokerage { get; set; }
        /// <summary>
        /// OrderNo has the same UInt64 type as clsOrderEntryHolder.OrderNo, so the two compare
        /// without a cast, while TradeNo is only UInt32.
        /// </summary>
        public UInt64 OrderNo { get; set; }
    }
}
