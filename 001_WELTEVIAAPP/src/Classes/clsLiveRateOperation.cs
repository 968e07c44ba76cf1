/*
 * Returns a symbol's live bid and ask by mapping its name to a spot symbol ID and reading
 * clsStatic.cDictSymbolWithLiveRate. An unknown symbol, a missing rate or any exception gives 0
 * for both prices.
 */
using TalnoVex;
using TalnoVex.DataHolder;
using System;

namespace WELTEVIA.APP.Classes
{
    class clsLiveRateOperation
    {
        public static void GetLivePriceBySymbol(string sSymbol, out double bidPrice, out double askPrice)
        {
            try
            {
                if (clsStatic.cDictSymbolWithLiveRate.TryGetValue(clsCommon.GetSpotSymbolID(sSymbol), out clsLiveRateHolder objStruct))
                {
                    askPrice = Convert.ToDouble(objStruct.AskPrice);
                    bidPrice = Convert.ToDouble(objStruct.BidPrice);

                    return;
                }
            }
            catch (Exception)
            {
            }
            bidPrice = 0;
            askPrice = 0;
        }
    }
}
