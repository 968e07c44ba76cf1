using Android.App;
using Android.Views;
using Android.Widget;
using System;
using Java.Lang;
using WELTEVIA.APP.Classes;
using WELTEVIA.APP.DataHolder;

namespace WELTEVIA.APP.ViewHolder.NewsHolders
{
    /// <summary>
    /// Holds the three news cells, their separators and the row colours.
    /// </summary>
    public class NewsViewHolder : Java.Lang.Object
    {
        #region Declarations
            public TextView txtBhav0;
            public TextView txtBhav1;
            public TextView txtBhav2;
            public View vLine0;
            public View vLine1;
            public View vLine2;
            public View hView1;
            public clsBlink objColors;
        #endregion
        /// <summary>
        /// Cells txtBhav0 to txtBhav2 pair with separators vLine0 to vLine2 by index.
        /// </summary>
        public NewsViewHolder(View v)
        {
            txtBhav0 = v.FindViewById<TextView>(Resource.Id.txtNewsItem0);
            txtBhav1 = v.FindViewById<TextView>(Resource.Id.txtNewsItem1);
            txtBhav2 = v.FindViewById<TextView>(Resource.Id.txtNewsItem2);
            vLine0 = v.FindViewById<View>(Resource.Id.vViewNews0);
            vLine1 = v.FindViewById<View>(Resource.Id.vViewNews1);
            vLine2 = v.FindViewById<View>(Resource.Id.vViewNews2);
            hView1 = v.FindViewById<View>(Resource.Id.hViewNews1);
        }
    }
}
