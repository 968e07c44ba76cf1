/*
 * Shows the trade list in rows and offers a comparer that orders trades newest first.
 * TradeBookAdapter reuses inflated rows through a TradeBookViewHolder kept in Tag. Outside debug
 * builds, a PaintTask timer opens a 2 s window during which repeat requests for the same position
 * and view are skipped. A drawn row takes its background from the fragment's BuyTrade or SellTrade
 * color, based on the trade's BuyOrSell, and its grid lines from the fragment's settings. Each
 * property of the trade is then passed by name and string value to the fragment, which fills the
 * matching column.
 */
using WELTEVIA.APP.DataHolder;
using WELTEVIA.APP.Classes;
using System;
using Boolean = System.Boolean;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Graphics;
using Android.Widget;
using System.Collections.Generic;
using Android.OS;
using Java.Lang;
using System.Reflection;


namespace WELTEVIA.APP.ViewHolder.TradeBookHolders
{
    #region Sorting

    /// <summary>
    /// Sorts trades by UpdateTime, newest first.
    /// </summary>
    public class TradeBookSort : IComparer<clsTradeEntryHolder>
    {
        public int Compare(clsTradeEntryHolder x, clsTradeEntryHolder y)
        {
            try
            {
                // y is compared with x to reverse the order. Example: x at 10:00 and y at 11:00
                // gives 1, so x sorts after y.
                return Convert.ToDateTime(y.UpdateTime).CompareTo(Convert.ToDateTime(x.UpdateTime));
            }
            catch
            {
            }
            // When either time fails to parse, the two trades are treated as equal.
            return 0;
        }
    }

    #endregion

    #region TradeBookAdapter

    public class TradeBookAdapter : BaseAdapter<clsTradeEntryHolder>
    {
        #region Task

        /// <summary>
        /// Throttle timer. After 2 s it clears isDrawing and isFontSizeChanged, which ends the
        /// window in which GetView skips redraws. They are cleared on the UI thread together with
        /// IsCompleted, so a GetView in between cannot set isDrawing with no timer left to clear it.
        /// </summary>
        class PaintTask : AsyncTask
        {
            private TradeBookAdapter adp;
            /// <summary>
            /// Stays true until OnPreExecute runs, so a timer that was created but never started
            /// counts as done.
            /// </summary>
            public bool IsCompleted = true;
            public PaintTask(TradeBookAdapter adp1)
            {
                adp = adp1;
            }
            protected override void OnPreExecute()
            {
                IsCompleted = false;
                base.OnPreExecute();
            }
            protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
            {
                // Sleeps on a pool thread. The UI thread never waits on this call.
                Thread.Sleep(2000);
                return null;
            }
            protected override void OnPostExecute(Java.Lang.Object result)
            {
                adp.isDrawing = false;
                adp.isFontSizeChanged = false;
                IsCompleted = true;
                base.OnPostExecute(result);
            }
        }
        #endregion

        #region Declarations

        private List<clsTradeEntryHolder> lstTrades;
        private LayoutInflater l_Inflater;
        private Context contex;
        private TradeBookFragment frgTradeBook;
        /// <summary>
        /// The last position that passed the throttle check. It starts at -1, so the first call
        /// always draws.
        /// </summary>
        public int iRowPos = -1;
        /// <summary>
        /// The row view drawn last. A recycled view showing a different row does not match it, so
        /// that row redraws.
        /// </summary>
        private View vDrawnRow;
        private PaintTask objPaintTask;
        public Boolean isDrawing;
        /// <summary>
        /// Public so that outside code can force a redraw inside the window. PaintTask clears it.
        /// </summary>
        public Boolean isFontSizeChanged;

        #endregion

        #region Constructor

        public TradeBookAdapter(TradeBookFragment cont, List<clsTradeEntryHolder> results)
        {
            lstTrades = results;
            contex = cont.Activity.BaseContext;
            frgTradeBook = cont;
            l_Inflater = LayoutInflater.From(contex);
            // Never executed. It lets the first GetView read IsCompleted as true and start a real
            // timer.
            objPaintTask = new PaintTask(this);
        }

        #endregion

        #region Overriden Methods

        public override View GetView(Int32 position, View convertView, ViewGroup parent)
        {
            TradeBookViewHolder objHolder = null;

            // Inflates a row only when none is recycled and keeps its holder in Tag so later calls
            // reuse the looked-up views.
            if (convertView == null)
            {
                convertView = this.l_Inflater.Inflate(Resource.Layout.Item_TradeBook, parent, false);
                objHolder = new TradeBookViewHolder(convertView);
                convertView.Tag = objHolder;
            }
            else
            {
                objHolder = (TradeBookViewHolder)convertView.Tag;
            }
            // Returns an unfilled row when the list is empty instead of indexing into it.
            if (lstTrades.Count == 0)
                return convertView;
            // Outside debug builds, a repeated request for the same row in the same view during
            // the 2 s window returns the row unchanged. A different position or view, or a
            // font-size change, still redraws.
            if (!clsConstant.ISDBUG)
            {
                if (!isDrawing || (iRowPos != position) || isFontSizeChanged || convertView != vDrawnRow)
                {
                    iRowPos = position;
                    vDrawnRow = convertView;
                    if (!isDrawing)
                    {
                        isDrawing = true;
                        // A new timer starts only when the last one has finished, which keeps one
                        // PaintTask per adapter.
                        if (objPaintTask.IsCompleted)
                        {
                            objPaintTask = new PaintTask(this);
                            objPaintTask.ExecuteOnExecutor(AsyncTask.ThreadPoolExecutor);
                        }
                    }
                }
                else
                    return convertView;
            }

            // The color choice depends only on BuyOrSell. See GetRowBackGroundColor.
            objHolder.objColors = GetRowBackGroundColor(lstTrades[position].BuyOrSell);
            convertView.SetBackgroundColor(objHolder.objColors.BackColor);
            clsCommon.SetTradeBookGridLine(objHolder, frgTradeBook.GridLineDirection,false,frgTradeBook.GridLineColor);
           
            // A getter that throws skips just that column. A null value is shown as an empty
            // string.
            foreach (PropertyInfo objPropInfo in lstTrades[position].GetType().GetProperties())
            {
                string strPropValue = "";
                try
                {
                    strPropValue = Convert.ToString(objPropInfo.GetValue(lstTrades[position], null));
                }
                catch (System.Exception ex)
                {
                    continue;
                }
                frgTradeBook.GetTextViewByColIndex(objHolder, objPropInfo.Name, strPropValue, false);
                strPropValue = null;
            }

            return convertView;
        }
        /// <summary>
        /// Cancels the timer so it cannot clear flags on a disposed adapter. Failures are swallowed
        /// so that base.Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                objPaintTask.Cancel(true);
            }
            catch (System.Exception ex)
            {
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Set Background Color

        /// <summary>
        /// The match is exact and case-sensitive: only "Buy" gives BuyTrade. Values such as "buy",
        /// "Sell" or null all give SellTrade.
        /// </summary>
        clsBlink GetRowBackGroundColor(string bos)
        {
            if (bos == "Buy")
            {
                return frgTradeBook.BuyTrade;
            }
            else
                return frgTradeBook.SellTrade;
        }


        #endregion

        /// <summary>
        /// Returns null for a null list or a position at or past the end. A negative position
        /// throws.
        /// </summary>
        public override clsTradeEntryHolder this[int position]
        {
            get
            {
                if (lstTrades == null || position >= lstTrades.Count)
                    return null;
                return lstTrades[position];
            }
        }
        /// <summary>
        /// Throws if the list is null, which the indexer guards against.
        /// </summary>
        public override Int32 Count
        {
            get
            {

                return lstTrades.Count;
            }
        }
        /// <summary>
        /// Ids equal positions, so they change when rows are inserted or removed.
        /// </summary>
        public override long GetItemId(Int32 position)
        {
            return Convert.ToInt64(position);
        }
    }

    #endregion
}
