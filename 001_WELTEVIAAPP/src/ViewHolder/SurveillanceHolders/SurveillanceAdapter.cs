/*
 * Binds a list of clsSurveillanceHolder items to list rows and reuses each inflated row through a
 * SurveillanceViewHolder kept in the row's Tag. Outside debug builds, GetView throttles redraws.
 * The first draw sets isDrawing and starts a PaintTask, which sleeps 2 s on the thread pool and
 * then clears the flags on the UI thread. While isDrawing is set, a repeat request for the same
 * position and view returns at once unless isFontSizeChanged is set. A drawn row takes its colors
 * and grid lines from the owning SurveillanceFragment, and each item property is handed to the
 * fragment by name and string value so it can fill a column.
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
using TalnoVex.DataHolder;


namespace WELTEVIA.APP.ViewHolder.SurveillanceHolders

{
    internal class SurveillanceAdapter : BaseAdapter<clsSurveillanceHolder>
    {
        #region Task

        /// <summary>
        /// A timer whose only job is to end the throttle window. It does no drawing.
        /// </summary>
        class PaintTask : AsyncTask
        {
            private SurveillanceAdapter adp;
            /// <summary>
            /// Stays true until OnPreExecute runs, so a task that was constructed but never
            /// executed counts as completed.
            /// </summary>
            public bool IsCompleted = true;
            public PaintTask(SurveillanceAdapter adp1)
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
                // Runs on a pool thread, so the 2 s wait does not block drawing.
                Thread.Sleep(2000);
                return null;
            }
            protected override void OnPostExecute(Java.Lang.Object result)
            {
                // Clears the throttle flags after 2 s on the UI thread, together with IsCompleted,
                // so a GetView in between cannot set isDrawing with no task left to clear it.
                adp.isDrawing = false;
                adp.isFontSizeChanged = false;
                IsCompleted = true;
                base.OnPostExecute(result);
            }
        }
        #endregion

        #region Declarations

        /// <summary>
        /// Holds the caller's list by reference, so later changes to that list show up in Count and
        /// GetView.
        /// </summary>
        private List<clsSurveillanceHolder> lstSurveillance;
        private LayoutInflater l_Inflater;
        private Context contex;
        private SurveillanceFragment frgSurveillance;
        /// <summary>
        /// The position of the last row that passed the throttle check. It starts at -1, so the
        /// first request never matches it.
        /// </summary>
        public int iRowPos = -1;
        /// <summary>
        /// The row view drawn last. Together with iRowPos, it decides whether a request repeats the
        /// previous draw.
        /// </summary>
        private View vDrawnRow;
        private PaintTask objPaintTask;
        /// <summary>
        /// Set by GetView when a throttle window opens and cleared only by PaintTask.OnPostExecute.
        /// </summary>
        public Boolean isDrawing;
        /// <summary>
        /// While true, it forces a redraw inside the throttle window. PaintTask clears it when the
        /// window ends.
        /// </summary>
        public Boolean isFontSizeChanged;

        #endregion

        #region Constructor

        public SurveillanceAdapter(SurveillanceFragment cont, List<clsSurveillanceHolder> results)
        {
            lstSurveillance = results;
            // Reads cont.Activity, so the fragment must already be attached when the adapter is
            // built or this line throws.
            contex = cont.Activity.BaseContext;
            frgSurveillance = cont;
            l_Inflater = LayoutInflater.From(contex);
            // This task is never executed. It exists only so that objPaintTask.IsCompleted can be
            // read on the first GetView.
            objPaintTask = new PaintTask(this); ;
        }

        #endregion

        #region Overriden Methods

        public override View GetView(Int32 position, View convertView, ViewGroup parent)
        {
            SurveillanceViewHolder objHolder = null;

            // A null convertView means there is no row to recycle. In that case a row is inflated
            // and its holder is stored in Tag, so later calls skip the FindViewById lookups.
            if (convertView == null)
            {
                convertView = this.l_Inflater.Inflate(Resource.Layout.Item_Surveiillance, parent, false);
                objHolder = new SurveillanceViewHolder(convertView);
                convertView.Tag = objHolder;
            }
            else
            {
                objHolder = (SurveillanceViewHolder)convertView.Tag;
            }
            // With an empty list, a row is returned without being filled, which avoids indexing an
            // empty list.
            if (lstSurveillance.Count == 0)
                return convertView;

            // In non-debug builds, repeated draws of the same row in the same view within the
            // window return early without refreshing values.
            if (!clsConstant.ISDBUG)
            {
                // Example: position 3 is drawn with isDrawing false, so it draws and starts the
                // timer. Position 3 asked again in the same view within 2 s returns at once.
                // Position 4, or position 3 in another view, draws again but starts no new timer.
                if (!isDrawing || (iRowPos != position) || isFontSizeChanged || convertView != vDrawnRow)
                {
                    iRowPos = position;
                    vDrawnRow = convertView;
                    if (!isDrawing)
                    {
                        isDrawing = true;
                        // A new timer starts only if the previous one has finished, so at most one
                        // PaintTask runs per adapter.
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

            // Every row gets the fragment's single RowColor. The holder also keeps it for later
            // use.
            objHolder.objColors = frgSurveillance.RowColor;
            convertView.SetBackgroundColor(objHolder.objColors.BackColor);
            clsCommon.SetSurveillanceGridLine(objHolder, frgSurveillance.GridLineDirection,false,frgSurveillance.GridLineColor);
            // Iterates over the public properties of the item's runtime type. A getter that throws
            // skips only that property, and a null value becomes an empty string through
            // Convert.ToString.
            foreach (PropertyInfo objPropInfo in lstSurveillance[position].GetType().GetProperties())
            {
                string strPropValue = "";
                try
                {
                    strPropValue = Convert.ToString(objPropInfo.GetValue(lstSurveillance[position], null));
                }
                catch (System.Exception ex)
                {
                    continue;
                }
                frgSurveillance.GetTextViewByColIndex(objHolder, objPropInfo.Name, strPropValue, false);
            }

            return convertView;
        }
        /// <summary>
        /// Cancels any pending timer so it cannot touch the adapter later. Errors from Cancel are
        /// ignored so that base.Dispose still runs.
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
        /// <summary>
        /// Returns null for a null list or a position at or past the end. A negative position still
        /// throws.
        /// </summary>
        public override clsSurveillanceHolder this[int position]
        {
            get
            {
                if (lstSurveillance == null || position >= lstSurveillance.Count)
                    return null;
                return lstSurveillance[position];
            }
        }
        /// <summary>
        /// Unlike the indexer, this does not check for a null list.
        /// </summary>
        public override Int32 Count
        {
            get
            {

                return lstSurveillance.Count;
            }
        }
        /// <summary>
        /// The row id is the position itself, so ids are not stable when items move.
        /// </summary>
        public override long GetItemId(Int32 position)
        {
            return Convert.ToInt64(position);
        }
    }
}
