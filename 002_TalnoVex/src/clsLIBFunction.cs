/*
 * Converts between the one-letter codes or text used in messages and the text shown to users, and
 * computes price bands around a given price. Error text is looked up in the shared error-code
 * dictionary in clsLIBGlobalVar, so it stays empty until that dictionary is filled. Times are
 * carried as whole seconds counted from the start of 2010, and DateTimeToSecond and
 * SecondToDateTime convert in each direction. Most Short/Full helpers fall back to a default
 * letter or text for unknown input instead of throwing, but Convert.ToChar and ToString calls
 * still throw on unsuitable or null input.
 */
using System;
using TalnoVex.Network;

namespace TalnoVex
{
    public static class clsLIBFunction
    {
        /// <summary>
        /// Returns "" when the code is not in cDictErrorCode, so a caller cannot tell an unknown
        /// code from an empty message.
        /// </summary>
        public static string GetErrorOrResonMessage(this ushort iReasonCode)
        {
            string rtnVal = "";
            clsErrorCode objErrCode;
            if (clsLIBGlobalVar.cDictErrorCode.TryGetValue(iReasonCode, out objErrCode))
            {
                rtnVal = objErrCode.Message;
            }
            return rtnVal;
        }

        /// <summary>
        /// Every branch works out to price + |price|×DPR/100, so the upper bound lies above the
        /// price on either side. With DPR 5, price 100 gives 105, and price -100 gives -100 - (-5)
        /// = -95. A price of 0 yields 0.
        /// </summary>
        public static double GetMaxDPR(bool IsBuy, double price, double DPR)
        {
            //Buy + Last_Rate × [ Daily Price Range /100]
            //Buy + (-LastRate) × [ Daily Price Range /100]
            //Sell + Max(-Last_Rate, +Last_Rate) × [ Daily Price Range /100]



            if (IsBuy && price > 0)
            {
                return price + (price * DPR / 100);
            }
            else if (IsBuy && price < 0)
            {
                return price - (price * DPR / 100);
            }
            else if (!IsBuy && price < 0)
            {
                return price - (price * DPR / 100);
            }
            else
            {
                return price + (price * DPR / 100);
            }
        }

        /// <summary>
        /// Mirrors GetMaxDPR: every branch gives price - |price|×DPR/100. With DPR 5, price 100
        /// gives 95 and price -100 gives -105.
        /// </summary>
        public static double GetMinDPR(bool IsBuy, double price, double DPR)
        {
            //Min Dpr Price
            //Buy – Last_Rate × [ Daily Price Range /100]
            //Sell – Max(-Last_Rate,+Last_Rate) × [ Daily Price Range /100]

            if (IsBuy && price > 0)
            {
                return price - (price * DPR / 100);
            }
            else if (IsBuy && price < 0)
            {
                return price + (price * DPR / 100);
            }
            else if (!IsBuy && price < 0)
            {
                return price + (price * DPR / 100);
            }
            else
            {
                return price - (price * DPR / 100);
            }
        }

        /// <summary>
        /// Here the side matters: a buy raises the price by |price|×IPR/100 and a sell lowers it by
        /// the same amount. With IPR 2, a buy at 100 gives 102, a buy at -100 gives -98, a sell at
        /// -100 gives -102 and a sell at 100 gives 98.
        /// </summary>
        public static double GetPriceIPR(bool IsBuy, double price, double IPR)
        {
            if (IsBuy && price > 0)
            {
                return price + (price * IPR / 100);
            }
            else if (IsBuy && price < 0)
            {
                return price - (price * IPR / 100);
            }
            else if (!IsBuy && price < 0)
            {
                return price + (price * IPR / 100);
            }
            else
            {
                return price - (price * IPR / 100);
            }
        }

        /// <summary>
        /// Counts elapsed seconds since the start of 2010, so one day after that point gives 86400.
        /// Convert.ToUInt32 rounds a fractional second to the nearest whole number (ties to even).
        /// It throws OverflowException for times before the epoch or more than about 136 years
        /// after it. The subtraction ignores DateTime.Kind.
        /// </summary>
        public static UInt32 DateTimeToSecond(this DateTime dtNow)
        {
            DateTime dt = new DateTime(2010, 1, 1, 0, 0, 0, 0);
            return Convert.ToUInt32((dtNow - dt).TotalSeconds);
        }

        /// <summary>
        /// Inverse of DateTimeToSecond; the result has Kind Unspecified.
        /// </summary>
        public static DateTime SecondToDateTime(double dSecond)
        {
            DateTime dt = new DateTime(2010, 1, 1, 0, 0, 0, 0);
            return dt.AddSeconds(dSecond);
        }

        /// <summary>
        /// Convert.ToDateTime turns null into DateTime.MinValue and parses strings with the current
        /// culture, which also supplies the month abbreviation.
        /// </summary>
        public static string DateFormat_dd_MMM_yyyy(this object date)
        {
            return string.Format("{0:dd MMM yyyy}", Convert.ToDateTime(date));
        }

        public static string DateFormat_dd_MMM_yyyy_HH_mm_ss(this object date)
        {
            return string.Format("{0:dd MMM yyyy HH:mm:ss}", Convert.ToDateTime(date));
        }

        /// <summary>
        /// Longer indents must be removed before shorter ones, because stripping "\n" first would
        /// leave the spaces behind. A newline followed by up to four spaces disappears entirely;
        /// with five spaces, one space remains. A null string throws.
        /// </summary>
        public static string FilterExtraChar(string strVal)
        {
            strVal = strVal.Replace("\n    ", "");
            strVal = strVal.Replace("\n   ", "");
            strVal = strVal.Replace("\n  ", "");
            strVal = strVal.Replace("\n ", "");
            strVal = strVal.Replace("\n", "");
            strVal = strVal.Replace("\r", "");
            return strVal;
        }

        /// <summary>
        /// Convert.ToString turns null into "", so BuildKey("abc", null) gives "ABC#". Upper-casing
        /// uses the current culture.
        /// </summary>
        public static string BuildKey(object firstVal, object secondValue)
        {
            return (Convert.ToString(firstVal) + "#" + Convert.ToString(secondValue)).ToUpper();
        }

        public static string GetOrderAndTradeStatusFull(this char srtShortForm)
        {
            string rtn_val = "";

            // Letters are matched case-sensitively, and any letter not listed returns "".
            switch (srtShortForm)
            {
                case 'R':
                    rtn_val = "Rejected";
                    break;
                case 'S':
                    rtn_val = "Submitted";
                    break;
                case 'P':
                    rtn_val = "Pending";
                    break;
                case 'E':
                    rtn_val = "Executed";
                    break;
                case 'C':
                    rtn_val = "Cancelled";
                    break;
                case 'K':
                    rtn_val = "Cancelling";
                    break;
                case 'M':
                    rtn_val = "Updating";
                    break;
                case 'N':
                    rtn_val = "Not cancelled or modified.";
                    break;
                default:
                    break;
            }


            return rtn_val;


        }

        public static string GetLotOrPercentFull(object value)
        {
            // Convert.ToChar throws for a string longer than one character. Any char other than
            // 'D' or 'P' is shown as "Lot".
            if (Convert.ToChar(value) == 'D')
            {
                return "Default";
            }
            else if (Convert.ToChar(value) == 'P')
            {
                return "Percent";
            }
            else
            {
                return "Lot";
            }


        }

        public static char GetLotOrPercentShort(object value)
        {
            // Inverse of GetLotOrPercentFull: any text other than "Default" or "Percent" maps to
            // 'L', and a null value throws on ToString.
            if (value.ToString() == "Default")
            {
                return 'D';
            }
            else if (value.ToString() == "Percent")
            {
                return 'P';
            }
            else
            {
                return 'L';
            }
        }

        public static string GetOrderTypeFull(this object value)
        {
            // Only 'R' reads as "Regular"; every other char reads as "Stop Loss", and
            // GetOrderTypeShort maps anything but "Regular" back to 'S'.
            return Convert.ToChar(value) == 'R' ? "Regular" : "Stop Loss";
        }

        public static char GetOrderTypeShort(object value)
        {
            return Convert.ToString(value) == "Regular" ? 'R' : 'S';
        }

        public static char GetBuyOrSellShort(object value)
        {
            // Text other than "Buy" or "Sell" maps to 'P', which GetBuyOrSellFull turns back into
            // "P".
            if (value.ToString() == "Buy")
            {
                return 'B';
            }
            else if (value.ToString() == "Sell")
            {
                return 'S';
            }
            else
            {
                return 'P';
            }
        }

        public static string GetBuyOrSellFull(this object value)
        {
            if (Convert.ToChar(value) == 'B')
            {
                return "Buy";
            }
            else if (Convert.ToChar(value) == 'S')
            {
                return "Sell";
            }
            else
            {
                return 'P'.ToString();
            }


        }

        public static TalnoVex.DataHolder.clsLiveRateHolder SetNotFound(TalnoVex.DataHolder.clsLiveRateHolder objMarket)
        {
            // Writes the marker text into the passed object in place and returns that same
            // instance; DayChg alone is set to "0" instead of the marker.
            objMarket.DayChg = "0";
            objMarket.LastPrice = "<N.Found>";
            objMarket.BidPrice = "<N.Found>";
            objMarket.AskPrice = "<N.Found>";
            objMarket.Open = "<N.Found>";
            objMarket.High = "<N.Found>";
            objMarket.Low = "<N.Found>";
            objMarket.PdClose = "<N.Found>";
            objMarket.Name = "<N.Found>";
            objMarket.ExpireDate = "<N.Found>";
            objMarket.Time = "<N.Found>";

            return objMarket;
        }
        public static String HeaderTextToColumnName(String headerTerxt)
        {
            // Only spaces are removed, so "Client Id" becomes "ClientId", not "ClientID".
            return headerTerxt.Replace(" ", "");
        }
        public static String ColumnNameToHeaderText(String columnName)
        {
            // "ID" is rewritten to "Id" first so the loop does not split it into "I D": "ClientID"
            // becomes "ClientId" and then "Client Id".
            if (columnName.IndexOf("ID") >= 0)
            {
                columnName = columnName.Replace("ID", "Id");
            }
            String retval = "";
            char[] chararr = columnName.ToCharArray();
            foreach (char C in chararr)
            {
                // A space goes before each uppercase letter except when nothing has been written
                // yet. A lowercase start such as "orderNo" therefore gives "order No".
                if (Char.IsUpper(C) && retval == "")
                {
                    retval = retval + C.ToString();
                }
                else if (Char.IsUpper(C))
                {
                    retval = retval + " " + C.ToString();
                }
                else
                {
                    retval = retval + C.ToString();
                }
            }
            return retval;
        }
    }
}
