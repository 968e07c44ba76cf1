/*
 * Supplies five tab pages to a FragmentPagerAdapter, each paired with a one-letter title. The
 * constructor creates one fragment of each kind and stores it in a static field. GetItem then
 * hands back those same instances by position 0 to 4, and GetPageTitleFormatted maps the same
 * positions to titles. Count comes from the public static int_items, so changing it changes how
 * many positions the pager asks for.
 */
using Android.Support.V4.App;
using System;
using Java.Lang;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using ICharSequence = Java.Lang.ICharSequence;

namespace WELTEVIA.APP.ViewHolder.TabPagerHolders
{
    public class TabPagerAdaptor : FragmentPagerAdapter
    {
        /// <summary>
        /// These fields are static, so every construction replaces the fragments for all instances
        /// of the adapter.
        /// </summary>
        static MarketWatchFragment objMarketFrg;
        static OrderBookFragment objOrderBookFrg;
        static TradeBookFragment objTradeBookFrg;
        static NetPositionFragment objNetPositionFrg;
        static SurveillanceFragment objSurveillanceFrg;
        /// <summary>
        /// Positions from 5 up to this value would get a null fragment from GetItem.
        /// </summary>
        public static int int_items = 5;
        public TabPagerAdaptor(FragmentManager frg) : base(frg)
        {
            objMarketFrg = new MarketWatchFragment();
            objOrderBookFrg = new OrderBookFragment();
            objTradeBookFrg = new TradeBookFragment();
            objNetPositionFrg = new NetPositionFragment();
            objSurveillanceFrg = new SurveillanceFragment();
        }
        public override ICharSequence GetPageTitleFormatted(int position)
        {
            // Any position outside 0 to 4 falls back to this title.
            ICharSequence title = new Java.Lang.String("M");
            switch (position)
            {
                case 0:
                    title = new Java.Lang.String("M");
                    break;
                case 1:
                    title = new Java.Lang.String("O");
                    break;
                case 2:
                    title = new Java.Lang.String("T");
                    break;
                case 3:
                    title = new Java.Lang.String("N");
                    break;
                case 4:
                    title = new Java.Lang.String("S");
                    break;
            }
            return title;
        }
        /// <summary>
        /// Returns the cached instance, not a new fragment. FragmentPagerAdapter calls GetItem only
        /// when the fragment for a position is not already in the FragmentManager.
        /// </summary>
        public override Fragment GetItem(int position)
        {
            switch (position)
            {
                case 0:
                    return objMarketFrg;
                case 1:
                    return objOrderBookFrg;
                case 2:
                    return objTradeBookFrg;
                case 3:
                    return objNetPositionFrg;
                case 4:
                    return objSurveillanceFrg;
            }
            // Reached for any position outside 0 to 4.
            return null;
        }
        public override Int32 Count => int_items;
    }
}
