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


namespace WELTEVIA.APP.ViewHolder.TradeBookHolders
{
    #region Sorting

    /// <summary>
    /// Sorts newest first by comparing y to x. If either time fails to parse, the pair counts as
    /// equal.
    /// </summary>
    public class TradeBookSort : IComparer<clsTradeEntryHolder>
    {
        public int Compare(clsTradeEntryHolder x, clsTradeEntryHolder y)
        {
            try
            {
                DateTime dt2;
                dt2 = Convert.ToDateTime(y.UpdateTime);
                return dt2.CompareTo(Convert.ToDateTime(x.UpdateTime));
            }
            catch
            {
            }
            return 0;
        }
    }

    #endregion

    #region TradeBookAdapter

    public class TradeBookAdapter : GridRowAdapter<clsTradeEntryHolder, TradeBookViewHolder>
    {
        #region Declarations

        private TradeBookFragment frgTradeBook;

        #endregion

        #region Constructor

        /// <summary>
        /// Holds the fragment's list without copying it. cont.Activity must be non-null at
        /// construction time.
        /// </summary>
        public TradeBookAdapter(TradeBookFragment cont, List<clsTradeEntryHolder> results) : base(cont.Activity.BaseContext, results)
        {
            frgTradeBook = cont;
        }

        #endregion

        #region Overriden Methods

        protected override int RowLayout => Resource.Layout.Item_TradeBook;

        protected override TradeBookViewHolder NewHolder(View convertView) => new TradeBookViewHolder(convertView);

        protected override void DrawRow(View convertView, TradeBookViewHolder objHolder, clsTradeEntryHolder row)
        {
            // Only the exact string "Buy" gets buy colours. Anything else, null included, uses
            // sell colours.
            objHolder.objColors = GetRowBackGroundColor(row.BuyOrSell);
            convertView.SetBackgroundColor(objHolder.objColors.BackColor);
            clsCommon.SetTradeBookGridLine(objHolder, frgTradeBook.GridLineDirection,false,frgTradeBook.GridLineColor);
        }

        protected override void SetColumn(TradeBookViewHolder objHolder, string colName, string val)
        {
            frgTradeBook.GetTextViewByColIndex(objHolder, colName, val, false);
        }

        #endregion

        #region Set Background Color

        clsBlink GetRowBackGroundColor(string bos)
        {
            if (bos == "Buy")
            {
                return frgTradeBook.BuyTrade;
            }
            else
                return frgTradeBook.SellTrade;
        }


        #endregion
    }

    #endregion
}
