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


namespace WELTEVIA.APP.ViewHolder.NewsHolders
{
    /// <summary>
    /// News list, with the activity's RowColor for every row.
    /// </summary>
    public class NewsAdapter : GridRowAdapter<clsNewsBind, NewsViewHolder>
    {
        /// <summary>
        /// Newest first by Time, as the activity lists the news. If either time fails to parse,
        /// the pair counts as equal.
        /// </summary>
        public class NewsItemSort : IComparer<clsNewsBind>
        {
            public int Compare(clsNewsBind x, clsNewsBind y)
            {
                try
                {
                    return Convert.ToDateTime(y.Time).CompareTo(Convert.ToDateTime(x.Time));
                }
                catch
                {
                }
                return 0;
            }
        }

        #region Declarations

        private NewsActivity actNews;

        #endregion

        #region Constructor

        public NewsAdapter(NewsActivity cont, List<clsNewsBind> results) : base(cont.BaseContext, results)
        {
            actNews = cont;
        }

        #endregion

        #region Overriden Methods

        protected override int RowLayout => Resource.Layout.PriceRow;

        protected override NewsViewHolder NewHolder(View convertView) => new NewsViewHolder(convertView);

        protected override void DrawRow(View convertView, NewsViewHolder objHolder, clsNewsBind row)
        {
            // Every row shares the activity's RowColor. Unlike the trade book, there is no buy or
            // sell split.
            objHolder.objColors = actNews.RowColor;
            convertView.SetBackgroundColor(objHolder.objColors.BackColor);
            clsCommon.SetNewsGridLine(objHolder, actNews.GridLineDirection,false,actNews.GridLineColor);
        }

        protected override void SetColumn(NewsViewHolder objHolder, string colName, string val)
        {
            actNews.GetTextViewByColIndex(objHolder, colName, val, false);
        }

        #endregion
    }
}
