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
    /// Net position list, with the fragment's RowColor for every row.
    /// </summary>
    public class NetPositionAdapter : GridRowAdapter<clsNetPositionHolder, NetPositionViewHolder>
    {
        #region Declarations

        private NetPositionFragment frgNetPosition;

        #endregion

        #region Constructor

        public NetPositionAdapter(NetPositionFragment cont, List<clsNetPositionHolder> results) : base(cont.Activity.BaseContext, results)
        {
            frgNetPosition = cont;
        }

        #endregion

        #region Overriden Methods

        protected override int RowLayout => Resource.Layout.NetPositionRow;

        protected override NetPositionViewHolder NewHolder(View convertView) => new NetPositionViewHolder(convertView);

        protected override void DrawRow(View convertView, NetPositionViewHolder objHolder, clsNetPositionHolder row)
        {
            // Every row shares the fragment's RowColor. Unlike the trade book, there is no buy or
            // sell split.
            objHolder.objColors = frgNetPosition.RowColor;
            convertView.SetBackgroundColor(objHolder.objColors.BackColor);
            clsCommon.SetNetPositionGridLine(objHolder, frgNetPosition.GridLineDirection,false,frgNetPosition.GridLineColor);
        }

        protected override void SetColumn(NetPositionViewHolder objHolder, string colName, string val)
        {
            frgNetPosition.GetTextViewByColIndex(objHolder, colName, val, false);
        }

        #endregion
    }
}
