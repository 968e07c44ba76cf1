/*
 * Holds one market-watch row: the numeric SymbolID identifies the symbol, while every price,
 * change and time is kept as display text.
 */
using System;

namespace TalnoVex.DataHolder
{
    /// <summary>
    /// One live-quote row of the market watch.
    /// </summary>
    public class clsLiveRateHolder
    {
        public UInt32 SymbolID { get; set; }
        public string Symbol { get; set; }
        public string Name { get; set; }
        public string ExpireDate { get; set; }
        public string Time { get; set; }
        public string DayChg { get; set; }
        public string LastPrice { get; set; }
        public string BidPrice { get; set; }
        public string AskPrice { get; set; }
        public string High { get; set; }
        public string Low { get; set; }
        public string Open { get; set; }
        public string PdClose { get; set; }
    }
}
