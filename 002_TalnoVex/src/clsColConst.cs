/*
 * Shared string constants naming fields such as prices, order numbers, symbols, quantities and
 * times, so every user spells each key the same way.
 */
namespace TalnoVex
{
    public class clsColConst
    {
        /// <summary>
        /// Being const, each value is compiled into every assembly that uses it, so changing one
        /// requires rebuilding those callers.
        /// </summary>
        public const string ASK_PRICE = "AskPrice";
        public const string BID_PRICE = "BidPrice";
        public const string BUY_OR_SELL = "BuyOrSell";
        public const string CLIENT_ID = "ClientID";
        public const string DAY_CHG= "DayChg";
        public const string DIR = "Dir";
        public const string EXPIRE_DATE = "ExpireDate";
        public const string HIGH = "High";
        public const string LAST_PRICE = "LastPrice";
        public const string LOW = "Low";
        public const string NAME = "Name";
        public const string OPEN = "Open";        
        public const string ORDER_NO = "OrderNo";
        public const string PD_CLOSE = "PdClose";
        public const string PRICE = "Price";
        public const string QTY = "Qty";
        public const string STATUS = "Status";
        public const string SYMBOL = "Symbol";
        public const string SYMBOL_ID = "SymbolID";
        public const string TIME = "Time";
        public const string TRADE_TIME = "TradeTime";
    }
}
