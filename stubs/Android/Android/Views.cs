// Stands in for Android's Android.Views types (Xamarin.Android binding): a view tree without pixels (layout params,
// colours, animations are only stored), menus, inflaters, windows. Only the members the app calls.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using AndroidHost;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0, CenterHorizontal = 1, Left = 3, Right = 5, CenterVertical = 16, Center = 17,
        Top = 48, Bottom = 80, Start = 8388611, End = 8388613
    }

    public enum FocusSearchDirection { Backward = 1, Forward = 2, Left = 17, Up = 33, Right = 66, Down = 130 }

    internal sealed class WindowToken : Java.Lang.Object, Android.OS.IBinder { }

    public class View : Java.Lang.Object
    {
        public View(Context context) { Context = context; }

        public Context Context { get; }
        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public bool Enabled { get; set; } = true;
        public Java.Lang.Object Tag { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        internal ViewGroup ParentGroup;
        internal string ClassName;          // the element name of the layout XML, for the console
        internal string LayoutGravity;
        internal object ContextMenuOwner;   // the activity or fragment that registered this view
        internal Color BackgroundColor;
        internal int BackgroundResource;
        internal Android.Views.Animations.Animation Animation;
        internal int[] Padding;
        internal View FocusedChild;         // kept on a window's root view

        public event EventHandler Click;
        public event EventHandler<KeyEventArgs> KeyPress;

        public class KeyEventArgs : EventArgs
        {
            public bool Handled { get; set; }
        }

        public void SetBackgroundColor(Color color) { BackgroundColor = color; }
        public void SetBackgroundResource(int resid) { BackgroundResource = resid; }
        public void SetPadding(int left, int top, int right, int bottom) { Padding = new[] { left, top, right, bottom }; }
        public void StartAnimation(Android.Views.Animations.Animation animation) { Animation = animation; animation.Start(this); }

        public View FindViewById(int id) => Find(id);
        public T FindViewById<T>(int id) where T : View => (T)Find(id);
        internal virtual View Find(int id) => Id == id && id != 0 ? this : null;
        internal virtual IEnumerable<View> Children => Array.Empty<View>();

        internal View Root
        {
            get { View v = this; while (v.ParentGroup != null) v = v.ParentGroup; return v; }
        }

        /// <summary>
        /// Always returns true and makes this view the root's FocusedChild, without checking
        /// whether it is focusable, visible or enabled; Android returns false when the view cannot
        /// take focus.
        /// </summary>
        public bool RequestFocus() { Root.FocusedChild = this; return true; }
        /// <summary>
        /// The direction is ignored.
        /// </summary>
        public bool RequestFocus(FocusSearchDirection direction) => RequestFocus();

        readonly WindowToken token = new WindowToken();
        public Android.OS.IBinder WindowToken => ((View)Root).token;

        /// <summary>A user's tap (console "click").</summary>
        internal virtual void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }
    }

    public class ViewGroup : View
    {
        public ViewGroup(Context context) : base(context) { }

        internal readonly List<View> children = new List<View>();
        internal override IEnumerable<View> Children => children;

        public int ChildCount => children.Count;
        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

        public void AddView(View child)
        {
            // A child that already has a parent is silently moved here, while Android throws an
            // IllegalStateException when the added view already has a parent.
            child.ParentGroup?.children.Remove(child);
            child.ParentGroup = this;
            if (child.LayoutParameters == null) child.LayoutParameters = NewLayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
            children.Add(child);
        }

        internal void RemoveChild(View child) { children.Remove(child); child.ParentGroup = null; }

        internal virtual LayoutParams NewLayoutParams(int width, int height) => new LayoutParams(width, height);

        internal override View Find(int id)
        {
            if (Id == id && id != 0) return this;
            foreach (var c in children.ToArray())
            {
                var v = c.Find(id);
                if (v != null) return v;
            }
            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
        }
    }

    /// <summary>Plain container made for layout elements that have no class here.</summary>
    internal sealed class GenericLayout : ViewGroup
    {
        public GenericLayout(Context context) : base(context) { }
    }

    public interface IContextMenuContextMenuInfo : Android.Runtime.IJavaObject { }

    public interface IMenuItem : Android.Runtime.IJavaObject
    {
        int ItemId { get; }
        bool IsChecked { get; }
        Java.Lang.ICharSequence TitleFormatted { get; }
        Java.Lang.ICharSequence TitleCondensedFormatted { get; }
        View ActionView { get; }
        IContextMenuContextMenuInfo MenuInfo { get; }
        IMenuItem SetChecked(bool @checked);
        IMenuItem SetCheckable(bool checkable);
        IMenuItem SetVisible(bool visible);
    }

    public interface IMenu : Android.Runtime.IJavaObject
    {
        IMenuItem FindItem(int id);
        IMenuItem Add(int groupId, int itemId, int order, int titleRes);
        int Size();
        IMenuItem GetItem(int index);
    }

    public interface IContextMenu : IMenu
    {
        IContextMenu SetHeaderTitle(string title);
    }

    internal sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        internal string Title = "", TitleCondensed, GroupCheckable;
        internal bool Checkable, Checked, Visible = true;
        internal int Id, GroupId;
        internal View Action;
        internal IContextMenuContextMenuInfo Info;

        public int ItemId => Id;
        public bool IsChecked => Checked;
        public Java.Lang.ICharSequence TitleFormatted => new Java.Lang.String(Title);
        public Java.Lang.ICharSequence TitleCondensedFormatted => new Java.Lang.String(TitleCondensed ?? Title);
        public View ActionView => Action;
        public IContextMenuContextMenuInfo MenuInfo => Info;

        public IMenuItem SetChecked(bool @checked)
        {
            if (@checked && GroupCheckable == "single" && Owner != null)
                foreach (var i in Owner.Items) if (i.GroupId == GroupId) i.Checked = false;
            Checked = @checked;
            return this;
        }
        public IMenuItem SetCheckable(bool checkable) { Checkable = checkable; return this; }
        public IMenuItem SetVisible(bool visible) { Visible = visible; return this; }
        internal Menu Owner;
    }

    /// <summary>Options, context and navigation menus.</summary>
    internal sealed class Menu : Java.Lang.Object, IContextMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();
        internal string HeaderTitle;

        public IMenuItem FindItem(int id) => Items.Find(i => i.Id == id);
        public int Size() => Items.Count;
        public IMenuItem GetItem(int index) => Items[index];
        public IContextMenu SetHeaderTitle(string title) { HeaderTitle = title; return this; }

        /// <summary>
        /// The order argument is ignored, so items stay in the order they were added, while Android
        /// sorts menu items by order.
        /// </summary>
        public IMenuItem Add(int groupId, int itemId, int order, int titleRes) =>
            AddItem(new MenuItem { GroupId = groupId, Id = itemId, Title = Android.Content.Res.Resources.Instance.GetString(titleRes) });

        internal MenuItem AddItem(MenuItem item)
        {
            item.Owner = this;
            Items.Add(item);
            return item;
        }
    }

    public class MenuInflater : Java.Lang.Object
    {
        readonly Context context;
        public MenuInflater(Context context) { this.context = context; }
        public void Inflate(int menuRes, IMenu menu) { Inflater.InflateMenu(context, menuRes, (Menu)menu); }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;
        LayoutInflater(Context context) { this.context = context; }
        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);
        public View Inflate(int resource, ViewGroup root, bool attachToRoot) => Inflater.Inflate(context, resource, root, attachToRoot);
    }

    public class Display : Java.Lang.Object
    {
        public void GetMetrics(Android.Util.DisplayMetrics outMetrics)
        {
            var m = Android.Content.Res.Resources.Instance.DisplayMetrics;
            outMetrics.Density = m.Density;
            outMetrics.ScaledDensity = m.ScaledDensity;
            outMetrics.WidthPixels = m.WidthPixels;
            outMetrics.HeightPixels = m.HeightPixels;
        }
    }

    public interface IWindowManager : Android.Runtime.IJavaObject
    {
        Display DefaultDisplay { get; }
    }

    internal sealed class WindowManager : Java.Lang.Object, IWindowManager
    {
        internal static readonly WindowManager Instance = new WindowManager();
        public Display DefaultDisplay { get; } = new Display();
    }

    /// <summary>A window: an activity's or a dialog's; Decor is the root its content goes into.</summary>
    public class Window : Java.Lang.Object
    {
        internal readonly ViewGroup Decor;
        internal Window(Context context) { Decor = new GenericLayout(context) { ClassName = "Window" }; }
        public View CurrentFocus => Decor.FocusedChild;
        internal int Width = -1, Height = -1;
        public void SetLayout(int width, int height) { Width = width; Height = height; }
    }
}

namespace Android.Views.Animations
{
    public enum RepeatMode { Restart = 1, Reverse = 2 }

    /// <summary>
    /// There is no renderer, so nothing is drawn; only the timing runs: each cycle of StartOffset+Duration
    /// raises AnimationRepeat on the UI thread while the view keeps this animation and repeats are left.
    /// </summary>
    public abstract class Animation : Java.Lang.Object
    {
        internal void Start(View view)
        {
            int done = 0;
            Action cycle = null;
            cycle = () =>
            {
                if (view.Animation != this || (RepeatCount >= 0 && done >= RepeatCount)) return;
                done++;
                AnimationRepeat?.Invoke(this, new AnimationRepeatEventArgs { Animation = this });
                Android.OS.Looper.MainLooper.Post(cycle, StartOffset + Duration);
            };
            Android.OS.Looper.MainLooper.Post(cycle, StartOffset + Duration);
        }

        public long Duration { get; set; }
        public long StartOffset { get; set; }
        /// <summary>
        /// RepeatMode is only stored; Start never reads it.
        /// </summary>
        public RepeatMode RepeatMode { get; set; }
        public int RepeatCount { get; set; }
        public event EventHandler<AnimationRepeatEventArgs> AnimationRepeat;

        public class AnimationRepeatEventArgs : EventArgs
        {
            public Animation Animation { get; set; }
        }
    }

    public class AlphaAnimation : Animation
    {
        /// <summary>
        /// Both alpha values are ignored; no transparency is kept or applied.
        /// </summary>
        public AlphaAnimation(float fromAlpha, float toAlpha) { }
    }
}

namespace Android.Views.InputMethods
{
    [Flags]
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

    /// <summary>There is no soft keyboard.</summary>
    public class InputMethodManager : Java.Lang.Object
    {
        /// <summary>
        /// Always returns false and ignores both arguments; Android returns true when it hid a
        /// keyboard.
        /// </summary>
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) => false;
    }
}
