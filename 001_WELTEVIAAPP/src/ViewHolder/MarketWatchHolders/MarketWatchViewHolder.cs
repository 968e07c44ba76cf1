/*
 * Finds a market watch row's child views once, when the row is created, so later binding reads
 * these fields rather than searching the view tree again. Deriving from Java.Lang.Object is what
 * lets an instance be stored as an Android view Tag.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using System;
using Java.Lang;

namespace WELTEVIA.APP.ViewHolder.MarketWatchHolders
{
    /// <summary>
    /// Caches the market watch row's child views; kept in the row's Tag.
    /// </summary>
    public class MarketWatchViewHolder : Java.Lang.Object
    {
        #region Declarations
        public TextView txtSymbol;
        public TextView txtValueDate;
        public TextView txtTime;
        public TextView txtDayChg;
        public TextView txtBid;
        public TextView txtAsk;
        public TextView txtHigh;
        public TextView txtLow;
        /// <summary>
        /// Shown instead of txtBid/txtAsk while trading is switched on.
        /// </summary>
        public Android.Support.V7.Widget.AppCompatButton btnBid;
        /// <summary>
        /// Ask-side counterpart of btnBid, shown under the same trading rule.
        /// </summary>
        public Android.Support.V7.Widget.AppCompatButton btnAsk;
        #endregion

        /// <summary>
        /// v must be the inflated market watch row; FindViewById returns null for an id the layout
        /// lacks, so any field here may be null if the layout changes.
        /// </summary>
        public MarketWatchViewHolder(View v)
        {
            txtSymbol = v.FindViewById<TextView>(Resource.Id.txtSymbolMarketWatch);
            txtValueDate = v.FindViewById<TextView>(Resource.Id.txtValueDateMarketWatch);
            txtTime = v.FindViewById<TextView>(Resource.Id.txtTimeMarketWatch);
            txtDayChg = v.FindViewById<TextView>(Resource.Id.txtDayChgMarketWatch);
            txtBid = v.FindViewById<TextView>(Resource.Id.txtBidMarketWatch);
            txtAsk = v.FindViewById<TextView>(Resource.Id.txtAskMarketWatch);
            txtHigh = v.FindViewById<TextView>(Resource.Id.txtHighMarketWatch);
            txtLow = v.FindViewById<TextView>(Resource.Id.txtLowMarketWatch);
            btnBid = v.FindViewById<Android.Support.V7.Widget.AppCompatButton>(Resource.Id.btnBidMarketWatch);
            btnAsk = v.FindViewById<Android.Support.V7.Widget.AppCompatButton>(Resource.Id.btnAskMarketWatch);
        }
    }
}
