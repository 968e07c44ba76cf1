using System;

namespace TalnoVex.DataHolder
{
    /// <summary>
    /// Balance, margin and mark-to-market figures of one client; the property names are the
    /// surveillance grid's column keys, in the order of clsSurveillanceHeaderHolder.
    /// </summary>
    public class clsSurveillanceHolder
    {
        public UInt32 ClientID { get; set; }
        public string Name { get; set; }
        public double CurrentBalance { get; set; }
        public double MarginLimit { get; set; }
        public double UtilizedMargin { get; set; }
        public double MTMLimit { get; set; }
        public double MTMPAndL { get; set; }
    }
}
