using System;
using System.Linq;
using TalnoVex;
using TalnoVex.DataHolder;
using TalnoVex.Network;
using WELTEVIA.APP.Classes;
using WELTEVIA.APP.DataHolder;
using WELTEVIA.APP.DataOperation;
using Xunit;
using clsLotDescription = WELTEVIA.APP.DataHolder.clsLotDescription;

namespace WELTEVIA.Tests.Rules
{
    /// <summary>
    /// The rules the order and book screens rest on, through the app's and the library's own classes.
    /// </summary>
    public class BooksRulesTests
    {
        public BooksRulesTests()
        {
            MySystemTime.DateTime = DateTime.Now;
            clsStatic.cDictMeasurementUnit.Clear();
            clsStatic.cDictMeasurementUnit["GM"] = new clsMeasurementUnit { Unit = "GM", Value = 1 };
            clsStatic.cDictMeasurementUnit["KG"] = new clsMeasurementUnit { Unit = "KG", Value = 1000 };
            clsStatic.cDictSpotSymbol.Clear();
            clsStatic.cDictSpotSymbol["GOLD"] = new clsSpotSymbolHolder { SymbolID = 1, Symbol = "GOLD" };
            clsStatic.lstLotDesc.Clear();
            clsStatic.lstBrokerage.Clear();
        }

        private static void Lot(short size, string unit, short quo, string quoUnit, DateTime start)
        {
            clsStatic.lstLotDesc.Add(new clsLotDescription { Symbol = "GOLD", StartDate = start, LotSize = size, LotSizeUnit = unit, PriceQuo = quo, PriceQuoUnit = quoUnit });
        }

        private static void Brokerage(char type, char side, double amount, DateTime start)
        {
            clsStatic.lstBrokerage.Add(new clsBrokerageHolder { Symbol = "GOLD", BrokerageType = type, TradeType = side, Amount = amount, StartDate = start });
        }

        private static clsNetPositionHolder Revalue(int netQty, double netValue, double brokerage = 0)
        {
            var net = new clsNetPositionHolder { Symbol = "GOLD", NetQty = netQty, NetValue = netValue, Brokerage = brokerage };
            clsStatic.cDictNetPositionAll.Clear();
            clsStatic.cDictNetPositionAll["GOLD"] = net;
            clsNetPositionManager.LiveRateNetPosition("GOLD", clsStatic.cDictNetPositionAll, true);
            return net;
        }

        [Fact]
        public void NetPositionsAreMarkedAtTheClosingSideWithTheLotFactorAndFeedSurveillance()
        {
            // 1 KG quoted per 10 GM: one lot moves 100 a price unit; a lot size not yet started is not used.
            Lot(1, "KG", 10, "GM", DateTime.Today.AddYears(-1));
            Lot(5, "KG", 10, "GM", DateTime.Today.AddDays(1));
            clsStatic.cDictSymbolWithLiveRate[1] = new clsLiveRateHolder { SymbolID = 1, Symbol = "GOLD", BidPrice = "63000", AskPrice = "63010" };
            clsStatic.lstSurveillance.Clear();
            clsStatic.lstSurveillance.Add(new clsSurveillanceHolder { CurrentBalance = 500000 });
            clsStatic.objLogonResponseClient = new StructureDataType.LogonResponseClient { fMTMLimit = 80, sName = "Test Trader" };

            // A short position is closed at the ask.
            clsNetPositionHolder shortNet = Revalue(-2, 12360000);
            Assert.Equal(63010, shortNet.MarketPrice);
            Assert.Equal(-12602000, shortNet.MTMVPos);
            Assert.Equal(-242000, shortNet.MTMPAndL);

            // A long one at the bid; surveillance: margin limit = balance + MTM - brokerage, MTM limit its 80 %.
            clsNetPositionHolder longNet = Revalue(2, -12360000, 400);
            Assert.Equal(63000, longNet.MarketPrice);
            Assert.Equal(12600000, longNet.MTMVPos);
            Assert.Equal(240000, longNet.MTMPAndL);
            clsSurveillanceHolder su = clsStatic.lstSurveillance[0];
            Assert.Equal(240000, su.MTMPAndL);
            Assert.Equal(739600, su.MarginLimit);
            Assert.Equal(591680, su.MTMLimit);
            Assert.Equal("Test Trader", su.Name);

            // A flat position keeps only what it realised.
            clsNetPositionHolder flat = Revalue(0, 1500.5);
            Assert.Equal(0, flat.MarketPrice);
            Assert.Equal(1500.5, flat.MTMPAndL);

            Assert.Equal(10000, clsNetPositionManager.CalculateLotValue(2, 500, new clsLotDescription { LotSize = 100, LotSizeUnit = "KG", PriceQuo = 10, PriceQuoUnit = "KG" }));

            // With no live rate yet an open position is not marked at 0, which would show a total loss.
            clsStatic.cDictSymbolWithLiveRate.TryRemove(1, out _);
            clsNetPositionHolder unpriced = Revalue(2, -12360000);
            Assert.Equal(0, unpriced.MarketPrice);
            Assert.Equal(0, unpriced.MTMPAndL);
        }

        [Fact]
        public void BrokerageTakesTheLatestStartedRatePlusTheClientsOwn()
        {
            Brokerage('L', 'B', 100, DateTime.Today.AddYears(-1));
            Brokerage('L', 'S', 100, DateTime.Today.AddYears(-1));
            Brokerage('L', 'B', 150, DateTime.Today);
            Brokerage('L', 'S', 170, DateTime.Today);
            Brokerage('L', 'B', 999, DateTime.Today.AddDays(1));
            Brokerage('P', 'B', 0.02, DateTime.Today.AddYears(-1));

            // The client's 'D' follows the symbol's own type.
            var symbol = new clsSpotSymbolHolder { Symbol = "GOLD", EffectiveBrokerage = 'L', BrokerageTypeOfClient = 'D' };
            clsBrokerageCalc.GetBrokerageDisplay(symbol, out double buy, out double sell, out string type);
            Assert.Equal(new object[] { 150.0, 170.0, "Lot" }, new object[] { buy, sell, type });

            // A client's own per-lot terms add its value, whatever the symbol's type.
            symbol = new clsSpotSymbolHolder { Symbol = "GOLD", EffectiveBrokerage = 'P', BrokerageTypeOfClient = 'L', BrokerageValueOfClient = 20 };
            clsBrokerageCalc.GetBrokerageDisplay(symbol, out buy, out sell, out type);
            Assert.Equal(new object[] { 170.0, 190.0, "Lot" }, new object[] { buy, sell, type });

            // A percentage applies to both sides.
            symbol = new clsSpotSymbolHolder { Symbol = "GOLD", EffectiveBrokerage = 'P', BrokerageTypeOfClient = 'D' };
            clsBrokerageCalc.GetBrokerageDisplay(symbol, out buy, out sell, out type);
            Assert.Equal(new object[] { 0.02, 0.02, "Percent" }, new object[] { buy, sell, type });
        }

        [Fact]
        public void PriceBandsSpreadTheRangeAroundTheRate()
        {
            Assert.Equal(65100, clsLIBFunction.GetMaxDPR(true, 62000, 5), 6);
            Assert.Equal(58900, clsLIBFunction.GetMinDPR(true, 62000, 5), 6);
            Assert.Equal(65100, clsLIBFunction.GetMaxDPR(false, 62000, 5), 6);
            Assert.Equal(58900, clsLIBFunction.GetMinDPR(false, 62000, 5), 6);
            // A negative rate keeps the band around it the right way up.
            Assert.Equal(-95, clsLIBFunction.GetMaxDPR(true, -100, 5), 6);
            Assert.Equal(-105, clsLIBFunction.GetMinDPR(true, -100, 5), 6);
            // The immediate price range caps a regular buy above the ask and a regular sell below the bid.
            Assert.Equal(62620, clsLIBFunction.GetPriceIPR(true, 62000, 1), 6);
            Assert.Equal(61380, clsLIBFunction.GetPriceIPR(false, 62000, 1), 6);
        }

        [Fact]
        public void ServerCodesMapToTheTextsTheBooksShowAndFilterOn()
        {
            Assert.Equal(new[] { "Pending", "Executed", "Submitted", "Rejected", "Cancelled" },
                new[] { 'P', 'E', 'S', 'R', 'C' }.Select(c => c.GetOrderAndTradeStatusFull()));
            Assert.Equal("Regular", 'R'.GetOrderTypeFull());
            Assert.Equal("Stop Loss", 'S'.GetOrderTypeFull());
            Assert.Equal("Buy", 'B'.GetBuyOrSellFull());
            Assert.Equal("Sell", 'S'.GetBuyOrSellFull());
        }
    }
}
