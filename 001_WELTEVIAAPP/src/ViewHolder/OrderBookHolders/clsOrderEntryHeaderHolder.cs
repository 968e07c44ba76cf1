/*
 * Holds twelve settable string properties and no logic of its own, so each instance is a plain
 * record whose values are read and written by outside code.
 */
using WELTEVIA.APP.Classes;

namespace WELTEVIA.APP.ViewHolder.OrderBookHolders
{
    public class clsOrderEntryHeaderHolder
    {
        public string UpdateTime { get; set; }
        public string Symbol { get; set; }
        public string OrderType { get; set; }
        public string Qty { get; set; }
        public string Price { get; set; }
        public string BuyOrSell { get; set; }
        public string SubmissionTime { get; set; }
        public string Status { get; set; }
        public string Remark { get; set; }
        public string Reason { get; set; }
        public string ExpireDate { get; set; }
        public string OrderNo { get; set; }
    }
}
