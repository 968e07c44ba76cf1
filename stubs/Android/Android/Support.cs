// Stands in for Android's support libraries (Xamarin.Android.Support bindings): fragments and their transactions,
// FragmentPagerAdapter/ViewPager/TabLayout, DrawerLayout, NavigationView, AppCompat activity/dialogs/widgets,
// NotificationCompat. Only the members the app calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidHost;

namespace Android.Support.V4.App
{
    public class Fragment : Java.Lang.Object
    {
        internal int State;              // 0 none, 1 created (view made, activity created), 2 started, 3 resumed
        internal bool MenuVisible = true;
        internal int ContainerId;
        internal ViewGroup Container;
        internal int PageIndex = -1;

        public FragmentActivity Activity { get; internal set; }
        public Context Context => Activity;
        public Android.Content.Res.Resources Resources => Activity.Resources;
        public FragmentManager FragmentManager { get; internal set; }
        /// <summary>Child fragments are kept by the activity's manager here, which moves them with the activity; no parent fragment
        /// is removed or rebuilt on its own in this host.</summary>
        public FragmentManager ChildFragmentManager => FragmentManager;
        public Android.Views.View View { get; internal set; }
        public bool HasOptionsMenu { get; set; }
        public bool RetainInstance { get; set; }

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroy() { }
        public virtual void OnSaveInstanceState(Bundle outState) { }
        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data) { }

        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual void OnPrepareOptionsMenu(IMenu menu) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnCreateContextMenu(IContextMenu menu, Android.Views.View v, IContextMenuContextMenuInfo menuInfo) { }
        public virtual bool OnContextItemSelected(IMenuItem item) => false;

        public void RegisterForContextMenu(Android.Views.View view) { view.ContextMenuOwner = this; }
        public void StartActivity(Intent intent) { Activities.Start(intent, Activity, -1, null); }
        public void StartActivityForResult(Intent intent, int requestCode) { Activities.Start(intent, Activity, requestCode, this); }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<Action> ops = new List<Action>();
        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        public FragmentTransaction Add(int containerViewId, Fragment fragment) { ops.Add(() => manager.AddNow(fragment, containerViewId, null)); return this; }
        /// <summary>
        /// The tag is dropped in this stub, while Android keeps it so the fragment can be found by
        /// tag later.
        /// </summary>
        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) => Add(containerViewId, fragment);
        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            ops.Add(() =>
            {
                // Fragments added to this container as pager pages are left in place; Android's
                // replace removes every fragment in the container.
                foreach (var f in manager.Added.Where(f => f.ContainerId == containerViewId && f.PageIndex < 0).ToList()) manager.RemoveNow(f);
                manager.AddNow(fragment, containerViewId, null);
            });
            return this;
        }
        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag) => Replace(containerViewId, fragment);
        public FragmentTransaction Remove(Fragment fragment) { ops.Add(() => manager.RemoveNow(fragment)); return this; }

        /// <summary>As on Android the transaction runs on the UI thread's next turn (or when the activity starts).</summary>
        public int Commit() { manager.Enqueue(ops); return 0; }
        /// <summary>
        /// Neither Commit nor this method checks whether state was saved, while Android's Commit
        /// throws IllegalStateException after OnSaveInstanceState.
        /// </summary>
        public int CommitAllowingStateLoss() => Commit();
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal readonly FragmentActivity Activity;
        internal readonly List<Fragment> Added = new List<Fragment>();
        readonly List<Action> pending = new List<Action>();

        internal FragmentManager(FragmentActivity activity) { Activity = activity; }

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);
        /// <summary>
        /// This stub always returns true, whereas Android returns whether any pending transaction
        /// was actually executed.
        /// </summary>
        public bool ExecutePendingTransactions() { ExecPending(); return true; }

        internal void Enqueue(List<Action> ops)
        {
            lock (pending) pending.AddRange(ops);
            Looper.MainLooper.Post(ExecPending);
        }

        internal void ExecPending()
        {
            List<Action> ops;
            lock (pending) { ops = pending.ToList(); pending.Clear(); }
            foreach (var op in ops) op();
        }

        internal void AddNow(Fragment f, int containerId, ViewGroup container, int pageIndex = -1)
        {
            // Adding a fragment that is already added does nothing here, whereas Android throws
            // IllegalStateException ("Fragment already added").
            if (Added.Contains(f)) return;
            f.Activity = Activity;
            f.FragmentManager = this;
            f.ContainerId = containerId;
            f.Container = container;
            f.PageIndex = pageIndex;
            Added.Add(f);
            MoveToState(f, Math.Max(1, Activity.State));
            Activity.OptionsMenu = null;
        }

        internal void RemoveNow(Fragment f)
        {
            if (!Added.Remove(f)) return;
            MoveToState(f, 0);
            Activity.OptionsMenu = null;
        }

        internal void DispatchState(int state)
        {
            foreach (var f in Added.ToList()) MoveToState(f, state);
        }

        internal void MoveToState(Fragment f, int target)
        {
            if (f.State < 1 && target >= 1)
            {
                f.State = 1;
                // OnCreate, OnCreateView and OnActivityCreated always receive a null Bundle here,
                // so no saved state reaches a fragment, while Android passes the saved state when
                // the fragment is recreated.
                f.OnCreate(null);
                var container = f.Container ?? Activity.FindViewById(f.ContainerId) as ViewGroup;
                f.Container = container;
                var view = f.OnCreateView(LayoutInflater.From(Activity), container, null);
                f.View = view;
                if (view != null && container != null)
                {
                    if (container is Android.Support.V4.View.ViewPager pager) pager.AddPage(view, f.PageIndex);
                    else container.AddView(view);
                }
                f.OnActivityCreated(null);
            }
            if (f.State < 2 && target >= 2) { f.State = 2; f.OnStart(); }
            if (f.State < 3 && target >= 3) { f.State = 3; f.OnResume(); }
            if (f.State == 3 && target < 3) { f.State = 2; f.OnPause(); }
            if (f.State == 2 && target < 2) { f.State = 1; f.OnStop(); }
            if (f.State == 1 && target < 1)
            {
                f.State = 0;
                f.OnDestroy();
                if (f.View != null && f.View.ParentGroup != null) f.View.ParentGroup.RemoveChild(f.View);
                f.View = null;
            }
        }
    }

    public class FragmentActivity : Android.App.Activity
    {
        FragmentManager fragments;
        public FragmentManager SupportFragmentManager => fragments ?? (fragments = new FragmentManager(this));

        internal override void PerformStart()
        {
            base.PerformStart();
            SupportFragmentManager.ExecPending();
            SupportFragmentManager.DispatchState(2);
        }
        internal override void PerformResume() { base.PerformResume(); SupportFragmentManager.DispatchState(3); }
        internal override void PerformPause() { SupportFragmentManager.DispatchState(2); base.PerformPause(); }
        internal override void PerformStop() { SupportFragmentManager.DispatchState(1); base.PerformStop(); }
        internal override void PerformDestroy() { SupportFragmentManager.DispatchState(0); base.PerformDestroy(); }

        internal IEnumerable<Fragment> MenuFragments =>
            SupportFragmentManager.Added.Where(f => f.State >= 1 && f.HasOptionsMenu && f.MenuVisible).ToList();

        internal override Menu BuildOptionsMenu()
        {
            if (OptionsMenu == null)
            {
                var menu = base.BuildOptionsMenu();
                foreach (var f in MenuFragments) f.OnCreateOptionsMenu(menu, MenuInflater);
            }
            return OptionsMenu;
        }

        internal void PrepareOptionsMenu(Menu menu)
        {
            OnPrepareOptionsMenu(menu);
            foreach (var f in MenuFragments) f.OnPrepareOptionsMenu(menu);
        }

        internal override bool DispatchOptionsItem(IMenuItem item)
        {
            if (base.DispatchOptionsItem(item)) return true;
            foreach (var f in MenuFragments) if (f.OnOptionsItemSelected(item)) return true;
            return false;
        }

        // As the support library does: every added fragment is asked, shown or not.
        internal override bool DispatchContextItem(IMenuItem item)
        {
            if (base.DispatchContextItem(item)) return true;
            foreach (var f in SupportFragmentManager.Added.ToList()) if (f.State >= 1 && f.OnContextItemSelected(item)) return true;
            return false;
        }
    }

    public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        readonly FragmentManager manager;
        protected FragmentPagerAdapter(FragmentManager fm) { manager = fm; }
        public abstract Fragment GetItem(int position);

        internal override object InstantiateItem(ViewGroup container, int position)
        {
            var f = GetItem(position);
            if (f != null) manager.AddNow(f, container.Id, container, position);
            return f;
        }

        internal override void SetPrimaryItem(int position, IEnumerable<object> items)
        {
            foreach (var f in items.OfType<Fragment>()) f.MenuVisible = f.PageIndex == position;
            manager.Activity.OptionsMenu = null;
        }
    }

    public class NotificationCompat : Java.Lang.Object
    {
        public abstract class Style : Java.Lang.Object { }

        public class BigTextStyle : Style
        {
            internal string Text;
            public BigTextStyle() { }
            public BigTextStyle BigText(string cs) { Text = cs; return this; }
        }

        public class Builder : Java.Lang.Object
        {
            string title, text, ticker;
            public Builder(Context context) { }
            public Builder(Context context, string channelId) { }
            public Builder SetContentTitle(string title) { this.title = title; return this; }
            public Builder SetContentText(string text) { this.text = text; return this; }
            public Builder SetTicker(string tickerText) { ticker = tickerText; return this; }
            /// <summary>
            /// The icon, time, auto-cancel, style, content intent and sound setters only return the
            /// builder and store nothing, so a BigTextStyle's text never reaches the notification,
            /// unlike Android, which keeps all of them.
            /// </summary>
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetLargeIcon(Android.Graphics.Bitmap icon) => this;
            public Builder SetWhen(long when) => this;
            public Builder SetAutoCancel(bool autoCancel) => this;
            public Builder SetStyle(Style style) => this;
            public Builder SetContentIntent(Android.App.PendingIntent intent) => this;
            public Builder SetSound(Android.Net.Uri sound) => this;
            /// <summary>
            /// When no content title is set, the ticker text becomes the title; Android does not
            /// show the ticker as the title.
            /// </summary>
            public Android.App.Notification Build() => new Android.App.Notification { Title = title ?? ticker, Text = text };
        }
    }
}

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;
        internal virtual object InstantiateItem(ViewGroup container, int position) => null;
        internal virtual void SetPrimaryItem(int position, IEnumerable<object> items) { }
    }

    /// <summary>Pages within one of the current page are made (Android's default off-screen limit); made pages stay.</summary>
    public class ViewPager : ViewGroup
    {
        public ViewPager(Context context) : base(context) { }

        PagerAdapter adapter;
        int current;
        readonly Dictionary<int, object> items = new Dictionary<int, object>();
        internal readonly Dictionary<Android.Views.View, int> PageOf = new Dictionary<Android.Views.View, int>();
        internal Android.Support.Design.Widget.TabLayout Tabs;

        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter = value;
                items.Clear();
                current = 0;
                Looper.MainLooper.Post(Populate);
            }
        }

        public int CurrentItem
        {
            get => current;
            set
            {
                // An out-of-range or adapter-less CurrentItem is ignored here, whereas Android
                // clamps the value to the first or last page.
                if (adapter == null || value < 0 || value >= adapter.Count) return;
                bool changed = value != current;
                current = value;
                Populate();
                if (changed) PageSelected?.Invoke(this, new PageSelectedEventArgs(value));
            }
        }

        public event EventHandler<PageSelectedEventArgs> PageSelected;

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position) { Position = position; }
            public int Position { get; }
        }

        internal void Populate()
        {
            if (adapter == null) return;
            for (int p = Math.Max(0, current - 1); p <= Math.Min(adapter.Count - 1, current + 1); p++)
                if (!items.ContainsKey(p)) items[p] = adapter.InstantiateItem(this, p);
            adapter.SetPrimaryItem(current, items.Values);
        }

        internal void AddPage(Android.Views.View view, int position)
        {
            AddView(view);
            PageOf[view] = position;
            children.Sort((a, b) => (PageOf.TryGetValue(a, out var x) ? x : 0).CompareTo(PageOf.TryGetValue(b, out var y) ? y : 0));
        }

        internal bool IsCurrentPage(Android.Views.View child) => !PageOf.TryGetValue(child, out var p) || p == current;
    }
}

namespace Android.Support.V4.Widget
{
    public class DrawerLayout : ViewGroup
    {
        public DrawerLayout(Context context) : base(context) { }
        internal bool Open;
        /// <summary>
        /// A single flag stands for every drawer and the gravity argument is ignored, while Android
        /// tracks each drawer by its gravity.
        /// </summary>
        public bool IsDrawerOpen(int drawerGravity) => Open;
        public void OpenDrawer(int gravity) { Open = true; }
        public void CloseDrawer(int gravity) { Open = false; }
        public void CloseDrawers() { Open = false; }

        internal static bool IsDrawer(Android.Views.View v) =>
            v is Android.Support.Design.Widget.NavigationView ||
            (v.LayoutGravity ?? "").Split('|').Any(g => g == "start" || g == "left" || g == "end" || g == "right");
    }

    public class TextViewCompat : Java.Lang.Object
    {
        public static void SetTextAppearance(TextView textView, int resId) { textView.TextAppearance = resId; }
    }
}

namespace Android.Support.V7.Widget
{
    public class AppCompatButton : Button
    {
        public AppCompatButton(Context context) : base(context) { }
    }

    public class SwitchCompat : CompoundButton
    {
        public SwitchCompat(Context context) : base(context) { }
    }

    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
        internal string Title = "";
    }
}

namespace Android.Support.V7.App
{
    public class ActionBar : Java.Lang.Object
    {
        readonly Context context;
        internal Android.Support.V7.Widget.Toolbar Toolbar;
        string title = "";
        internal ActionBar(Context context) { this.context = context; }

        public string Title
        {
            get => title;
            set { title = value ?? ""; if (Toolbar != null) Toolbar.Title = title; }
        }
        public void SetTitle(int resId) { Title = context.GetString(resId); }
        /// <summary>
        /// Both of these methods do nothing in this stub, while Android shows or enables the
        /// home/up button.
        /// </summary>
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { }
        public void SetHomeButtonEnabled(bool enabled) { }
    }

    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        ActionBar actionBar;
        public ActionBar SupportActionBar => actionBar ?? (actionBar = new ActionBar(this) { Title = AndroidHost.Activities.Label(this) });

        public void SetSupportActionBar(Android.Support.V7.Widget.Toolbar toolbar)
        {
            SupportActionBar.Toolbar = toolbar;
            if (toolbar != null) toolbar.Title = SupportActionBar.Title;
        }
    }

    public class AppCompatDialog : Android.App.Dialog
    {
        public AppCompatDialog(Context context, int theme) : base(context, theme) { }
    }

    public class AlertDialog : Android.App.AlertDialog
    {
        internal AlertDialog(Context context) : base(context) { }

        public new class Builder : Java.Lang.Object
        {
            readonly Context context;
            string title = "", message = "";
            string[] items;
            bool[] checkedItems;
            int checkedItem = -1;
            EventHandler<DialogClickEventArgs> itemClick;
            EventHandler<DialogMultiChoiceClickEventArgs> multiClick;
            readonly List<KeyValuePair<int, KeyValuePair<string, EventHandler<DialogClickEventArgs>>>> buttons =
                new List<KeyValuePair<int, KeyValuePair<string, EventHandler<DialogClickEventArgs>>>>();

            public Builder(Context context) { this.context = context; }

            public Builder SetTitle(string title) { this.title = title; return this; }
            public Builder SetMessage(string message) { this.message = message; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(-1, text, handler);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(-2, text, handler);

            Builder Button(int which, string text, EventHandler<DialogClickEventArgs> handler)
            {
                buttons.Add(new KeyValuePair<int, KeyValuePair<string, EventHandler<DialogClickEventArgs>>>(which,
                    new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler)));
                return this;
            }

            public Builder SetMultiChoiceItems(string[] items, bool[] checkedItems, EventHandler<DialogMultiChoiceClickEventArgs> handler)
            {
                this.items = items;
                this.checkedItems = checkedItems ?? new bool[items.Length];
                multiClick = handler;
                return this;
            }

            public Builder SetSingleChoiceItems(string[] items, int checkedItem, EventHandler<DialogClickEventArgs> handler)
            {
                this.items = items;
                this.checkedItem = checkedItem;
                itemClick = handler;
                return this;
            }

            public AlertDialog Create()
            {
                var d = new AlertDialog(context);
                d.SetupFrom(title, message, true, buttons);
                if (items != null)
                {
                    d.SetItems(items, checkedItems, checkedItem);
                    d.itemClick = itemClick;
                    d.multiClick = multiClick;
                }
                return d;
            }

            public AlertDialog Show()
            {
                var d = Create();
                d.Show();
                return d;
            }
        }
    }
}

namespace Android.Support.Design.Widget
{
    public class NavigationView : FrameLayout
    {
        public NavigationView(Context context) : base(context) { }

        internal readonly Menu menu = new Menu();
        internal readonly List<Android.Views.View> Headers = new List<Android.Views.View>();

        public IMenu Menu => menu;
        public int HeaderCount => Headers.Count;
        public Android.Views.View GetHeaderView(int index) => index >= 0 && index < Headers.Count ? Headers[index] : null;

        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public NavigationItemSelectedEventArgs(bool handled, IMenuItem menuItem) { Handled = handled; MenuItem = menuItem; }
            public bool Handled { get; set; }
            public IMenuItem MenuItem { get; }
        }

        internal void Select(IMenuItem item) => NavigationItemSelected?.Invoke(this, new NavigationItemSelectedEventArgs(true, item));
    }

    public class TabLayout : FrameLayout
    {
        public TabLayout(Context context) : base(context) { }

        readonly List<Tab> tabs = new List<Tab>();
        internal Android.Support.V4.View.ViewPager Pager;

        public int TabCount => tabs.Count;
        public Tab GetTabAt(int index) => index >= 0 && index < tabs.Count ? tabs[index] : null;
        internal IReadOnlyList<Tab> Tabs => tabs;

        /// <summary>One tab a page, titled by the adapter; choosing a tab shows its page.</summary>
        public void SetupWithViewPager(Android.Support.V4.View.ViewPager viewPager)
        {
            foreach (var t in tabs) if (t.CustomView != null) RemoveChild(t.CustomView);
            tabs.Clear();
            Pager = viewPager;
            if (viewPager?.Adapter == null) return;
            viewPager.Tabs = this;
            for (int i = 0; i < viewPager.Adapter.Count; i++)
                tabs.Add(new Tab(this, i, viewPager.Adapter.GetPageTitleFormatted(i)?.ToString() ?? ""));
        }

        public sealed class Tab : Java.Lang.Object
        {
            readonly TabLayout parent;
            internal Tab(TabLayout parent, int position, string text) { this.parent = parent; Position = position; Text = text; }
            public int Position { get; }
            public string Text { get; set; }
            public Android.Views.View CustomView { get; private set; }

            public Tab SetCustomView(Android.Views.View view)
            {
                if (CustomView != null) parent.RemoveChild(CustomView);
                CustomView = view;
                if (view != null) parent.AddView(view);
                return this;
            }
        }
    }
}
