/*
 * Holds twelve settable string properties and no behaviour. It is a plain record whose values are
 * set and read by outside code.
 */
using WELTEVIA.APP.Classes;

namespace WELTEVIA.APP.ViewHolder.TradeBookHolders
{
    public class clsTradeEntryHeaderHolder
    {
        public string TradeNo { get; set; }
        public string UpdateTime { get; set; }
        public string OrderType { get; set; }
        public string Symbol { get; set; }
        public string Qty { get; set; }
        public string Price { get; set; }
        public string BuyOrSell { get; set; }
        public string SubmissionTime { get; set; }
        public string Remark { get; set; }
        public string ExpireDate { get; set; }
        public string Brokerage { get; set; }
        public string OrderNo { get; set; }
    }
}
