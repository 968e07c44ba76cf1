/*
 * Holds the order book's newest-first comparer and the adapter that fills order rows from
 * clsOrderEntryHolder items. Each row is coloured by its order status from the fragment's colour
 * sets, given the fragment's grid lines, and then filled property by property through the
 * fragment. Outside debug builds a 2 s PaintTask window skips a call that repeats the previous row
 * and view, so bursts of redraws of one row cost one fill.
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


namespace WELTEVIA.APP.ViewHolder.OrderBookHolders
{
    #region Sorting

    /// <summary>
    /// Sorts newest first by comparing y to x, as TradeBookSort does. If either time fails to
    /// parse, the pair counts as equal.
    /// </summary>
    public class OrderBookSort : IComparer<clsOrderEntryHolder>
    {
        public int Compare(clsOrderEntryHolder x, clsOrderEntryHolder y)
        {
            try
            {
                DateTime dt2;
                dt2 = Convert.ToDateTime(y.UpdateTime);
                // For example, x updated at 09:15 and y at 09:30 gives a positive result, so x is
                // placed after y. Parsing follows the current culture, and a null UpdateTime reads
                // as DateTime.MinValue, the oldest possible time.
                return dt2.CompareTo(Convert.ToDateTime(x.UpdateTime));
            }
            catch
            {
            }
            return 0;
        }
    }

    #endregion

    #region OrderBookAdapter

    /// <summary>
    /// Order book list with the trade book's 2 s redraw throttle; each row takes the colours of
    /// its order status.
    /// </summary>
    public class OrderBookAdapter : BaseAdapter<clsOrderEntryHolder>
    {
        #region Task

        /// <summary>
        /// Throttle timer. After 2 s it clears isDrawing and isFontSizeChanged.
        /// </summary>
        class PaintTask : AsyncTask
        {
            private OrderBookAdapter adp;
            public bool IsCompleted = true;
            /// <summary>
            /// A fresh task is built for each window because an AsyncTask can be executed only
            /// once.
            /// </summary>
            public PaintTask(OrderBookAdapter adp1)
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
                Thread.Sleep(2000);
                return null;
            }
            protected override void OnPostExecute(Java.Lang.Object result)
            {
                // The throttle flags are cleared here, on the UI thread, together with IsCompleted, so
                // a GetView in between cannot set isDrawing with no task left to clear it.
                adp.isDrawing = false;
                adp.isFontSizeChanged = false;
                IsCompleted = true;
                base.OnPostExecute(result);
            }
        }
        #endregion

        #region Declarations

        private List<clsOrderEntryHolder> lstOrders;
        private LayoutInflater l_Inflater;
        private Context contex;
        private OrderBookFragment frgOrderBook;
        public int iRowPos = -1;
        private View vDrawnRow;
        private PaintTask objPaintTask;
        public Boolean isDrawing;
        public Boolean isFontSizeChanged;

        #endregion

        #region Constructor

        /// <summary>
        /// Stores the caller's list object, so later edits to it show in GetView. Needs the
        /// fragment attached to an activity for BaseContext. The initial task is never executed;
        /// its IsCompleted starts true, so GetView's first throttled call swaps in a running one.
        /// </summary>
        public OrderBookAdapter(OrderBookFragment cont, List<clsOrderEntryHolder> results)
        {
            lstOrders = results;
            contex = cont.Activity.BaseContext;
            frgOrderBook = cont;
            l_Inflater = LayoutInflater.From(contex);
            objPaintTask = new PaintTask(this);
        }

        #endregion

        #region Overriden Methods

        public override View GetView(Int32 position, View convertView, ViewGroup parent)
        {
            OrderBookViewHolder objHolder = null;

            if (convertView == null)
            {
                // The header row (include_row_item_ob) is the same layout, so cells line up.
                convertView = this.l_Inflater.Inflate(Resource.Layout.include_row_item_ob, parent, false);
                objHolder = new OrderBookViewHolder(convertView);
                convertView.Tag = objHolder;
            }
            else
            {
                objHolder = (OrderBookViewHolder)convertView.Tag;
            }
            // With no orders the view is returned unfilled, before any throttle state is touched.
            if (lstOrders.Count == 0)
                return convertView;
            // In release builds a draw is skipped only while a window is open, the position and
            // view equal the last ones recorded, and no font change is pending. For example, rows
            // 0, 0, 1 in one view within 2 s fill rows 0 and 1 once each; after the window ends,
            // row 0 fills again.
            if (!clsConstant.ISDBUG)
            {
                if (!isDrawing || (iRowPos != position) || isFontSizeChanged || convertView != vDrawnRow)
                {
                    iRowPos = position;
                    vDrawnRow = convertView;
                    if (!isDrawing)
                    {
                        isDrawing = true;
                        if (objPaintTask.IsCompleted)
                        {
                            objPaintTask = new PaintTask(this);
                            // The thread pool executor lets the 2 s sleep run in parallel instead
                            // of waiting behind other tasks on the default serial executor.
                            objPaintTask.ExecuteOnExecutor(AsyncTask.ThreadPoolExecutor);
                        }
                    }
                }
                else
                    return convertView;
            }

            // The status colours are chosen before the cells are written, and the row background
            // takes BackColor from them.
            objHolder.objColors = GetRowBackGroundColor(lstOrders[position]);
            convertView.SetBackgroundColor(objHolder.objColors.BackColor);
            clsCommon.SetOrderBookGridLine(objHolder, frgOrderBook.GridLineDirection, false, frgOrderBook.GridLineColor);

            // Each public property is mapped to a column by its name.
            foreach (PropertyInfo objPropInfo in lstOrders[position].GetType().GetProperties())
            {
                string strPropValue = "";
                try
                {
                    strPropValue = Convert.ToString(objPropInfo.GetValue(lstOrders[position], null));
                }
                catch (System.Exception ex)
                {
                    // A getter that throws leaves that column out of this draw, and the remaining
                    // properties are still written.
                    continue;
                }
                frgOrderBook.GetTextViewByColIndex(objHolder, objPropInfo.Name, strPropValue, false);
                strPropValue = null;
            }

            return convertView;
        }
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Cancel(true) interrupts the sleeping thread, and a cancelled task skips
                // OnPostExecute, so isDrawing is not reset. Exceptions from cancelling are dropped
                // so that base.Dispose still runs.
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
        /// Pending orders take the buy or sell pending colours; in-between states such as
        /// Cancelling take the Updating colours.
        /// </summary>
        clsBlink GetRowBackGroundColor(clsOrderEntryHolder order)
        {
            // Statuses match exactly and case-sensitively, so a null status or an unlisted one
            // such as "executed" falls to default and gets Updating. For "Pending", only a
            // BuyOrSell of exactly "Buy" gives BuyPending; any other value, null included, gives
            // SellPending.
            switch (order.Status)
            {
                case "Executed":
                    return frgOrderBook.Executed;
                case "Submitted":
                    return frgOrderBook.Submitted;
                case "Cancelled":
                    return frgOrderBook.Cancelled;
                case "Rejected":
                    return frgOrderBook.Rejected;
                case "Pending":
                    return order.BuyOrSell == "Buy" ? frgOrderBook.BuyPending : frgOrderBook.SellPending;
                case "Placed":
                    return frgOrderBook.Placed;
                default:
                    return frgOrderBook.Updating;
            }
        }

        #endregion

        public override clsOrderEntryHolder this[int position]
        {
            get
            {
                // A position past the end gives null; a negative position reaches the list indexer
                // and throws.
                if (lstOrders == null || position >= lstOrders.Count)
                    return null;
                return lstOrders[position];
            }
        }
        public override Int32 Count
        {
            get
            {
                return lstOrders.Count;
            }
        }
        public override long GetItemId(Int32 position)
        {
            // Ids are positions, so an order's id changes if the list is re-sorted.
            return Convert.ToInt64(position);
        }
    }

    #endregion
}
