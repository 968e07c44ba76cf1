/*
 * Shows a price list and briefly highlights each row when a live rate arrives. GetView fills rows
 * from WebSiteItem data. UpdateView parses a rate string, stores the new price and day change,
 * colors the row and arrow by direction, and queues the row in a static queue. One static
 * UpdaterTask drains that queue on a pool thread. Each entry waits at least 400 ms after it was
 * queued, then is published to the UI thread, which resets the row's background and text color.
 * isRunning and tskUpdater are static, so every adapter instance shares one queue and one drain
 * task. CancelTask stops the task and empties the queue.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Java.Lang;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Boolean = System.Boolean;

namespace WELTEVIA.APP.ViewHolder.WebSiteHolders
{
    /// <summary>
    /// Also acts as its own Parcelable creator. Only mData passes through a parcel.
    /// </summary>
    public class WebSiteAdapter : BaseAdapter<WebSiteItem>, IParcelable, IParcelableCreator
    {
        #region Declarations

        // Bounce Start
        private static Android.Graphics.Color tvDefaultTextColor = Android.Graphics.Color.White;
        // Bounce end


        private List<WebSiteItem> lstTrades;
        private LayoutInflater l_Inflater;
        private Context contex;
        /// <summary>
        /// The drain task of the shared queue, whichever adapter or finished task started it.
        /// </summary>
        private static WebSiteAdapter.UpdaterTask tskUpdater;
        public int iRowPos = -1;
        WebSiteActivity actWebSite;
        public Boolean isDrawing;
        public Boolean isFontSizeChanged;
        /// <summary>
        /// Static, so rows queued by any adapter instance are drained by the same task.
        /// </summary>
        static ConcurrentQueue<clsUpdater> cqUpdater = new ConcurrentQueue<clsUpdater>();
        /// <summary>
        /// Index 0 is shown when the price is unchanged or rising, and index 1 when it falls.
        /// </summary>
        int[] imgid = { Resource.Drawable.arrow_black,Resource.Drawable.arrow_red };
        /// <summary>
        /// Set whenever a drain task is started, and cleared by OnPostExecute or CancelTask.
        /// </summary>
        public static bool isRunning = false;

        #endregion

        #region clsUpdater

        /// <summary>
        /// One pending highlight reset. It records the time it was created so the reset can be
        /// delayed.
        /// </summary>
        class clsUpdater
        {
            public DateTime startTime;
            public TextView tv;
            public int rowIndex;
            public RelativeLayout rl;

            public clsUpdater(RelativeLayout rlp, TextView tvp, int row)
            {
                startTime = DateTime.Now;
                tv = tvp;
                rl = rlp;
                rowIndex = row;
            }
        }
        #endregion

        #region UpdaterTask

        /// <summary>
        /// Drains cqUpdater on a pool thread and publishes one entry at a time for the UI thread to
        /// reset.
        /// </summary>
        class UpdaterTask : AsyncTask<Java.Lang.Object, clsUpdater, bool>
        {
            /// <summary>
            /// This is the handshake between the loop and OnProgressUpdate. It is volatile because
            /// the two sides run on different threads.
            /// </summary>
            volatile Boolean isProgressUpdated = false;

            /// <summary>
            /// The loop ends as soon as the queue is empty. A later SetUpdater then starts a fresh
            /// task because isRunning is cleared in OnPostExecute, which itself starts one for an
            /// entry queued in between.
            /// </summary>
            protected override bool RunInBackground(params Java.Lang.Object[] @params)
            {
                try
                {
                    clsUpdater objUpdater;
                    while (cqUpdater.TryDequeue(out objUpdater))
                    {
                        // Example: an entry queued 150 ms ago sleeps 250 ms, so each highlight
                        // lasts at least 400 ms. An entry that is already 400 ms old does not
                        // wait.
                        TimeSpan iTs = DateTime.Now - objUpdater.startTime;
                        double dMs = iTs.TotalMilliseconds;
                        if (dMs < 400)
                            Thread.Sleep(Convert.ToInt16(400 - dMs));
                        // Only one reset is in flight at a time. isProgressUpdated is cleared on
                        // the UI thread after the reset is applied; until then the dequeued entry
                        // waits.
                        while (isProgressUpdated && !IsCancelled)
                        {
                            Thread.Sleep(20);
                        }
                        isProgressUpdated = true;
                        PublishProgress(objUpdater);

                        // A longer queue means shorter pauses between resets. With 3 entries left
                        // it waits 25 ms, with 12 it waits 15 ms, and with 25 it waits 10 ms.
                        if (cqUpdater.Count < 5)
                            Thread.Sleep(25);
                        else if (cqUpdater.Count < 10)
                            Thread.Sleep(20);
                        else if (cqUpdater.Count < 20)
                            Thread.Sleep(15);
                        else
                            Thread.Sleep(10);
                    }
                }
                catch (System.Exception ex)
                {
                    // Any exception ends the loop early. The method still returns normally, so
                    // OnPostExecute runs.
                    Android.Util.Log.Error("WELTEVIA", "In Updater Task ***" + ex.Message);
                }
                return false;
            }
            protected override void OnProgressUpdate(params clsUpdater[] values)
            {
                // Only values[0] is used. The text color restored is whatever tvDefaultTextColor
                // the last GetView captured.
                values[0].rl.SetBackgroundColor(Android.Graphics.Color.Transparent);
                values[0].tv.SetTextColor(tvDefaultTextColor);
                base.OnProgressUpdate(values);
                // Clearing this last lets the background loop publish the next entry only after
                // this one has been applied.
                isProgressUpdated = false;
            }
            /// <summary>
            /// AsyncTask does not call OnPostExecute for a cancelled task, which is why CancelTask
            /// clears isRunning itself.
            /// </summary>
            protected override void OnPostExecute(bool result)
            {
                isRunning = false;
                // An entry queued after the loop found the queue empty saw isRunning still set and
                // started no task, so one is started for it here.
                if (!cqUpdater.IsEmpty)
                {
                    isRunning = true;
                    tskUpdater = new WebSiteAdapter.UpdaterTask();
                    tskUpdater.ExecuteOnExecutor(AsyncTask.ThreadPoolExecutor);
                }
                base.OnPostExecute(result);
            }
        }

        #endregion

        /// <summary>
        /// Keeps the caller's list by reference. UpdateView writes new prices and day changes back
        /// into it.
        /// </summary>
        public WebSiteAdapter(WebSiteActivity cont, List<WebSiteItem> results) : base()
        {
            this.lstTrades = results;
            contex = cont.BaseContext;
            actWebSite = cont;
            l_Inflater = LayoutInflater.From(contex);
        }

        public override View GetView(Int32 position, View convertView, ViewGroup parent)
        {
            WebSiteViewHolder objHolder = null;
            if (convertView == null)
            {
                convertView = this.l_Inflater.Inflate(Resource.Layout.lv_news, parent, false);
                objHolder = new WebSiteViewHolder(convertView);
                convertView.Tag = objHolder;
            }
            else
            {
                objHolder = (WebSiteViewHolder)convertView.Tag;
            }
            // Records the symbol text's default color so resets can restore it. The field is
            // static, so the latest value is shared by all rows.
            tvDefaultTextColor = new Android.Graphics.Color(objHolder.txtWebSiteSymbol.TextColors.DefaultColor);

            // SymbolID is an int and is shown as its decimal text.
            objHolder.txtWebSiteSymbolID.SetText(lstTrades[position].SymbolID.ToString(), TextView.BufferType.Normal);
            objHolder.txtWebSiteSymbol.SetText(lstTrades[position].Symbol, TextView.BufferType.Normal);
            objHolder.txtWebSiteLotDesc.SetText(lstTrades[position].LotDesc, TextView.BufferType.Normal);
            objHolder.txtWebSiteDayChg.SetText(lstTrades[position].DayChge, TextView.BufferType.Normal);
            objHolder.txtWebSitePrice.SetText(lstTrades[position].Price, TextView.BufferType.Normal);

            return convertView;
        }

        public override WebSiteItem this[Int32 position]
        {
            get
            {
                if (lstTrades == null || position >= lstTrades.Count)
                    return null;
                return lstTrades[position];
            }
        }
        public override Int32 Count
        {
            get { return lstTrades.Count; }
        }
        public override long GetItemId(Int32 position)
        {
            return Convert.ToInt64(position);
        }

        #region update

        /// <summary>
        /// objLiveRate is split on "^^^". Index 1 is the new price and index 4 the day change, so
        /// at least five parts are required or indexing throws.
        /// </summary>
        public View UpdateView(int symbolIndex, View v, string objLiveRate)
        {
            // With no view supplied, a row is inflated without a parent and gets a fresh holder.
            WebSiteViewHolder objHolder;
            if (v == null)
            {
                v = this.l_Inflater.Inflate(Resource.Layout.lv_news, null);
                objHolder = new WebSiteViewHolder(v);
                v.Tag = objHolder;
            }
            else
            {
                objHolder = (WebSiteViewHolder)v.Tag;
            }

            // Bounce Start

            string sSep = "^^^";
            string[] arrItems;
            // Example: "x^^^101.5^^^a^^^b^^^+2.0" sets DayChge to "[+2.0]" and the new price to
            // "101.5".
            arrItems = objLiveRate.Split(new string[] { sSep }, StringSplitOptions.None);
            lstTrades[symbolIndex].DayChge = "[" + arrItems[4] + "]";
            // Compares the stored old price with the new one. Both must parse as doubles or the
            // call throws. A drop picks the first color and arrow index 1, and anything else picks
            // the second color and index 0.
            if (Convert.ToDouble(lstTrades[symbolIndex].Price) > Convert.ToDouble(arrItems[1]))
            {
                objHolder.rlUpdater.SetBackgroundColor(new Android.Graphics.Color(-196096));
                objHolder.imgWebSiteDir.SetImageResource(imgid[1]);
            }
            else
            {
                objHolder.rlUpdater.SetBackgroundColor(new Android.Graphics.Color(-16747264));
                objHolder.imgWebSiteDir.SetImageResource(imgid[0]);
            }
            objHolder.txtWebSitePrice.SetTextColor(Android.Graphics.Color.White);
            // The price is overwritten only after the comparison, so the comparison still sees the
            // old value.
            lstTrades[symbolIndex].Price = arrItems[1];

            // Bounce end

            objHolder.txtWebSiteDayChg.SetText(lstTrades[symbolIndex].DayChge, TextView.BufferType.Normal);
            objHolder.txtWebSitePrice.SetText(lstTrades[symbolIndex].Price, TextView.BufferType.Normal);

            // Queues the reset of this highlight. The background stays colored until the drain
            // task handles the entry.
            SetUpdater(objHolder.rlUpdater, objHolder.txtWebSitePrice, symbolIndex);
            return v;
        }

        #endregion


        #region dispose

        protected override void Dispose(Boolean disposing)
        {
            base.Dispose(disposing);
        }

        #endregion

        #region for update background

        /// <summary>
        /// Enqueues before checking isRunning, so a loop that is already running can pick the entry
        /// up. Otherwise a new task is started for it.
        /// </summary>
        void SetUpdater(RelativeLayout rl, TextView tv, int rowIndex)
        {
            cqUpdater.Enqueue(new clsUpdater(rl, tv, rowIndex));
            if (!isRunning)
            {
                isRunning = true;
                tskUpdater = null;
                tskUpdater = new WebSiteAdapter.UpdaterTask();
                tskUpdater.ExecuteOnExecutor(AsyncTask.ThreadPoolExecutor);
            }

        }
        #endregion

        #region CancelTask

        /// <summary>
        /// Cancels the shared task and drops every pending entry, so rows still waiting in the
        /// queue never get their reset.
        /// </summary>
        public void CancelTask()
        {
            if (tskUpdater != null && isRunning)
            {
                tskUpdater.Cancel(true);
                isRunning = false;
                tskUpdater = null;
            }
            WebSiteAdapter.clsUpdater objUpdater;
            while (cqUpdater.TryDequeue(out objUpdater)) ;
        }

        #endregion

        #region IParcelable implementation
        /// <summary>
        /// The only state that passes through a parcel.
        /// </summary>
        private int mData;

        /// <summary>
        /// An adapter built from a parcel has no list, inflater or activity, so it cannot draw
        /// rows.
        /// </summary>
        public WebSiteAdapter (Parcel ini) : base () {
			this.mData = ini.ReadInt ();
		}
		/// <summary>
		/// Returns 0 because the parcel carries no file descriptors.
		/// </summary>
		public int DescribeContents ()
		{
			return 0;
		}
		public void WriteToParcel (Parcel dest, [Android.Runtime.GeneratedEnum] ParcelableWriteFlags flags)
		{
			dest.WriteInt (this.mData);
		}
		public Java.Lang.Object CreateFromParcel (Parcel source)
		{
			return new WebSiteAdapter (source);
		}
		/// <summary>
		/// Returns an array of the requested size with every element null.
		/// </summary>
		public Java.Lang.Object [] NewArray (int size)
		{
			return new WebSiteAdapter [size];
		}
        #endregion
    }





}
