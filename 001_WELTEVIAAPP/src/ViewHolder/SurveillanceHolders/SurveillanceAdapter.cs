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
    /// <summary>
    /// Client surveillance list. It uses the same 2 s redraw throttle as the trade book, but with
    /// one row colour for every row.
    /// </summary>
    internal class SurveillanceAdapter : GridRowAdapter<clsSurveillanceHolder, SurveillanceViewHolder>
    {
        #region Declarations

        private SurveillanceFragment frgSurveillance;

        #endregion

        #region Constructor

        public SurveillanceAdapter(SurveillanceFragment cont, List<clsSurveillanceHolder> results) : base(cont.Activity.BaseContext, results)
        {
            frgSurveillance = cont;
        }

        #endregion

        #region Overriden Methods

        protected override int RowLayout => Resource.Layout.Item_Surveiillance;

        protected override SurveillanceViewHolder NewHolder(View convertView) => new SurveillanceViewHolder(convertView);

        protected override void DrawRow(View convertView, SurveillanceViewHolder objHolder, clsSurveillanceHolder row)
        {
            // Every row shares the fragment's RowColor. Unlike the trade book, there is no buy or
            // sell split.
            objHolder.objColors = frgSurveillance.RowColor;
            convertView.SetBackgroundColor(objHolder.objColors.BackColor);
            clsCommon.SetSurveillanceGridLine(objHolder, frgSurveillance.GridLineDirection,false,frgSurveillance.GridLineColor);
        }

        protected override void SetColumn(SurveillanceViewHolder objHolder, string colName, string val)
        {
            frgSurveillance.GetTextViewByColIndex(objHolder, colName, val, false);
        }

        #endregion
    }
}
