/*
 * Fills news rows from a list of clsNewsBind items through the owning NewsActivity, which receives
 * each public property by name and supplies RowColor and the grid line settings. NewsItemSort is a
 * comparer for such a list. Outside debug builds a PaintTask opens a 2 s window on the first draw;
 * within it, a call that repeats the previous row and view returns at once. The window closes when
 * the task ends on the UI thread.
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


namespace WELTEVIA.APP.ViewHolder.NewsHolders
{
    /// <summary>
    /// News list. It uses the same 2 s redraw throttle as the trade book, with the activity's
    /// RowColor for every row.
    /// </summary>
    public class NewsAdapter : BaseAdapter<clsNewsBind>
    {
        /// <summary>
        /// Newest first by Time, as the activity lists the news. If either time fails to parse,
        /// the pair counts as equal.
        /// </summary>
        public class NewsItemSort : IComparer<clsNewsBind>
        {
            /// <summary>
            /// Comparing y to x reverses the order. For example, x at 10:00 and y at 11:00 give a
            /// positive result, so x goes after y. Times are parsed in the current culture. A null
            /// Time becomes DateTime.MinValue, so it sorts after every time that parses.
            /// </summary>
            public int Compare(clsNewsBind x, clsNewsBind y)
            {
                try
                {
                    return Convert.ToDateTime(y.Time).CompareTo(Convert.ToDateTime(x.Time));
                }
                catch
                {
                }
                return 0;
            }
        }

        #region Task

        /// <summary>
        /// Each window needs a fresh instance, since an AsyncTask runs only once. GetView starts a
        /// new one only when IsCompleted shows that the last one has ended.
        /// </summary>
        class PaintTask : AsyncTask
        {
            private NewsAdapter adp;
            public bool IsCompleted = true;
            public PaintTask(NewsAdapter adp1)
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

        private List<clsNewsBind> lstNews;
        private LayoutInflater l_Inflater;
        private Context contex;
        private NewsActivity actNews;
        public int iRowPos = -1;
        private View vDrawnRow;
        private PaintTask objPaintTask;
        public Boolean isDrawing;
        public Boolean isFontSizeChanged;

        #endregion

        #region Constructor

        /// <summary>
        /// The list is kept by reference, so GetView sees the activity's later edits to it. The
        /// unstarted task has IsCompleted true, so the first throttled draw replaces it; it also
        /// gives Dispose something to cancel.
        /// </summary>
        public NewsAdapter(NewsActivity cont, List<clsNewsBind> results)
        {
            lstNews = results;
            contex = cont.BaseContext;
            actNews = cont;
            l_Inflater = LayoutInflater.From(contex);
            objPaintTask = new PaintTask(this);
        }

        #endregion

        #region Overriden Methods

        public override View GetView(Int32 position, View convertView, ViewGroup parent)
        {
            NewsViewHolder objHolder = null;

            if (convertView == null)
            {
                convertView = this.l_Inflater.Inflate(Resource.Layout.PriceRow, parent, false);
                objHolder = new NewsViewHolder(convertView);
                convertView.Tag = objHolder;
            }
            else
            {
                objHolder = (NewsViewHolder)convertView.Tag;
            }
            // This is checked before the throttle, so an empty list neither starts a task nor
            // records a row.
            if (lstNews.Count == 0)
                return convertView;

            // In non-debug builds, repeated draws of the same row in the same view within the window
            // return early without refreshing values.
            if (!clsConstant.ISDBUG)
            {
                // Only a call that repeats the previous position and view while the window is
                // open, with no font change pending, is skipped. For example, row 2 then row 2 in
                // the same view within 2 s draws once; rows 2, 5, 2 draw three times.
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
                            // Runs on the thread pool executor, so the 2 s sleep does not hold up
                            // tasks queued on the default serial one.
                            objPaintTask.ExecuteOnExecutor(AsyncTask.ThreadPoolExecutor);
                        }
                    }
                }
                else
                    return convertView;
            }

            // Every row shares the activity's RowColor. Unlike the trade book, there is no buy or
            // sell split.
            objHolder.objColors = actNews.RowColor;
            convertView.SetBackgroundColor(objHolder.objColors.BackColor);
            clsCommon.SetNewsGridLine(objHolder, actNews.GridLineDirection,false,actNews.GridLineColor);
            // Every public property of the item's runtime type is offered; a null value arrives as
            // an empty string.
            foreach (PropertyInfo objPropInfo in lstNews[position].GetType().GetProperties())
            {
                string strPropValue = "";
                try
                {
                    strPropValue = Convert.ToString(objPropInfo.GetValue(lstNews[position], null));
                }
                catch (System.Exception ex)
                {
                    // A property whose getter throws is left out of this draw, and the loop goes
                    // on with the next one.
                    continue;
                }
                actNews.GetTextViewByColIndex(objHolder, objPropInfo.Name, strPropValue, false);
            }

            return convertView;
        }
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Cancelling interrupts the sleep, and OnPostExecute then does not run. Any
                // exception from Cancel is ignored so that base.Dispose always follows.
                objPaintTask.Cancel(true);
            }
            catch (System.Exception ex)
            {
            }
            base.Dispose(disposing);
        }

        #endregion
        public override clsNewsBind this[int position]
        {
            get
            {
                // Past-the-end positions yield null; a negative position is passed to the list and
                // throws.
                if (lstNews == null || position >= lstNews.Count)
                    return null;
                return lstNews[position];
            }
        }
        public override Int32 Count
        {
            get
            {

                return lstNews.Count;
            }
        }
        public override long GetItemId(Int32 position)
        {
            // Ids equal positions, so they do not follow an item when the list is reordered.
            return Convert.ToInt64(position);
        }
    }
}
