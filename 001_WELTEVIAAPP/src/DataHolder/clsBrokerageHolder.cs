/*
 * One dated brokerage entry that clsBrokerageCalc filters by Symbol, TradeType, BrokerageType and
 * StartDate, adding Amount to the client's own value. Each setter assigns only when the value
 * differs and does nothing else.
 */
using System;

namespace WELTEVIA.APP.DataHolder
{
	public class clsBrokerageHolder
	{
		string _sym;
		char _bt;
		/// <summary>
		/// Starts as 'P', while the lot lookups in clsBrokerageCalc ask for 'B' or 'S'.
		/// </summary>
		char _tt = 'P';
		DateTime _date;
		double _amt;

		public string Symbol
		{
			get
			{
				return _sym;
			}
			set
			{
				if (_sym != value)
				{
					_sym = value;
				}
			}
		}

		public char BrokerageType
		{
			get
			{
				return _bt;
			}
			set
			{
				if (_bt != value)
				{
					_bt = value;
				}
			}
		}

		public char TradeType
		{
			get
			{
				return _tt;
			}
			set
			{
				if (_tt != value)
				{
					_tt = value;
				}
			}
		}

		public DateTime StartDate
		{
			get
			{
				return _date;
			}
			set
			{
				if (_date != value)
				{
					_date = value;
				}
			}
		}

		public double Amount
		{
			get
			{
				return _amt;
			}
			set
			{
				if (_amt != value)
				{
					_amt = value;
				}
			}
		}
	}
}
