/*
 * Caches the child views of one NetPositionRow so that NetPositionAdapter looks them up once, when
 * it inflates a row, and reuses them through the row's Tag on every later draw of that recycled
 * view. On each full draw the adapter sets objColors from the fragment's RowColor and paints the
 * row background from its BackColor. It then hands the whole holder to
 * clsCommon.SetNetPositionGridLine for the separators, and passes it to the fragment's
 * GetTextViewByColIndex once for each property value of the position shown.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using System;
using Java.Lang;
using WELTEVIA.APP.Classes;
using WELTEVIA.APP.DataHolder;

namespace WELTEVIA.APP.ViewHolder.NetPositionHolders
{
    /// <summary>
    /// Holds the sixteen net position cells, the separator views and the row colours.
    /// </summary>
    public class NetPositionViewHolder : Java.Lang.Object
    {
        #region Declarations
            /// <summary>
            /// Value cells for columns 0 to 15, each bound to the txtNetItem id with the same
            /// number; the fragment's GetTextViewByColIndex picks which cell a property value lands
            /// in, keyed by the property's name.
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
            public TextView txtBhav12;
            public TextView txtBhav13;
            public TextView txtBhav14;
            public TextView txtBhav15;
            /// <summary>
            /// Separator views that clsCommon.SetNetPositionGridLine receives as part of the
            /// holder, together with the fragment's GridLineDirection and GridLineColor.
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
            public View vLine12;
            public View vLine13;
            public View vLine14;
            public View vLine15;
            /// <summary>
            /// One further separator, looked up by hViewNet1 rather than by a column number.
            /// </summary>
            public View hView1;
            /// <summary>
            /// Not set by the constructor, so it stays null until GetView assigns the fragment's
            /// RowColor; the adapter then reads BackColor from it for the row background.
            /// </summary>
            public clsBlink objColors;
        #endregion
        /// <summary>
        /// Cells txtBhav0 to txtBhav15 pair with separators vLine0 to vLine15 by index.
        /// </summary>
        public NetPositionViewHolder(View v)
        {
            // FindViewById searches only this inflated row and yields null for an id the layout
            // lacks, so a cell whose id is absent stays null here instead of failing at
            // construction.
            txtBhav0 = v.FindViewById<TextView>(Resource.Id.txtNetItem0);
            txtBhav1 = v.FindViewById<TextView>(Resource.Id.txtNetItem1);
            txtBhav2 = v.FindViewById<TextView>(Resource.Id.txtNetItem2);
            txtBhav3 = v.FindViewById<TextView>(Resource.Id.txtNetItem3);
            txtBhav4 = v.FindViewById<TextView>(Resource.Id.txtNetItem4);
            txtBhav5 = v.FindViewById<TextView>(Resource.Id.txtNetItem5);
            txtBhav6 = v.FindViewById<TextView>(Resource.Id.txtNetItem6);
            txtBhav7 = v.FindViewById<TextView>(Resource.Id.txtNetItem7);
            txtBhav8 = v.FindViewById<TextView>(Resource.Id.txtNetItem8);
            txtBhav9 = v.FindViewById<TextView>(Resource.Id.txtNetItem9);
            txtBhav10 = v.FindViewById<TextView>(Resource.Id.txtNetItem10);
            txtBhav11 = v.FindViewById<TextView>(Resource.Id.txtNetItem11);
            txtBhav12 = v.FindViewById<TextView>(Resource.Id.txtNetItem12);
            txtBhav13 = v.FindViewById<TextView>(Resource.Id.txtNetItem13);
            txtBhav14 = v.FindViewById<TextView>(Resource.Id.txtNetItem14);
            txtBhav15 = v.FindViewById<TextView>(Resource.Id.txtNetItem15);
            vLine0 = v.FindViewById<View>(Resource.Id.vViewNet0);
            vLine1 = v.FindViewById<View>(Resource.Id.vViewNet1);
            vLine2 = v.FindViewById<View>(Resource.Id.vViewNet2);
            vLine3 = v.FindViewById<View>(Resource.Id.vViewNet3);
            vLine4 = v.FindViewById<View>(Resource.Id.vViewNet4);
            vLine5 = v.FindViewById<View>(Resource.Id.vViewNet5);
            vLine6 = v.FindViewById<View>(Resource.Id.vViewNet6);
            vLine7 = v.FindViewById<View>(Resource.Id.vViewNet7);
            vLine8 = v.FindViewById<View>(Resource.Id.vViewNet8);
            vLine9 = v.FindViewById<View>(Resource.Id.vViewNet9);
            vLine10 = v.FindViewById<View>(Resource.Id.vViewNet10);
            vLine11 = v.FindViewById<View>(Resource.Id.vViewNet11);
            vLine12 = v.FindViewById<View>(Resource.Id.vViewNet12);
            vLine13 = v.FindViewById<View>(Resource.Id.vViewNet13);
            vLine14 = v.FindViewById<View>(Resource.Id.vViewNet14);
            vLine15 = v.FindViewById<View>(Resource.Id.vViewNet15);
            hView1 = v.FindViewById<View>(Resource.Id.hViewNet1);
        }
    }
}
