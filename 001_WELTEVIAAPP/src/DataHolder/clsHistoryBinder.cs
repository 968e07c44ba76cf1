/*
 * Internal holder of one trade time with its bid and ask prices, all strings; each setter assigns
 * only when the value differs.
 */
namespace WELTEVIA.APP.DataHolder
{
	class clsHistoryBinder
	{
		string _tt;
		string _bp;
		string _ap;

		public string TradeTime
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

		public string BidPrice
		{
			get
			{
				return _bp;
			}
			set
			{
				if (_bp != value)
				{
					_bp = value;
				}
			}
		}

		public string AskPrice
		{
			get
			{
				return _ap;
			}
			set
			{
				if (_ap != value)
				{
					_ap = value;
				}
			}
		}
	}
}
