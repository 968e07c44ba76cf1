/*
 * Holds seven settable string properties and no behaviour, as a plain record filled and read
 * elsewhere.
 */
using WELTEVIA.APP.Classes;

namespace WELTEVIA.APP.ViewHolder.SurveillanceHolders
{
    public class clsSurveillanceHeaderHolder
    {
        public string ClientID { get; set; }
        public string Name{ get; set; }
        public string CurrentBalance { get; set; }
        public string MarginLimit { get; set; }
        public string UtilizedMargin { get; set; }
        public string MTMLimit { get; set; }
        public string MTMPAndL { get; set; }
    }
}
