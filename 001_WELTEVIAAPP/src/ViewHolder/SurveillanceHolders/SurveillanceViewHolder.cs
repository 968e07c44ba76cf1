/*
 * Caches one row's views for the surveillance list: seven text columns, seven line views and one
 * hView1 view, all looked up once by resource id. A row's adapter stores the holder in the row's
 * Tag and sets objColors on every draw.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using System;
using Java.Lang;
using WELTEVIA.APP.Classes;
using WELTEVIA.APP.DataHolder;

namespace WELTEVIA.APP.ViewHolder.SurveillanceHolders
{
    /// <summary>
    /// Derives from Java.Lang.Object so that an instance can be stored in a View's Tag.
    /// </summary>
    public class SurveillanceViewHolder : Java.Lang.Object
    {
        #region Declarations
            public TextView txtBhav0;
            public TextView txtBhav1;
            public TextView txtBhav2;
            public TextView txtBhav3;
            public TextView txtBhav4;
            public TextView txtBhav5;
            public TextView txtBhav6;
            /// <summary>
            /// Column separators. Each vLine n is looked up by id line n, not by an id with the
            /// field's name.
            /// </summary>
            public View vLine0;
            public View vLine1;
            public View vLine2;
            public View vLine3;
            public View vLine4;
            public View vLine5;
            public View vLine6;
            public View hView1;
            /// <summary>
            /// Not set by the constructor. The adapter assigns it before each draw.
            /// </summary>
            public clsBlink objColors;
        #endregion
        /// <summary>
        /// FindViewById returns null for an id that is absent from the inflated layout, so the
        /// matching field stays null.
        /// </summary>
        public SurveillanceViewHolder(View v)
        {
            txtBhav0 = v.FindViewById<TextView>(Resource.Id.txtBhav0);
            txtBhav1 = v.FindViewById<TextView>(Resource.Id.txtBhav1);
            txtBhav2 = v.FindViewById<TextView>(Resource.Id.txtBhav2);
            txtBhav3 = v.FindViewById<TextView>(Resource.Id.txtBhav3);
            txtBhav4 = v.FindViewById<TextView>(Resource.Id.txtBhav4);
            txtBhav5 = v.FindViewById<TextView>(Resource.Id.txtBhav5);
            txtBhav6 = v.FindViewById<TextView>(Resource.Id.txtBhav6);
            vLine0 = v.FindViewById<View>(Resource.Id.line0);
            vLine1 = v.FindViewById<View>(Resource.Id.line1);
            vLine2 = v.FindViewById<View>(Resource.Id.line2);
            vLine3 = v.FindViewById<View>(Resource.Id.line3);
            vLine4 = v.FindViewById<View>(Resource.Id.line4);
            vLine5 = v.FindViewById<View>(Resource.Id.line5);
            vLine6 = v.FindViewById<View>(Resource.Id.line6);
            hView1 = v.FindViewById<View>(Resource.Id.hView1);
        }
    }
}
