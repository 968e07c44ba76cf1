/*
 * Hosts a tabbed pager: a ViewPager backed by TabPagerAdaptor on the child fragment manager, and a
 * TabLayout whose tabs each get a custom view with a title and icon. Tab position i takes its icon
 * from imageResId[i] and its title from GetPageTitlaFromIndex(i), so both must follow the
 * adapter's page order. Selecting a page stores that page's title string resource ID in
 * clsStatic.iActionBarTitle and shows it in the action bar.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using WELTEVIA.APP;
using WELTEVIA.APP.Classes;
using WELTEVIA.APP.ViewHolder.TabPagerHolders;
using TalnoVex;

namespace WELTEVIA.APP
{
    public class WELTEVIATabFragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// One icon per tab, indexed by tab position.
        /// </summary>
        int[] imageResId = { Resource.Drawable.tabIconNews, Resource.Drawable.tabIconWindow, Resource.Drawable.tabIconSettings ,
            Resource.Drawable.tabIconProductSettings,Resource.Drawable.tabIconMessages };

        ViewPager pager;
        TabLayout tabLayout;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Android.Views.View view = inflater.Inflate(Resource.Layout.SearchTabLayout, container, false);
            pager = view.FindViewById<ViewPager>(Resource.Id.pager);
            tabLayout = view.FindViewById<TabLayout>(Resource.Id.tabLayout);

            // The pages are this fragment's children, so they follow its view when it is rebuilt.
            pager.Adapter = new TabPagerAdaptor(ChildFragmentManager);

            // Tab setup is posted to clsStatic.mHandler rather than run inline, and it replaces
            // each tab's view with one built from WELTEVIATabItem.
            Java.Lang.Runnable runnable = new Java.Lang.Runnable(() =>
            {
                try
                {
                    // SetupWithViewPager creates the tabs from the adapter, so custom views can
                    // only be set after it.
                    tabLayout.SetupWithViewPager(pager);

                    for (int i = 0; i < tabLayout.TabCount; i++)
                    {
                        // Each tab view is inflated without a parent before being attached with
                        // SetCustomView.
                        Android.Views.View tabView = LayoutInflater.From(Activity.BaseContext).Inflate(Resource.Layout.WELTEVIATabItem, null);
                        TextView tabMsg = tabView.FindViewById<TextView>(Resource.Id.txtTitle);
                        tabMsg.SetText(GetPageTitlaFromIndex(i));
                        ImageView tabIcon = tabView.FindViewById<ImageView>(Resource.Id.txtImage);

                        tabIcon.SetImageResource(imageResId[i]);
                        tabLayout.GetTabAt(i).SetCustomView(tabView);

                    }
                }
                catch (Exception ex)
                {
                    clsErrorWrite.WriteLogFiles(ex);
                }
            });
            clsStatic.mHandler.Post(runnable);
            // The handler is attached at once, while the tab setup above runs later on
            // clsStatic.mHandler.
            pager.PageSelected += Pager_PageSelected;
            return view;
        }

        private void Pager_PageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            try
            {
                AppCompatActivity appCompatActivity = (AppCompatActivity)this.Activity;

                // Stores the string resource ID, not the text, for use by other code reading
                // clsStatic.
                clsStatic.iActionBarTitle = GetPageTitlaFromIndex(e.Position);

                appCompatActivity.SupportActionBar.SetTitle(clsStatic.iActionBarTitle);
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Returns a string resource ID for a tab position; any position outside 0 to 4 falls back
        /// to the News title.
        /// </summary>
        private int GetPageTitlaFromIndex(int index)
        {
            switch (index)
            {

                case 0:
                    return Resource.String.tabTitleNews;
                case 1:
                    return Resource.String.tabTitleWindow;
                case 2:
                    return Resource.String.tabTitleSettings;
                case 3:
                    return Resource.String.tabTitleProductSettings;
                case 4:
                    return Resource.String.tabTitleMessages;
                default:
                    return Resource.String.tabTitleNews;
            }
        }


    }
}
