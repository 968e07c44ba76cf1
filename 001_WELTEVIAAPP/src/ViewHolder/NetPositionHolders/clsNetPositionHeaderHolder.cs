/*
 * Carries one caption string per net position column, sixteen in all, matching the sixteen txtBhav
 * cells of NetPositionViewHolder.
 */
using WELTEVIA.APP.Classes;

namespace WELTEVIA.APP.ViewHolder.NetPositionHolders
{
    /// <summary>
    /// Column header captions for the net position grid, one string property per column of
    /// clsNetPositionHolder.
    /// </summary>
    public class clsNetPositionHeaderHolder
    {
        /// <summary>
        /// Plain auto-properties with no defaults, so any caption not assigned reads as null; they
        /// run from identity through buy, sell and net figures to market price, MTM, expiry and
        /// brokerage.
        /// </summary>
        public string Symbol { get; set; }
        public string Name { get; set; }
        public string BuyQty { get; set; }
        public string BuyValue { get; set; }
        public string BuyPrice { get; set; }
        public string SellQty { get; set; }
        public string SellValue { get; set; }
        public string SellPrice { get; set; }
        public string NetQty { get; set; }
        public string NetValue { get; set; }
        public string NetPrice { get; set; }
        public string MarketPrice { get; set; }
        public string MTMVPos { get; set; }
        public string MTMPAndL { get; set; }
        public string ExpireDate { get; set; }
        public string Brokerage { get; set; }
    }
}
