/*
 * Works out the brokerage shown for one symbol from the client's settings and the dated entries in
 * clsStatic.lstBrokerage. A client type of 'L' or 'P' picks the method, and 'D' falls back to
 * EffectiveBrokerage; any other mix leaves both amounts 0 and the label empty. Each lookup uses
 * only the newest entry starting on or before today.
 */
using System;
using System.Linq;
using WELTEVIA.APP.Classes;
using WELTEVIA.APP.DataHolder;

namespace WELTEVIA.APP.DataOperation
{
	class clsBrokerageCalc
	{
		public static void GetBrokerageDisplay(clsSpotSymbolHolder objSymbol, out double buyBrokarage, out double sellBrokarage, out string strBorkType)
		{
			char cCompany = objSymbol.EffectiveBrokerage;
			double bork = 0, brok=0;

			sellBrokarage = brok = buyBrokarage = bork = 0;
			strBorkType = "";
			// Buy ('B') and sell ('S') entries are looked up separately, and the label ends as
			// whatever the sell lookup set, 'Lot' or 'Default'.
			if ((cCompany == 'L' && objSymbol.BrokerageTypeOfClient == 'D') || objSymbol.BrokerageTypeOfClient == 'L')
			{
				var results = from c in clsStatic.lstBrokerage
							  where c.Symbol == objSymbol.Symbol && c.TradeType == 'B' && c.BrokerageType == 'L'
							  && c.StartDate.Date <= MySystemTime.DateTime.Date
							  orderby c.StartDate descending
							  select c;

				if (results.Count() > 0)
				{
					foreach (clsBrokerageHolder rs in results)
					{
						bork = objSymbol.BrokerageValueOfClient;
						// Example: a client value of 2 and a newest buy Amount of 5 give a buy
						// brokerage of 7. The break keeps only that first, newest entry.
						buyBrokarage = brok = Convert.ToDouble(bork.ToString()) + rs.Amount;
						strBorkType = "Lot";
						break;
					}
				}
				else
				{
					strBorkType = "Default";
				}

				results = from c in clsStatic.lstBrokerage
						  where c.Symbol == objSymbol.Symbol && c.TradeType == 'S' && c.BrokerageType == 'L'
						  && c.StartDate.Date <= MySystemTime.DateTime.Date
						  orderby c.StartDate descending
						  select c;
				if (results.Count() > 0)
				{
					foreach (clsBrokerageHolder rs in results)
					{
						bork = objSymbol.BrokerageValueOfClient;
						sellBrokarage = brok = Convert.ToDouble(bork.ToString()) + rs.Amount;
						strBorkType = "Lot";
						break;
					}
				}
				else
				{
					strBorkType = "Default";
				}
			}
			else if ((cCompany == 'P' && objSymbol.BrokerageTypeOfClient == 'D') || objSymbol.BrokerageTypeOfClient == 'P')
			{
				// Percent mode ignores TradeType. One value, e.g. Amount 0.1 plus client 0.05 =
				// 0.15, is copied to both buy and sell below.
				var results = from c in clsStatic.lstBrokerage
							  where c.Symbol == objSymbol.Symbol && c.BrokerageType == 'P'
							  && c.StartDate.Date <= MySystemTime.DateTime.Date
							  orderby c.StartDate descending
							  select c;
				if (results.Count() > 0)
				{
					foreach (clsBrokerageHolder rs in results)
					{
						brok = rs.Amount + objSymbol.BrokerageValueOfClient;
						strBorkType = "Percent";
						break;
					}
				}
			}
			if (strBorkType == "Percent")
			{
				buyBrokarage = sellBrokarage = bork = brok;
			}
		}
	}
}
