/*
 * Marks net positions to market. LiveRateNetPosition takes a symbol's position from a dictionary
 * the caller supplies and prices it at the live bid when long or the ask when short. It turns that
 * price into a value through the symbol's current lot description and the measurement-unit table,
 * then writes the market price, mark-to-market value and P&L back into the dictionary. The lot
 * description used is the one for that symbol with the latest start date not after MySystemTime's
 * date. When isAll is set, the surveillance totals are then recomputed.
 */
using TalnoVex.Network;
using System.Linq;
using System.Collections.Concurrent;
using TalnoVex;
using WELTEVIA.APP.DataHolder;
using System;
using TalnoVex.DataHolder;
using clsLotDescription = WELTEVIA.APP.DataHolder.clsLotDescription;

namespace WELTEVIA.APP.Classes
{
    public class clsNetPositionManager
    {
        private static readonly object objSyncLockLotDesc = new object();
        public static double GetUnitValue(string unit)
        {
            // A unit missing from the table counts as 1, so the size or quote is used unscaled.
            if (clsStatic.cDictMeasurementUnit.TryGetValue(unit, out clsMeasurementUnit objUnit))
            {
                return objUnit.Value;
            }
            return 1;
        }

        public static double PriceFormat(object value)
        {
            // Rounds to at most two decimals by formatting and parsing back, both in the current
            // culture; for example, 12.3456 becomes "12.35" and then 12.35.
            if (Convert.ToDouble(value.ToString()) == 0)
            {
                return 0;
            }
            return Convert.ToDouble(string.Format("{0:#0.##}",Convert.ToDouble(value.ToString())));
        }

        public static double CalculateLotValue(int qty, double tradePrice ,clsLotDescription objLoDesc)
        {
            if (qty == 0)
                return 0;


            // Worked example: qty 2, price 50, LotSize 100 and PriceQuo 10 with both units at 1
            // gives 2×50×100×1 / (10×1) = 1000. A zero PriceQuo gives infinity rather than an
            // exception, because this is double division.
            return (((qty * tradePrice) * Convert.ToDouble(objLoDesc.LotSize.ToString()) * GetUnitValue(objLoDesc.LotSizeUnit)/(Convert.ToDouble(objLoDesc.PriceQuo.ToString()) * GetUnitValue(objLoDesc.PriceQuoUnit))));
        }

        public static void LiveRateNetPosition(string sSymbol, ConcurrentDictionary<string, clsNetPositionHolder> cDict, bool isAll)
        {
            try
            {
                if (!cDict.TryGetValue(sSymbol, out clsNetPositionHolder objNet))
                {
                    return;
                }


                double marketPrice = 0;
                double mtmvpos = 0;

                if (objNet.NetQty != 0)
                {
                    // A flat position skips pricing, so it is marked with price 0 and MTMVPos 0,
                    // and its MTMPAndL then equals NetValue.
                    marketPrice = GetMarketPriceForNetPosition(objNet.NetQty, objNet.Symbol);
                    // A price of 0 means the symbol has no live rate yet; the position keeps its
                    // earlier values rather than being marked at zero.
                    if (marketPrice == 0)
                        return;
                }
                objNet.MarketPrice = marketPrice;
                if (objNet.NetQty != 0)
                {
                    var lotDesc = GetLotDescriptionBySymbol(objNet.Symbol);
                    // If there is no lot description, the holder keeps the new MarketPrice set
                    // above, but MTMVPos and MTMPAndL keep their earlier values.
                    if (lotDesc == null)
                    {
                        return;
                    }
                    // This is the same formula as CalculateLotValue but with the signed NetQty, so
                    // a short position gives a negative value.
                    mtmvpos = (((marketPrice * Convert.ToDouble(lotDesc.LotSize.ToString()))* GetUnitValue(lotDesc.LotSizeUnit)/ (Convert.ToDouble(lotDesc.PriceQuo.ToString()) * GetUnitValue(lotDesc.PriceQuoUnit))) * (objNet.NetQty));
                }
                objNet.MTMVPos = PriceFormat(mtmvpos);
                objNet.MTMPAndL = objNet.MTMVPos + objNet.NetValue;
                // objNet came from cDict under sSymbol, so if the entry is still there the update
                // copies the new figures onto the stored holder. If another thread removed it in
                // the meantime, the add path puts objNet back under objNet.Symbol.
                cDict.AddOrUpdate(objNet.Symbol, objNet, (key, val) =>
                {
                    val.MarketPrice = objNet.MarketPrice;
                    val.MTMVPos = PriceFormat(objNet.MTMVPos);
                    val.MTMPAndL = PriceFormat(objNet.MTMPAndL);

                    return val;
                });

                if (isAll)
                {
                    clsSurvielanceManager.UpdateSurvielance();
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        public static double GetMarketPriceForNetPosition(int netQty, string sSymbol)
        {
            double marketPrice = 0;
            try
            {
                clsLiveRateOperation.GetLivePriceBySymbol(sSymbol, out double bidPrice, out double askPrice);
                // Short positions are priced at the ask and long ones at the bid. Zero falls to
                // the bid, but LiveRateNetPosition never calls this with zero.
                if (netQty < 0)
                {
                    marketPrice = askPrice;
                }
                else
                {
                    marketPrice = bidPrice;
                }
            }
            catch (Exception)
            {

            }

            return marketPrice;
        }

        public static clsLotDescription GetLotDescriptionBySymbol(string sSymbol)
        {
            
            lock (objSyncLockLotDesc)
            {
                // Only the first item in descending StartDate order is returned, so entries that
                // start later than today are ignored. For example, with entries starting five days
                // ago and tomorrow, the one from five days ago is chosen. Among entries with equal
                // dates, the earlier one in the list wins, because OrderByDescending keeps the
                // list order for ties.
                foreach (var item in clsStatic.lstLotDesc.Where(c => c.Symbol == sSymbol && c.StartDate <= MySystemTime.DateTime.Date).OrderByDescending(c => c.StartDate))
                {
                    return item;
                }
                return null;
            }
            
        }
    }
}
