using System;

namespace TalnoVex.Network
{
    /// <summary>
    /// One day's trading session of a symbol.
    /// </summary>
    public class clsSymbolTradingSession
    {
        public UInt32 SymbolID;
        public Int16 Day;
        public bool IsStart;
        public DateTime StartTime;
        public DateTime EndTime;
    }
}
