/*
 * Holds one price row's data in settable properties: symbol, id, index, lot description, direction
 * image, day change and price as text.
 */
using WELTEVIA.APP.ViewHolder.WebSiteHolders;


namespace WELTEVIA.APP.ViewHolder.WebSiteHolders
{
    public class WebSiteItem
    {
        public string Symbol { get; set; }
        public string LotDesc { get; set; }
        public int SymbolIndex { get; set; }
        public int SymbolID { get; set; }

        public int ImageDir { get; set; }
        public string DayChge { get; set; }
        public string Price { get; set; }
    }

    
}
