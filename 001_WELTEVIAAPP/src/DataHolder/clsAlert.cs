/*
 * Plain data holders for price alerts, with no logic. They keep an alert's rate data, its Column,
 * Condition and Value, its times as strings, its notification flags and a list of Time and Price
 * trigger records. The trigger and creation times start empty, and lstTriggerHistory starts null.
 */
using System.Collections.Generic;
using TalnoVex.DataHolder;
using WELTEVIA.APP.Classes;
using WELTEVIA.APP;
using Android.Graphics;

namespace WELTEVIA.APP.DataHolder
{
	public class clsAlertSymbolListHolder
	{
		public clsLiveRateHolder objLiveRateHolder;
		public string Name;
		public string Column;
		public string Condition;
		public double Value;
		public string FirstTriggerTime = string.Empty;
		public string LastTriggerTime = string.Empty;
		public string CreationTime = string.Empty;
		public List<clsAlertTriggerHistory> lstTriggerHistory;
		public string Message;
		public bool IsStatusBar;
		public bool IsBeep;
		public bool IsPopup;
	}

	public class clsAlertTriggerHistory
	{
		public string Time;
		public string Price;
	}
}
