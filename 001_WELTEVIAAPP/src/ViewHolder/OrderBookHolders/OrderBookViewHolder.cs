/*
 * Caches the cells and separators of one include_row_item_ob row so that OrderBookAdapter finds
 * them once, when it inflates the row, and reuses them through the row's Tag afterwards. On each
 * full draw the adapter stores the status colours from GetRowBackGroundColor in objColors and
 * paints the background from their BackColor. It then passes the holder to
 * clsCommon.SetOrderBookGridLine, and to the fragment's GetTextViewByColIndex once per order
 * property.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using System;
using Java.Lang;
using WELTEVIA.APP.Classes;
using WELTEVIA.APP.DataHolder;

namespace WELTEVIA.APP.ViewHolder.OrderBookHolders
{
    /// <summary>
    /// Holds the twelve order book cells, the separator views and the row's current colours.
    /// </summary>
    public class OrderBookViewHolder : Java.Lang.Object
    {
        #region Declarations
            /// <summary>
            /// Bound in order to txtOBItem0 to txtOBItem11; the fragment's GetTextViewByColIndex
            /// chooses which cell shows a given property, keyed by the property's name.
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
            /// Handed, as part of the holder, to clsCommon.SetOrderBookGridLine along with the
            /// fragment's GridLineDirection and GridLineColor.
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
            public View hView1;
            /// <summary>
            /// Replaced on every full draw with the colours for the order's Status; for example,
            /// Pending with a Buy side gives BuyPending. It stays null until the first draw.
            /// </summary>
            public clsBlink objColors;
        #endregion
        /// <summary>
        /// Cells txtBhav0 to txtBhav11 pair with separators vLine0 to vLine11 by index.
        /// </summary>
        public OrderBookViewHolder(View v)
        {
            txtBhav0 = v.FindViewById<TextView>(Resource.Id.txtOBItem0);
            txtBhav1 = v.FindViewById<TextView>(Resource.Id.txtOBItem1);
            txtBhav2 = v.FindViewById<TextView>(Resource.Id.txtOBItem2);
            txtBhav3 = v.FindViewById<TextView>(Resource.Id.txtOBItem3);
            txtBhav4 = v.FindViewById<TextView>(Resource.Id.txtOBItem4);
            txtBhav5 = v.FindViewById<TextView>(Resource.Id.txtOBItem5);
            txtBhav6 = v.FindViewById<TextView>(Resource.Id.txtOBItem6);
            txtBhav7 = v.FindViewById<TextView>(Resource.Id.txtOBItem7);
            txtBhav8 = v.FindViewById<TextView>(Resource.Id.txtOBItem8);
            txtBhav9 = v.FindViewById<TextView>(Resource.Id.txtOBItem9);
            txtBhav10 = v.FindViewById<TextView>(Resource.Id.txtOBItem10);
            txtBhav11 = v.FindViewById<TextView>(Resource.Id.txtOBItem11);
            vLine0 = v.FindViewById<View>(Resource.Id.vViewOB0);
            vLine1 = v.FindViewById<View>(Resource.Id.vViewOB1);
            vLine2 = v.FindViewById<View>(Resource.Id.vViewOB2);
            vLine3 = v.FindViewById<View>(Resource.Id.vViewOB3);
            vLine4 = v.FindViewById<View>(Resource.Id.vViewOB4);
            vLine5 = v.FindViewById<View>(Resource.Id.vViewOB5);
            vLine6 = v.FindViewById<View>(Resource.Id.vViewOB6);
            vLine7 = v.FindViewById<View>(Resource.Id.vViewOB7);
            vLine8 = v.FindViewById<View>(Resource.Id.vViewOB8);
            vLine9 = v.FindViewById<View>(Resource.Id.vViewOB9);
            vLine10 = v.FindViewById<View>(Resource.Id.vViewOB10);
            vLine11 = v.FindViewById<View>(Resource.Id.vViewOB11);
            hView1 = v.FindViewById<View>(Resource.Id.hViewOB1);
        }
    }
}
