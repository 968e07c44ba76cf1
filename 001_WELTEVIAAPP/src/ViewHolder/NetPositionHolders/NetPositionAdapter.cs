/*
 * Fills net position rows from a list of holders: each public property of a row's object is
 * passed, by name and as text, to the owning fragment, which also supplies the row colour and grid
 * lines. Outside debug builds a PaintTask marks a 2 s window that opens on the first draw. Within
 * that window, a call for the same row and view as the previous call is skipped.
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


namespace WELTEVIA.APP.ViewHolder.NetPositionHolders
{
    /// <summary>
    /// Net position list. It uses the same 2 s redraw throttle as the trade book, with the
    /// fragment's RowColor for every row.
    /// </summary>
    public class NetPositionAdapter : BaseAdapter<clsNetPositionHolder>
    {
        #region Task

        /// <summary>
        /// A new instance is made for each window, because an Android AsyncTask can be executed
        /// only once; IsCompleted tells GetView whether the last one has ended.
        /// </summary>
        class PaintTask : AsyncTask
        {
            private NetPositionAdapter adp;
            public bool IsCompleted = true;
            public PaintTask(NetPositionAdapter adp1)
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

        private List<clsNetPositionHolder> lstPositions;
        private LayoutInflater l_Inflater;
        private Context contex;
        private NetPositionFragment frgNetPosition;
        public int iRowPos = -1;
        private View vDrawnRow;
        private PaintTask objPaintTask;
        public Boolean isDrawing;
        public Boolean isFontSizeChanged;

        #endregion

        #region Constructor

        /// <summary>
        /// Keeps the given list itself, not a copy, so GetView reads whatever the owner has put in
        /// it. The fragment must be attached to an activity, whose BaseContext feeds the inflater.
        /// The task made here never runs, and its IsCompleted starts true, so the first throttled
        /// draw replaces it.
        /// </summary>
        public NetPositionAdapter(NetPositionFragment cont, List<clsNetPositionHolder> results)
        {
            lstPositions = results;
            contex = cont.Activity.BaseContext;
            frgNetPosition = cont;
            l_Inflater = LayoutInflater.From(contex);
            objPaintTask = new PaintTask(this);
        }

        #endregion

        #region Overriden Methods

        public override View GetView(Int32 position, View convertView, ViewGroup parent)
        {
            NetPositionViewHolder objHolder = null;

            if (convertView == null)
            {
                convertView = this.l_Inflater.Inflate(Resource.Layout.NetPositionRow, parent, false);
                objHolder = new NetPositionViewHolder(convertView);
                convertView.Tag = objHolder;
            }
            else
            {
                objHolder = (NetPositionViewHolder)convertView.Tag;
            }
            // This returns before the throttle, so an empty list starts no task.
            if (lstPositions.Count == 0)
                return convertView;

            // In non-debug builds, repeated draws of the same row in the same view within the window
            // return early without refreshing values.
            if (!clsConstant.ISDBUG)
            {
                // Example: row 3 in view A at 0 s starts the task and is filled; row 3 in A again
                // at 0.5 s is skipped; row 4 in B is filled; row 3 in A is then filled again,
                // since the last call was row 4. Once the task ends at 2 s, the next call is
                // filled whatever it is.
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
                            // The thread pool executor lets the sleep run beside other tasks
                            // instead of queuing on the default serial executor.
                            objPaintTask.ExecuteOnExecutor(AsyncTask.ThreadPoolExecutor);
                        }
                    }
                }
                else
                    return convertView;
            }

            objHolder.objColors = frgNetPosition.RowColor;
            convertView.SetBackgroundColor(objHolder.objColors.BackColor);
            clsCommon.SetNetPositionGridLine(objHolder, frgNetPosition.GridLineDirection,false,frgNetPosition.GridLineColor);
            // GetProperties reads the row's runtime type, so a property added to
            // clsNetPositionHolder reaches the fragment as one more column name. Convert.ToString
            // gives an empty string for a null value.
            foreach (PropertyInfo objPropInfo in lstPositions[position].GetType().GetProperties())
            {
                string strPropValue = "";
                try
                {
                    strPropValue = Convert.ToString(objPropInfo.GetValue(lstPositions[position], null));
                }
                catch (System.Exception ex)
                {
                    // A getter that throws is skipped, so nothing is passed to the fragment for
                    // that column on this draw.
                    continue;
                }
                frgNetPosition.GetTextViewByColIndex(objHolder, objPropInfo.Name, strPropValue, false);
            }

            return convertView;
        }
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Cancel(true) interrupts the sleep, and a cancelled AsyncTask does not run
                // OnPostExecute, so the flags stay as they are. Errors from cancelling are
                // swallowed so that the base Dispose still runs.
                objPaintTask.Cancel(true);
            }
            catch (System.Exception ex)
            {
            }
            base.Dispose(disposing);
        }

        #endregion
        public override clsNetPositionHolder this[int position]
        {
            get
            {
                if (lstPositions == null || position >= lstPositions.Count)
                    return null;
                return lstPositions[position];
            }
        }
        public override Int32 Count
        {
            get
            {

                return lstPositions.Count;
            }
        }
        public override long GetItemId(Int32 position)
        {
            // The id is the position, so an item's id changes when the list is reordered.
            return Convert.ToInt64(position);
        }
    }
}
