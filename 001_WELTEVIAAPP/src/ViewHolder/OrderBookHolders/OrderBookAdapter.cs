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


namespace WELTEVIA.APP.ViewHolder.OrderBookHolders
{
    #region Sorting

    /// <summary>
    /// Sorts newest first by comparing y to x, as TradeBookSort does. If either time fails to
    /// parse, the pair counts as equal.
    /// </summary>
    public class OrderBookSort : IComparer<clsOrderEntryHolder>
    {
        public int Compare(clsOrderEntryHolder x, clsOrderEntryHolder y)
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

    #region OrderBookAdapter

    /// <summary>
    /// Order book list; each row takes the colours of its order status. The header row
    /// (include_row_item_ob) is the same layout as the rows, so cells line up.
    /// </summary>
    public class OrderBookAdapter : GridRowAdapter<clsOrderEntryHolder, OrderBookViewHolder>
    {
        #region Declarations

        private OrderBookFragment frgOrderBook;

        #endregion

        #region Constructor

        /// <summary>
        /// Holds the fragment's list without copying it. cont.Activity must be non-null at
        /// construction time.
        /// </summary>
        public OrderBookAdapter(OrderBookFragment cont, List<clsOrderEntryHolder> results) : base(cont.Activity.BaseContext, results)
        {
            frgOrderBook = cont;
        }

        #endregion

        #region Overriden Methods

        protected override int RowLayout => Resource.Layout.include_row_item_ob;

        protected override OrderBookViewHolder NewHolder(View convertView) => new OrderBookViewHolder(convertView);

        protected override void DrawRow(View convertView, OrderBookViewHolder objHolder, clsOrderEntryHolder row)
        {
            objHolder.objColors = GetRowBackGroundColor(row);
            convertView.SetBackgroundColor(objHolder.objColors.BackColor);
            clsCommon.SetOrderBookGridLine(objHolder, frgOrderBook.GridLineDirection,false,frgOrderBook.GridLineColor);
        }

        protected override void SetColumn(OrderBookViewHolder objHolder, string colName, string val)
        {
            frgOrderBook.GetTextViewByColIndex(objHolder, colName, val, false);
        }

        #endregion

        #region Set Background Color

        /// <summary>
        /// Pending orders take the buy or sell pending colours; in-between states such as
        /// Cancelling take the Updating colours.
        /// </summary>
        clsBlink GetRowBackGroundColor(clsOrderEntryHolder order)
        {
            switch (order.Status)
            {
                case "Executed":
                    return frgOrderBook.Executed;
                case "Submitted":
                    return frgOrderBook.Submitted;
                case "Cancelled":
                    return frgOrderBook.Cancelled;
                case "Rejected":
                    return frgOrderBook.Rejected;
                case "Pending":
                    return order.BuyOrSell == "Buy" ? frgOrderBook.BuyPending : frgOrderBook.SellPending;
                case "Placed":
                    return frgOrderBook.Placed;
                default:
                    return frgOrderBook.Updating;
            }
        }

        #endregion
    }

    #endregion
}
