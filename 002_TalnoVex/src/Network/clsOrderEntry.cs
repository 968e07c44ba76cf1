/*
 * Holds one order of the day's book in public fields; type, side and status are single chars, and
 * ReasonCode sits beside the free-text Remark.
 */
using System;

namespace TalnoVex.Network
{
    /// <summary>
    /// One order of the day's order book.
    /// </summary>
    public class clsOrderEntry
    {
        public UInt64 OrderNo;
        public char OrderType;
        public UInt32 SymbolID;
        public Int32 Qty;
        public double Price;
        public char BuyOrSell;
        public DateTime SubmissionTime;
        public DateTime UpdateTime;
        public char Status;
        public string Remark;
        public ushort ReasonCode;
    }
}
