// Stands in for Android's Android.Widget types (Xamarin.Android binding): text views, buttons, lists and spinners
// driven by the app's adapters, toasts. No pixels: list rows are made for every adapter position. Only the members the
// app calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Views;
using AndroidHost;

namespace Android.Widget
{
    public class TextView : View
    {
        public TextView(Context context) : base(context) { }

        public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }

        string text = "";
        internal string Hint;
        internal Color TextColor = Color.Black;
        internal Android.Text.IInputFilter[] Filters;
        internal int TextAppearance;
        internal int Width;

        public virtual string Text
        {
            get => text;
            set
            {
                string t = value ?? "";
                // Only the first length filter is applied and any other filters are not run, while
                // Android passes set text through every input filter.
                var length = Filters?.OfType<Android.Text.InputFilterLengthFilter>().FirstOrDefault();
                if (length != null && t.Length > length.Max) t = t.Substring(0, length.Max);
                bool changed = t != text;
                text = t;
                if (changed) OnTextChanged();
            }
        }

        internal virtual void OnTextChanged() { }

        /// <summary>
        /// The buffer type is ignored.
        /// </summary>
        public void SetText(string text, BufferType type) { Text = text; }
        public void SetText(int resid) { Text = Context.GetString(resid); }

        public string Error { get; set; }
        public void SetTextColor(Color color) { TextColor = color; }
        public Android.Content.Res.ColorStateList TextColors => new Android.Content.Res.ColorStateList(TextColor.ToArgb());
        public PaintFlags PaintFlags { get; set; } = PaintFlags.AntiAlias;
        public void SetWidth(int pixels) { Width = pixels; }
        public GravityFlags Gravity { get; set; } = GravityFlags.Top | GravityFlags.Start;
        public void SetGravity(GravityFlags gravity) { Gravity = gravity; }
        public void SetFilters(Android.Text.IInputFilter[] filters) { Filters = filters; }
        public Typeface Typeface { get; set; }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }

        /// <summary>As Android's hideErrorIfUnchanged: a change of the text clears the error.</summary>
        internal override void OnTextChanged() { Error = null; }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }

    public abstract class CompoundButton : Button
    {
        protected CompoundButton(Context context) : base(context) { }

        bool isChecked;
        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }

        internal override void PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
    }

    /// <summary>
    /// Inherits the toggle of CompoundButton, so a click on a checked radio button unchecks it; on
    /// Android a click never unchecks a radio button.
    /// </summary>
    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        internal int ImageResource;
        public void SetImageResource(int resId) { ImageResource = resId; }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public int Progress { get; set; }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }

        internal override ViewGroup.LayoutParams NewLayoutParams(int width, int height) => new LayoutParams(width, height);
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
    }

    public class NumberPicker : LinearLayout
    {
        public NumberPicker(Context context) : base(context) { }

        int value, min, max;
        internal string[] DisplayedValues;

        public int MinValue { get => min; set { min = value; if (max < min) max = min; Value = this.value; } }
        public int MaxValue { get => max; set { max = value; if (min > max) min = max; Value = this.value; } }
        /// <summary>
        /// Always clamps to MinValue..MaxValue and ignores WrapSelectorWheel; Android wraps an
        /// out-of-range value when the wheel wraps, so with range 1..5 a value of 7 gives 5 here
        /// but 2 there.
        /// </summary>
        public int Value { get => value; set => this.value = Math.Max(min, Math.Min(max, value)); }
        public bool WrapSelectorWheel { get; set; }
        public void SetDisplayedValues(string[] displayedValues) { DisplayedValues = displayedValues; }

        public event EventHandler<ValueChangeEventArgs> ValueChanged;

        public class ValueChangeEventArgs : EventArgs
        {
            public ValueChangeEventArgs(NumberPicker picker, int oldVal, int newVal) { Picker = picker; OldVal = oldVal; NewVal = newVal; }
            public NumberPicker Picker { get; }
            public int OldVal { get; }
            public int NewVal { get; }
        }

        /// <summary>The user's pick (console "pick"): a number, or one of the displayed values.</summary>
        internal void UserPick(string text)
        {
            int v;
            int idx = DisplayedValues == null ? -1 : Array.IndexOf(DisplayedValues, text);
            if (idx >= 0) v = min + idx;
            else if (!int.TryParse(text, out v)) throw new ArgumentException("not a value of the picker: " + text);
            int old = value;
            Value = v;
            if (old != value) ValueChanged?.Invoke(this, new ValueChangeEventArgs(this, old, value));
        }

        internal string Shown => DisplayedValues != null && value - min >= 0 && value - min < DisplayedValues.Length
            ? DisplayedValues[value - min] : value.ToString();
    }

    public enum ToastLength { Short = 0, Long = 1 }

    /// <summary>Showing a toast prints "toast: TEXT".</summary>
    public class Toast : Java.Lang.Object
    {
        readonly string text;
        Toast(string text) { this.text = text; }
        /// <summary>
        /// The duration is ignored.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);
        public void Show() { Device.Print("toast: " + Device.OneLine(text)); }
    }

    public enum ChoiceMode { None = 0, Single = 1, Multiple = 2 }

    public interface IAdapter : Android.Runtime.IJavaObject
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter { }
    public interface ISpinnerAdapter : IAdapter { }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        internal readonly List<AdapterView> Observers = new List<AdapterView>();

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        /// <summary>The lists showing this adapter lay out their rows again on the UI thread's next turn.</summary>
        public void NotifyDataSetChanged()
        {
            AdapterView[] views;
            lock (Observers) views = Observers.ToArray();
            foreach (var v in views) v.RequestLayout();
        }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => Java.Lang.Boxed.Wrap(this[position]);
    }

    public abstract class ArrayAdapter : BaseAdapter
    {
        internal int Resource, DropDownResource;
        internal Context Ctx;
        public void SetDropDownViewResource(int resource) { DropDownResource = resource; }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        readonly T[] objects;

        public ArrayAdapter(Context context, int textViewResourceId, T[] objects)
        {
            Ctx = context;
            Resource = textViewResourceId;
            this.objects = objects;
        }

        public override int Count => objects.Length;
        public override Java.Lang.Object GetItem(int position) => Java.Lang.Boxed.Wrap(objects[position]);
        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View v = convertView ?? (Resource != 0 ? LayoutInflater.From(Ctx).Inflate(Resource, parent, false) : new TextView(Ctx));
            // Takes the view itself or else its first TextView descendant, and leaves the row
            // unchanged when there is none; Android needs the row to be a TextView here and
            // otherwise throws an IllegalStateException.
            var tv = v as TextView ?? Screen.All(v).OfType<TextView>().FirstOrDefault();
            if (tv != null) tv.Text = Convert.ToString(objects[position]);
            return v;
        }
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }

        internal IAdapter RawAdapter;
        internal int Selected = -1;
        bool layoutPending;

        internal void SetRawAdapter(IAdapter adapter)
        {
            if (RawAdapter is BaseAdapter old) lock (old.Observers) old.Observers.Remove(this);
            RawAdapter = adapter;
            if (adapter is BaseAdapter b) lock (b.Observers) b.Observers.Add(this);
            RequestLayout();
        }

        public int Count => RawAdapter?.Count ?? 0;
        /// <summary>
        /// Fixed at 0 because every row is laid out and no scrolling is modelled; Android reports
        /// the first row on screen.
        /// </summary>
        public int FirstVisiblePosition => 0;
        public Java.Lang.Object GetItemAtPosition(int position) =>
            RawAdapter == null || position < 0 || position >= RawAdapter.Count ? null : RawAdapter.GetItem(position);
        public Java.Lang.Object SelectedItem => GetItemAtPosition(Selected);
        public virtual void SetSelection(int position) { Selected = position; RequestLayout(); }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemLongClickEventArgs : EventArgs
        {
            public ItemLongClickEventArgs(bool handled, AdapterView parent, View view, int position, long id) { Handled = handled; Parent = parent; View = view; Position = position; Id = id; }
            public bool Handled { get; set; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class AdapterContextMenuInfo : Java.Lang.Object, IContextMenuContextMenuInfo
        {
            public AdapterContextMenuInfo(View targetView, int position, long id) { TargetView = targetView; Position = position; Id = id; }
            public View TargetView { get; }
            public int Position { get; }
            public long Id { get; }
        }

        /// <summary>Android lays a list out on the next turn of the UI thread, not inside NotifyDataSetChanged.</summary>
        internal void RequestLayout()
        {
            lock (this)
            {
                if (layoutPending) return;
                layoutPending = true;
            }
            Android.OS.Looper.MainLooper.Post(Layout);
        }

        internal void Layout()
        {
            lock (this) layoutPending = false;
            LayoutRows();
        }

        internal abstract void LayoutRows();

        /// <summary>Makes the row views: every position is "visible", old rows are handed back for reuse.</summary>
        internal void FillRows(int count)
        {
            var old = children.ToList();
            children.Clear();
            for (int i = 0; i < count; i++)
            {
                View v = RawAdapter.GetView(i, i < old.Count ? old[i] : null, this);
                if (v == null) continue;
                v.ParentGroup?.children.Remove(v);
                v.ParentGroup = this;
                if (v.LayoutParameters == null) v.LayoutParameters = new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
                children.Add(v);
            }
        }

        internal void UserItemClick(int position)
        {
            OnUserItemClick(position);
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, GetChildAt(position), position, RawAdapter.GetItemId(position)));
        }

        internal virtual void OnUserItemClick(int position) { }

        internal bool UserItemLongClick(int position)
        {
            if (ItemLongClick == null) return false;
            var e = new ItemLongClickEventArgs(true, this, GetChildAt(position), position, RawAdapter.GetItemId(position));
            ItemLongClick(this, e);
            return e.Handled;
        }

        internal void FireSelected(int position) =>
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, GetChildAt(0), position, RawAdapter.GetItemId(position)));
    }

    public abstract class AbsListView : AdapterView
    {
        protected AbsListView(Context context) : base(context) { }

        public IListAdapter Adapter { get => (IListAdapter)RawAdapter; set => SetRawAdapter(value); }
        public ChoiceMode ChoiceMode { get; set; }
        internal readonly HashSet<int> CheckedPositions = new HashSet<int>();

        public event EventHandler<ScrollStateChangedEventArgs> ScrollStateChanged;

        public class ScrollStateChangedEventArgs : EventArgs
        {
            public int ScrollState { get; set; }
        }

        internal override void LayoutRows()
        {
            if (RawAdapter == null) { children.Clear(); return; }
            FillRows(RawAdapter.Count);
        }

        internal override void OnUserItemClick(int position)
        {
            if (ChoiceMode == ChoiceMode.Single) { CheckedPositions.Clear(); CheckedPositions.Add(position); }
            else if (ChoiceMode == ChoiceMode.Multiple && !CheckedPositions.Remove(position)) CheckedPositions.Add(position);
        }
    }

    public class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }
    }

    public abstract class AbsSpinner : AdapterView
    {
        protected AbsSpinner(Context context) : base(context) { }

        int notified = -1;
        public ISpinnerAdapter Adapter { get => (ISpinnerAdapter)RawAdapter; set { notified = -1; Selected = -1; SetRawAdapter(value); } }

        /// <summary>Shows the selected item; a changed selection is reported (ItemSelected) in the layout, as on Android.</summary>
        internal override void LayoutRows()
        {
            int count = RawAdapter?.Count ?? 0;
            if (count == 0) { children.Clear(); Selected = -1; notified = -1; return; }
            if (Selected < 0 || Selected >= count) Selected = 0;
            View v = RawAdapter.GetView(Selected, children.FirstOrDefault(), this);
            children.Clear();
            if (v != null) { v.ParentGroup = this; children.Add(v); }
            if (notified != Selected)
            {
                notified = Selected;
                FireSelected(Selected);
            }
        }

    }

    public class Spinner : AbsSpinner
    {
        public Spinner(Context context) : base(context) { }
    }
}
