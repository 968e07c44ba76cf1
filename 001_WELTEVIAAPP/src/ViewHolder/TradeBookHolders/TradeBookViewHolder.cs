/*
 * Caches one trade row's views: twelve text columns, twelve line views and an hView1 view. Each is
 * looked up once by resource id when the holder is built. TradeBookAdapter stores the holder in
 * the row's Tag and reuses it for every later draw of that row view. The adapter also assigns
 * objColors on each draw, so the holder carries the row's current colors. Because the class
 * derives from Java.Lang.Object, it can be stored in a View's Tag.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using System;
using Java.Lang;
using WELTEVIA.APP.Classes;
using WELTEVIA.APP.DataHolder;

namespace WELTEVIA.APP.ViewHolder.TradeBookHolders
{
    public class TradeBookViewHolder : Java.Lang.Object
    {
        #region Declarations
            /// <summary>
            /// The text column fields are numbered 0 to 11, and each field maps to the id with the
            /// same name.
            /// </summary>
            public TextView txtBhav0;
            public TextView txtBhav1;
            public TextView txtBhav2;
            public TextView txtBhav3;
            public TextView txtBhav4;
            public TextView txtBhav5;
            public TextView txtBhav6;
            public TextView txtBhav7;
            public TextView txtBhav8;
            public TextView txtBhav9;
            public TextView txtBhav10;
            public TextView txtBhav11;
            /// <summary>
            /// Separator fields vLine n map to ids named line n.
            /// </summary>
            public View vLine0;
            public View vLine1;
            public View vLine2;
            public View vLine3;
            public View vLine4;
            public View vLine5;
            public View vLine6;
            public View vLine7;
            public View vLine8;
            public View vLine9;
            public View vLine10;
            public View vLine11;
            /// <summary>
            /// Looked up by id hView1 alongside the columns. Nothing in this class uses it.
            /// </summary>
            public View hView1;
            /// <summary>
            /// Left null by the constructor and set by the adapter before each draw.
            /// </summary>
            public clsBlink objColors;
        #endregion
        /// <summary>
        /// The constructor only performs lookups. Any id missing from the inflated layout leaves
        /// its field null.
        /// </summary>
        public TradeBookViewHolder(View v)
        {
            txtBhav0 = v.FindViewById<TextView>(Resource.Id.txtBhav0);
            txtBhav1 = v.FindViewById<TextView>(Resource.Id.txtBhav1);
            txtBhav2 = v.FindViewById<TextView>(Resource.Id.txtBhav2);
            txtBhav3 = v.FindViewById<TextView>(Resource.Id.txtBhav3);
            txtBhav4 = v.FindViewById<TextView>(Resource.Id.txtBhav4);
            txtBhav5 = v.FindViewById<TextView>(Resource.Id.txtBhav5);
            txtBhav6 = v.FindViewById<TextView>(Resource.Id.txtBhav6);
            txtBhav7 = v.FindViewById<TextView>(Resource.Id.txtBhav7);
            txtBhav8 = v.FindViewById<TextView>(Resource.Id.txtBhav8);
            txtBhav9 = v.FindViewById<TextView>(Resource.Id.txtBhav9);
            txtBhav10 = v.FindViewById<TextView>(Resource.Id.txtBhav10);
            txtBhav11 = v.FindViewById<TextView>(Resource.Id.txtBhav11);
            vLine0 = v.FindViewById<View>(Resource.Id.line0);
            vLine1 = v.FindViewById<View>(Resource.Id.line1);
            vLine2 = v.FindViewById<View>(Resource.Id.line2);
            vLine3 = v.FindViewById<View>(Resource.Id.line3);
            vLine4 = v.FindViewById<View>(Resource.Id.line4);
            vLine5 = v.FindViewById<View>(Resource.Id.line5);
            vLine6 = v.FindViewById<View>(Resource.Id.line6);
            vLine7 = v.FindViewById<View>(Resource.Id.line7);
            vLine8 = v.FindViewById<View>(Resource.Id.line8);
            vLine9 = v.FindViewById<View>(Resource.Id.line9);
            vLine10 = v.FindViewById<View>(Resource.Id.line10);
            vLine11 = v.FindViewById<View>(Resource.Id.line11);
            hView1 = v.FindViewById<View>(Resource.Id.hView1);
        }
    }
}
