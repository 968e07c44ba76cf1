/*
 * Binds live-rate rows to an Android list and applies later ticks in place. GetView draws a whole
 * row from lstLiveRate. UpdateView compares an incoming tick with the stored row, writes changed
 * fields back and redraws only those, flashing a changed bid or ask red or green. Each flash's
 * reset goes into a static queue shared by all adapters. A single UpdaterTask drains that queue on
 * a background thread and lets the UI thread reset each view once its entry is 400 ms old. The bid
 * and ask buttons open an order dialog, guarded by clsStatic.IsOrderFormOpened.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using WELTEVIA.APP.Classes;
using WELTEVIA.APP.DataHolder;
using TalnoVex.DataHolder;
using Java.Lang;
using Java.Util;

namespace WELTEVIA.APP.ViewHolder.MarketWatchHolders
{
	class MarketWatchAdapter : BaseAdapter<clsLiveRateHolder>, Java.IO.ISerializable, IParcelable, IParcelableCreator
	{
		/// <summary>
		/// SetUpdater fills this queue and UpdaterTask.RunInBackground empties it. Because it is
		/// static, it also holds entries for other adapter instances.
		/// </summary>
		private static ConcurrentQueue<clsUpdater> cqUpdater = new ConcurrentQueue<clsUpdater>();
		/// <summary>
		/// Set when a drain task starts and cleared by OnPostExecute or CancelTask; while it is
		/// set, SetUpdater only enqueues.
		/// </summary>
		public static bool isRunning = false;
		private const string DAY_CHG_TEXT = "Day Chg :  ";
		private const string HIGH_TEXT = "High : ";
		private const string LOW_TEXT = "Low : ";
		List<clsLiveRateHolder> lstLiveRate;
		private const long serialVersionUID = 4L;
		/// <summary>
		/// Field codes for SetTextToUpdaterFields. Only iBid is tested there, so any other code
		/// stores the ask.
		/// </summary>
		public int iBid = 2;
		public int iAsk = 3;
		int mData;
		LayoutInflater l_Inflater;
		Context contex;
		/// <summary>
		/// The drain task of the shared queue, whichever adapter or finished task started it.
		/// </summary>
		static UpdaterTask tskUpdater;

		public MarketWatchAdapter(Context cont, List<clsLiveRateHolder> results)
		{
			lstLiveRate = results;
			contex = cont;
			l_Inflater = LayoutInflater.From(contex);
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			MarketWatchViewHolder viewHolder = null;
			if (convertView == null)
			{
				// inflate the item layout
				convertView = l_Inflater.Inflate(Resource.Layout.MarketWatchRow, parent, false);
					
				// initialize the view holder
				viewHolder = new MarketWatchViewHolder(convertView);

				// Handlers are attached only when a row is first inflated, so a recycled row never
				// gets a second handler.
				viewHolder.btnAsk.Click += BtnAsk_Click;

				viewHolder.btnBid.Click += BtnBid_Click;

				convertView.Tag = viewHolder;
			}
			else
			{
				viewHolder = (MarketWatchViewHolder)convertView.Tag;
			}

			// The buttons' position is set on every call, so a recycled row orders its own symbol.
			viewHolder.btnAsk.Tag = position;
			viewHolder.btnBid.Tag = position;

			// set the item text
			viewHolder.txtSymbol.SetText(lstLiveRate[position].Symbol, TextView.BufferType.Normal);
			viewHolder.txtValueDate.SetText(lstLiveRate[position].ExpireDate, TextView.BufferType.Normal);
			viewHolder.txtTime.SetText(lstLiveRate[position].Time, TextView.BufferType.Normal);

			clsSpotSymbolHolder itemContract;
			// A symbol missing from cDictSpotSymbolNew leaves itemContract null, which selects the
			// read-only text views below.
			clsStatic.cDictSpotSymbolNew.TryGetValue(lstLiveRate[position].SymbolID, out itemContract);

			// Price buttons show only when trading is switched on and the contract is not
			// read-only; otherwise plain text views show. Both get the prices.
			if (clsStatic.isTradingSwitchON && itemContract != null && !itemContract.ReadOnly)
			{
				viewHolder.txtBid.Visibility = ViewStates.Gone;
				viewHolder.txtAsk.Visibility = ViewStates.Gone;
				viewHolder.btnBid.Visibility = ViewStates.Visible;
				viewHolder.btnAsk.Visibility = ViewStates.Visible;
			}
			else
			{
				viewHolder.txtBid.Visibility = ViewStates.Visible;
				viewHolder.txtAsk.Visibility = ViewStates.Visible;
				viewHolder.btnBid.Visibility = ViewStates.Gone;
				viewHolder.btnAsk.Visibility = ViewStates.Gone;
			}
			viewHolder.txtBid.SetText(lstLiveRate[position].BidPrice, TextView.BufferType.Normal);
			viewHolder.btnBid.SetText(lstLiveRate[position].BidPrice, TextView.BufferType.Normal);
			viewHolder.txtAsk.SetText(lstLiveRate[position].AskPrice, TextView.BufferType.Normal);
			viewHolder.btnAsk.SetText(lstLiveRate[position].AskPrice, TextView.BufferType.Normal);

			viewHolder.txtHigh.SetText(HIGH_TEXT + lstLiveRate[position].High, TextView.BufferType.Normal);
			viewHolder.txtLow.SetText(LOW_TEXT + lstLiveRate[position].Low, TextView.BufferType.Normal);

			double dDayChg = Convert.ToDouble(lstLiveRate[position].DayChg);
			string sDayChg = "0";
			// Positive values get an explicit plus sign: 1.5 shows "Day Chg :  +1.5", while -1.5
			// and 0 show as "-1.5" and "0".
			if (dDayChg > 0)
			{
				sDayChg = "Day Chg :  +" + dDayChg.ToString();
			}
			else
			{
				sDayChg = DAY_CHG_TEXT + dDayChg.ToString();
			}
			viewHolder.txtDayChg.SetText(sDayChg, TextView.BufferType.Normal);
			this.SetRowTextColor(viewHolder, dDayChg);
			return convertView;
		}

		/// <summary>
		/// The flag is set before the dialog is built, so taps on any bid or ask button open
		/// nothing while it stays set. The row comes from the position GetView stored in the
		/// button's Tag.
		/// </summary>
		void BtnBid_Click(object sender, EventArgs e)
		{
			if (!clsStatic.IsOrderFormOpened)
			{
				clsStatic.IsOrderFormOpened = true;
				Android.Support.V7.Widget.AppCompatButton btn = (Android.Support.V7.Widget.AppCompatButton)sender;
				clsLiveRateHolder row = lstLiveRate[Convert.ToInt16(btn.Tag)];

				new OrderEntryDialog(contex, row.Symbol, false, false, null);
			}
		}

		/// <summary>
		/// Same as the bid handler, except that true is passed as the third dialog argument.
		/// </summary>
		void BtnAsk_Click(object sender, EventArgs e)
		{
			if (!clsStatic.IsOrderFormOpened)
			{
				clsStatic.IsOrderFormOpened = true;
				Android.Support.V7.Widget.AppCompatButton btn = (Android.Support.V7.Widget.AppCompatButton)sender;
				clsLiveRateHolder row = lstLiveRate[Convert.ToInt16(btn.Tag)];

				new OrderEntryDialog(contex, row.Symbol, true, false, null);
			}
		}

		/// <summary>
		/// Writes the tick into lstLiveRate[index] field by field, so index must be that symbol's
		/// row. A null view gets a fresh row inflated without a parent.
		/// </summary>
		public View UpdateView(int index, View v, ref clsLiveRateHolder objLiveRate)
		{
			MarketWatchViewHolder viewHolder;
			if (v == null)
			{
				v = l_Inflater.Inflate(Resource.Layout.MarketWatchRow, null);
				viewHolder = new MarketWatchViewHolder(v);
				v.Tag = viewHolder;
			}
			else
			{
				viewHolder = (MarketWatchViewHolder)v.Tag;
			}
			int _currentRowIndex = index;

			double iNewVal = Convert.ToDouble(objLiveRate.DayChg);
			double iPrevVal = Convert.ToDouble(this.lstLiveRate[index].DayChg);
			bool isUpdater;

			// Colours change only when the sign changes: -0.5 to 0.3 recolours the row, while 0.3
			// to 0.8 only updates the text.
			if (iPrevVal!= iNewVal)
			{
				if ((iPrevVal < 0 && iNewVal >= 0) || (iPrevVal > 0 && iNewVal <= 0) || (iPrevVal == 0 && iNewVal != 0))
				{
					SetRowTextColor(viewHolder, iNewVal);
				}

				this.lstLiveRate[index].DayChg = objLiveRate.DayChg;

				string sDayChg = "0";
				if (iNewVal > 0)
				{
					sDayChg = "Day Chg :  +" + iNewVal.ToString();
				}
				else
				{
					sDayChg = DAY_CHG_TEXT + iNewVal.ToString();
				}
				viewHolder.txtDayChg.SetText(sDayChg, TextView.BufferType.Normal);
				
			}
			// From here iPrevVal holds the new day change, and that value is passed into the flash
			// entries.
			iPrevVal = iNewVal;

			// Decided once, from the stored ask, before either price is overwritten. While the
			// stored ask is 0, as on a first tick, new bid and ask prices are stored and shown but
			// no flash is queued.
			isUpdater = ((Convert.ToDouble(this.lstLiveRate[index].AskPrice) != 0));
			// Prices compare as strings, so "1.20" against "1.2" counts as a change;
			// SetTextToUpdaterFields stores the new value.
			if (this.lstLiveRate[index].AskPrice != objLiveRate.AskPrice)
			{
				viewHolder.txtAsk.SetText(objLiveRate.AskPrice, TextView.BufferType.Normal);
				viewHolder.btnAsk.SetText(objLiveRate.AskPrice, TextView.BufferType.Normal);
				SetTextToUpdaterFields(viewHolder.btnAsk, viewHolder.txtAsk, this.iAsk,
										index, objLiveRate.AskPrice, this.lstLiveRate[index].AskPrice,
										isUpdater, iPrevVal, _currentRowIndex);
			}

			if (this.lstLiveRate[index].BidPrice != objLiveRate.BidPrice)
			{
				viewHolder.txtBid.SetText(objLiveRate.BidPrice, TextView.BufferType.Normal);
				viewHolder.btnBid.SetText(objLiveRate.BidPrice, TextView.BufferType.Normal);
				SetTextToUpdaterFields(viewHolder.btnBid, viewHolder.txtBid, this.iBid,
										index, objLiveRate.BidPrice, this.lstLiveRate[index].BidPrice,
										isUpdater, iPrevVal, _currentRowIndex);
			}

			// LastPrice, Open and PdClose are only stored; High, Low and Time are also redrawn.
			if (this.lstLiveRate[index].LastPrice != objLiveRate.LastPrice)
			{
				this.lstLiveRate[index].LastPrice = objLiveRate.LastPrice;
			}

			if (this.lstLiveRate[index].Open != objLiveRate.Open)
			{
				this.lstLiveRate[index].Open = objLiveRate.Open;
			}

			if (this.lstLiveRate[index].High != objLiveRate.High)
			{
				this.lstLiveRate[index].High = objLiveRate.High;
				viewHolder.txtHigh.SetText(HIGH_TEXT + objLiveRate.High, TextView.BufferType.Normal);
			}

			if (this.lstLiveRate[index].Low != objLiveRate.Low)
			{
				this.lstLiveRate[index].Low = objLiveRate.Low;
				viewHolder.txtLow.SetText(LOW_TEXT + objLiveRate.Low, TextView.BufferType.Normal);
			}

			if (this.lstLiveRate[index].PdClose != objLiveRate.PdClose)
			{
				this.lstLiveRate[index].PdClose = objLiveRate.PdClose;
			}

			//******************Update grid detail
			this.lstLiveRate[index].Time = objLiveRate.Time;
			viewHolder.txtTime.Text = objLiveRate.Time;
			return v;
		}

		/// <summary>
		/// Colours the symbol, time, value date and day change text: LimeGreen above 0, OrangeRed
		/// below 0, LightGray at 0. Price text colours are untouched.
		/// </summary>
		private void SetRowTextColor(MarketWatchViewHolder viewHolder, double iNewVal)
		{
			if (iNewVal > 0)
			{
				viewHolder.txtSymbol.SetTextColor(Color.LimeGreen);
				viewHolder.txtTime.SetTextColor(Color.LimeGreen);
				viewHolder.txtValueDate.SetTextColor(Color.LimeGreen);
				viewHolder.txtDayChg.SetTextColor(Color.LimeGreen);
			}
			else if (iNewVal < 0)
			{
				viewHolder.txtSymbol.SetTextColor(Color.OrangeRed);
				viewHolder.txtTime.SetTextColor(Color.OrangeRed);
				viewHolder.txtValueDate.SetTextColor(Color.OrangeRed);
				viewHolder.txtDayChg.SetTextColor(Color.OrangeRed);
			}
			else
			{
				viewHolder.txtSymbol.SetTextColor(Android.Graphics.Color.LightGray);
				viewHolder.txtTime.SetTextColor(Android.Graphics.Color.LightGray);
				viewHolder.txtValueDate.SetTextColor(Android.Graphics.Color.LightGray);
				viewHolder.txtDayChg.SetTextColor(Android.Graphics.Color.LightGray);
			}
		}

		/// <summary>
		/// OR adds the strike-through flag, and RemoveStrikeThroughText clears it with AND NOT,
		/// keeping the other paint flags. Only the symbol and the buttons are affected.
		/// </summary>
		public void SetStrikeThroughText(MarketWatchViewHolder viewHolder)
		{
			viewHolder.txtSymbol.PaintFlags = viewHolder.txtSymbol.PaintFlags | Android.Graphics.PaintFlags.StrikeThruText;
			viewHolder.btnBid.PaintFlags = viewHolder.btnBid.PaintFlags | Android.Graphics.PaintFlags.StrikeThruText;
			viewHolder.btnAsk.PaintFlags = viewHolder.btnAsk.PaintFlags | Android.Graphics.PaintFlags.StrikeThruText;
		}

		public void RemoveStrikeThroughText(MarketWatchViewHolder viewHolder)
		{
			viewHolder.txtSymbol.PaintFlags = viewHolder.txtSymbol.PaintFlags & ~Android.Graphics.PaintFlags.StrikeThruText;
			viewHolder.btnBid.PaintFlags = viewHolder.btnBid.PaintFlags & ~Android.Graphics.PaintFlags.StrikeThruText;
			viewHolder.btnAsk.PaintFlags = viewHolder.btnAsk.PaintFlags & ~Android.Graphics.PaintFlags.StrikeThruText;
		}

		public void SwitchONOFF(bool isSwitch)
		{
		}

		private void SetTextToUpdaterFields(Android.Support.V7.Widget.AppCompatButton btn, TextView tv, int fieldType,
													int rowIndex, string sNewVal, string sPrevVal,
													bool isUpdater, double dayChg, int rowBackColor)
		{
			double iNewVal = Convert.ToDouble(sNewVal);
			double iPrevVal = Convert.ToDouble(sPrevVal);

			try
			{
				if (fieldType == this.iBid)
				{
					lstLiveRate[rowIndex].BidPrice = sNewVal;
				}
				else
				{
					lstLiveRate[rowIndex].AskPrice = sNewVal;
				}
				if (!isUpdater)
				{
					return;
				}

				// The reset is queued first and runs at least 400 ms later, so the colour shows
				// that long. Example: 1.2345 to 1.2340 is red and 1.2340 to 1.2350 is green.
				// Numerically equal strings set no colour but still queue a reset.
				SetUpdater(btn, tv, rowIndex, dayChg, rowBackColor);

				if (iPrevVal > iNewVal)
				{
					if (btn.Visibility == ViewStates.Visible)
					{
						btn.SetBackgroundResource(Resource.Drawable.Red);
					}

					if (tv.Visibility == ViewStates.Visible)
					{
						tv.SetBackgroundResource(Resource.Drawable.Red);
					}
				}
				else if (iPrevVal < iNewVal)
				{
					if (btn.Visibility == ViewStates.Visible)
					{
						btn.SetBackgroundResource(Resource.Drawable.Green);
					}

					if (tv.Visibility == ViewStates.Visible)
					{
						tv.SetBackgroundResource(Resource.Drawable.Green);
					}
				}
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Enqueues first, so a running task picks the entry up. Otherwise it starts a task on the
		/// thread pool executor, which does not wait behind other AsyncTasks.
		/// </summary>
		private void SetUpdater(Android.Support.V7.Widget.AppCompatButton btn, TextView tv, int rowIndex, double dayChg, int rowBackColor)
		{
			cqUpdater.Enqueue(new clsUpdater(btn, tv, rowIndex, dayChg, rowBackColor));
			if (!isRunning)
			{
				isRunning = true;
				tskUpdater = null;
				tskUpdater = new UpdaterTask();
				tskUpdater.ExecuteOnExecutor(AsyncTask.ThreadPoolExecutor);
			}
		}

		/// <summary>
		/// Cancel(true) interrupts the background sleep. Entries drained here get no reset, so
		/// their views keep the background that SetTextToUpdaterFields gave them.
		/// </summary>
		public void CancelTask()
		{
			if (tskUpdater != null && isRunning)
			{
				tskUpdater.Cancel(true);
				isRunning = false;
				tskUpdater = null;
			}
			clsUpdater row;
			while (cqUpdater.TryDequeue(out row))
			{
			}
		}

		public override clsLiveRateHolder this[int position]
		{
			get
			{
				if (lstLiveRate == null || position >= lstLiveRate.Count)
				{
					return null;
				}
				return lstLiveRate[position];
			}
		}

		public override int Count
		{
			get { return lstLiveRate.Count; }
		}

		public override long GetItemId(int position)
		{
			return Convert.ToInt64(position);
		}

		public MarketWatchAdapter(Parcel ini)
		{
			mData = ini.ReadInt(); 
		}

		public int DescribeContents()
		{
			return 0;
		}

		public void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
		{
			dest.WriteInt(mData);
		}

		public Java.Lang.Object CreateFromParcel(Parcel source)
		{
			return new MarketWatchAdapter(source);
		}

		public Java.Lang.Object[] NewArray(int size) 
		{
			return new MarketWatchAdapter[size];
		}

		/// <summary>
		/// One pending reset. startTime is taken at enqueue and sets when the reset may run.
		/// </summary>
		private class clsUpdater
		{
			public DateTime startTime;
			public Android.Support.V7.Widget.AppCompatButton btn;
			public TextView tv;
			public int rowIndex;
			public double dayChg;
			public int rowBackColor;

			public clsUpdater(Android.Support.V7.Widget.AppCompatButton btnp, TextView tvp, int row, double dayc, int rowBack)
			{
				this.startTime = DateTime.Now;
				this.btn = btnp;
				this.tv = tvp;
				this.rowIndex = row;
				dayChg = dayc;
				rowBackColor = rowBack;
			}
		}

		class UpdaterTask : AsyncTask<Java.Lang.Object, clsUpdater, bool>, Java.IO.ISerializable
		{
			/// <summary>
			/// Set on the background thread before PublishProgress and cleared on the UI thread;
			/// volatile so each thread sees the other's write.
			/// </summary>
			volatile bool isProgressUpdated ;

			protected override bool RunInBackground(params Java.Lang.Object[] @params)
			{
				try
				{
					clsUpdater row;
					while (cqUpdater.TryDequeue(out row))
					{
						TimeSpan ts = DateTime.Now - row.startTime;
						var ms = ts.TotalMilliseconds;
						// Example: an entry queued 150 ms ago waits another 250 ms, while one
						// older than 400 ms goes at once.
						if (ms < 400)
						{
							Thread.Sleep(Convert.ToInt16(400 - ms));
						}

						// At most one reset is in flight on the UI thread; while one is pending,
						// the dequeued entry waits for it.
						while (isProgressUpdated && !IsCancelled)
						{
							Thread.Sleep(20);
						}
						isProgressUpdated = true;
						this.PublishProgress(row);

						// A longer backlog shortens the pause: 3 pending waits 25 ms, 12 waits 15
						// ms and 25 waits 10 ms.
						if (cqUpdater.Count < 5)
						{
							Thread.Sleep(25);
						}
						else if (cqUpdater.Count < 10)
						{
							Thread.Sleep(20);
						}
						else if (cqUpdater.Count < 20)
						{
							Thread.Sleep(15);
						}
						else
						{
							Thread.Sleep(10);
						}
					}
				}
				catch (System.Exception ex)
				{
					// Any failure, including the interrupt from Cancel(true), ends the loop and
					// leaves the rest of the queue in place.
					Log.Error("WELTEVIA", "In Updater Task ***" + ex.Message);
				}
				return false;
			}

			protected override void OnProgressUpdate(params clsUpdater[] values)
			{
				// On the UI thread, a visible button gets the Yellow drawable and a visible text
				// view a transparent background. Clearing isProgressUpdated last releases the loop
				// for the next entry.
				if (values[0].btn.Visibility == ViewStates.Visible)
				{
					values[0].btn.SetBackgroundResource(Resource.Drawable.Yellow);
				}

				if (values[0].tv.Visibility == ViewStates.Visible)
				{
					values[0].tv.SetBackgroundColor(Android.Graphics.Color.Transparent);
				}

				base.OnProgressUpdate(values);
				isProgressUpdated = false;
			}

			protected override void OnPostExecute(bool result)
			{
				isRunning = false;
				// An entry queued after the loop found the queue empty saw isRunning still set and
				// started no task, so one is started for it here.
				if (!cqUpdater.IsEmpty)
				{
					isRunning = true;
					tskUpdater = new UpdaterTask();
					tskUpdater.ExecuteOnExecutor(AsyncTask.ThreadPoolExecutor);
				}
				base.OnPostExecute(result);
			}
		}
	}
}
