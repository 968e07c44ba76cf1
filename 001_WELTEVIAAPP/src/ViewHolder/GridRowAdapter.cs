using WELTEVIA.APP.Classes;
using System;
using Boolean = System.Boolean;
using Android.Content;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using Android.OS;
using Java.Lang;
using System.Reflection;


namespace WELTEVIA.APP.ViewHolder
{
    #region Task

    /// <summary>
    /// Throttle timer. After 2 s it runs the adapter's reset, which clears isDrawing and
    /// isFontSizeChanged and so ends the window in which GetView skips redraws.
    /// </summary>
    class PaintTask : AsyncTask
    {
        private Action reset;
        public bool IsCompleted = true;
        public PaintTask(Action reset1)
        {
            reset = reset1;
        }
        protected override void OnPreExecute()
        {
            IsCompleted = false;
            base.OnPreExecute();
        }
        protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
        {
            // Runs on a pool thread, so the flags it clears are written off the UI thread.
            Thread.Sleep(2000);
            reset();
            return null;
        }
        protected override void OnPostExecute(Java.Lang.Object result)
        {
            IsCompleted = true;
            base.OnPostExecute(result);
        }
    }
    #endregion

    /// <summary>
    /// The grids' list adapter (trade book, order book, net position, surveillance, news): the
    /// list, the 2 s redraw throttle and the fill of each column from the row's property of the
    /// same name. A grid's own adapter names its row layout and holder, colours the row and puts a
    /// value into a column.
    /// </summary>
    public abstract class GridRowAdapter<TItem, THolder> : BaseAdapter<TItem> where THolder : Java.Lang.Object
    {
        #region Declarations

        private List<TItem> lstRows;
        private LayoutInflater l_Inflater;
        public int iRowPos = -1;
        private PaintTask objPaintTask;
        public Boolean isDrawing;
        public Boolean isFontSizeChanged;

        #endregion

        #region Constructor

        /// <summary>
        /// Holds the grid's list without copying it.
        /// </summary>
        protected GridRowAdapter(Context contex, List<TItem> results)
        {
            lstRows = results;
            l_Inflater = LayoutInflater.From(contex);
            objPaintTask = new PaintTask(ResetDrawing);
        }

        #endregion

        protected abstract int RowLayout { get; }

        protected abstract THolder NewHolder(View convertView);

        /// <summary>Sets the row's colours and grid lines.</summary>
        protected abstract void DrawRow(View convertView, THolder objHolder, TItem row);

        protected abstract void SetColumn(THolder objHolder, string colName, string val);

        void ResetDrawing()
        {
            isDrawing = false;
            isFontSizeChanged = false;
        }

        #region Overriden Methods

        public override View GetView(Int32 position, View convertView, ViewGroup parent)
        {
            THolder objHolder = null;

            if (convertView == null)
            {
                convertView = this.l_Inflater.Inflate(RowLayout, parent, false);
                objHolder = NewHolder(convertView);
                convertView.Tag = objHolder;
            }
            else
            {
                objHolder = (THolder)convertView.Tag;
            }
            // With an empty list the row is returned unfilled, since indexing would throw.
            if (lstRows.Count == 0)
                return convertView;
            // Outside debug builds, a repeated request for the same row during the 2 s window
            // returns the row unchanged. A different position or a font-size change still redraws.
            if (!clsConstant.ISDBUG)
            {
                if (!isDrawing || (iRowPos != position) || isFontSizeChanged)
                {
                    iRowPos = position;
                    if (!isDrawing)
                    {
                        isDrawing = true;
                        // A new timer starts only after the previous one has finished, because an
                        // AsyncTask instance runs just once.
                        if (objPaintTask.IsCompleted)
                        {
                            objPaintTask = new PaintTask(ResetDrawing);
                            objPaintTask.ExecuteOnExecutor(AsyncTask.ThreadPoolExecutor);
                        }
                    }
                }
                else
                    return convertView;
            }

            DrawRow(convertView, objHolder, lstRows[position]);

            // Each public property is mapped to a column by its name, so renaming a property
            // changes which column it fills.
            foreach (PropertyInfo objPropInfo in lstRows[position].GetType().GetProperties())
            {
                string strPropValue = "";
                try
                {
                    strPropValue = Convert.ToString(objPropInfo.GetValue(lstRows[position], null));
                }
                catch (System.Exception ex)
                {
                    // A property that throws on read is skipped and its cell keeps whatever the
                    // recycled view showed.
                    continue;
                }
                SetColumn(objHolder, objPropInfo.Name, strPropValue);
                strPropValue = null;
            }

            return convertView;
        }
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Cancel is wrapped in try because the task may never have run or may already be
                // done.
                objPaintTask.Cancel(true);
            }
            catch (System.Exception ex)
            {
            }
            base.Dispose(disposing);
        }

        #endregion

        public override TItem this[int position]
        {
            get
            {
                if (lstRows == null || position >= lstRows.Count)
                    return default(TItem);
                return lstRows[position];
            }
        }
        public override Int32 Count
        {
            get
            {

                return lstRows.Count;
            }
        }
        public override long GetItemId(Int32 position)
        {
            return Convert.ToInt64(position);
        }
    }
}
