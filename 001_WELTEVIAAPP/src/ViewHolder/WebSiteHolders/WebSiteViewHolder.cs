/*
 * Caches the views of one price row: symbol, lot, direction arrow, day change, price, symbol id
 * and the layout that is highlighted on updates. Each is looked up once by id. WebSiteAdapter
 * keeps the holder in the row's Tag and, for each live update, colors rlUpdater and changes the
 * price text.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using System;
using Java.Lang;

namespace WELTEVIA.APP.ViewHolder.WebSiteHolders
{
    public class WebSiteViewHolder : Java.Lang.Object
    {
        #region Declarations
        public TextView txtWebSiteSymbol;
        public TextView txtWebSiteLotDesc;
        public ImageView imgWebSiteDir;
        public TextView txtWebSiteDayChg;
        public TextView txtWebSitePrice;

        //For MW
        public TextView txtWebSiteSymbolID;
        /// <summary>
        /// The adapter colors this layout when a price updates, and the drain task later resets it
        /// to transparent.
        /// </summary>
        public RelativeLayout rlUpdater;

        #endregion
        /// <summary>
        /// Any id missing from the inflated layout leaves its field null.
        /// </summary>
        public WebSiteViewHolder(View v)
        {
            txtWebSiteSymbol = v.FindViewById<TextView>(Resource.Id.txtWebSiteSymbol);
            txtWebSiteLotDesc = v.FindViewById<TextView>(Resource.Id.txtWebSiteLotDesc);
            txtWebSiteDayChg = v.FindViewById<TextView>(Resource.Id.txtWebSiteDayChg);
            imgWebSiteDir = v.FindViewById<ImageView>(Resource.Id.imgWebSiteDir);
            txtWebSitePrice = v.FindViewById<TextView>(Resource.Id.txtWebSitePrice);
            txtWebSiteSymbolID = v.FindViewById<TextView>(Resource.Id.txtWebSiteSymbolID);
            rlUpdater = v.FindViewById<RelativeLayout>(Resource.Id.rlUpdater);
        }
    }
}
