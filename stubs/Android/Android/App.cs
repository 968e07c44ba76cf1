// Stands in for Android's Android.App types (Xamarin.Android binding): activities and their lifecycle (run by
// AndroidHost.Activities on the UI thread), dialogs, notifications (printed). Only the members the app calls.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidHost;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Theme { get; set; }
        public bool NoHistory { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
    }

    public enum Result { Canceled = 0, FirstUser = 1, Ok = -1 }

    public class Activity : ContextWrapper
    {
        internal readonly Window window;
        internal int State;              // 0 new, 1 created, 2 started, 3 resumed
        internal bool Finishing;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        internal Activity Caller;        // gets OnActivityResult when started for a result
        internal Android.Support.V4.App.Fragment CallerFragment;
        internal int RequestCode = -1;
        internal Menu OptionsMenu;

        public Activity() { window = new Window(this); }

        public Intent Intent { get; internal set; }
        public Window Window => window;
        public IWindowManager WindowManager => Android.Views.WindowManager.Instance;
        public MenuInflater MenuInflater => new MenuInflater(this);
        public Android.Content.PM.ScreenOrientation RequestedOrientation { get; set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnSaveInstanceState(Bundle outState) { }
        protected virtual void OnRestoreInstanceState(Bundle savedInstanceState) { }
        public virtual void OnRestoreInstanceState(Bundle savedInstanceState, PersistableBundle persistentState) { OnRestoreInstanceState(savedInstanceState); }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo) { }
        public virtual bool OnContextItemSelected(IMenuItem item) => false;

        /// <summary>Back finishes the activity.</summary>
        public virtual void OnBackPressed() { Finish(); }

        /// <summary>As on Android the activity goes away on the UI thread's next turn (OnPause, OnStop, OnDestroy).</summary>
        public virtual void Finish() { Activities.Finish(this); }

        public void SetContentView(int layoutResID)
        {
            window.Decor.children.Clear();
            LayoutInflater.From(this).Inflate(layoutResID, window.Decor, true);
            foreach (var v in Screen.All(window.Decor))
                if (v is EditText) { v.RequestFocus(); break; }
        }

        public View FindViewById(int id) => window.Decor.Find(id);
        public T FindViewById<T>(int id) where T : View => (T)window.Decor.Find(id);

        public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }
        public void StartActivityForResult(Intent intent, int requestCode) { Activities.Start(intent, this, requestCode, null); }
        public void RegisterForContextMenu(View view) { view.ContextMenuOwner = this; }
        public void InvalidateOptionsMenu() { OptionsMenu = null; }

        internal void PerformCreate() { State = 1; OnCreate(null); }
        internal virtual void PerformStart() { State = 2; OnStart(); }
        internal virtual void PerformResume() { State = 3; OnResume(); }
        internal virtual void PerformPause() { State = 2; OnPause(); }
        internal virtual void PerformStop() { if (!Finishing) OnSaveInstanceState(new Bundle()); State = 1; OnStop(); }
        internal virtual void PerformDestroy() { State = 0; OnDestroy(); }
        internal void PerformResult(int requestCode, Result resultCode, Intent data) { OnActivityResult(requestCode, resultCode, data); }

        /// <summary>The options menu as Android builds it: the activity's items, then the shown fragments' items.</summary>
        internal virtual Menu BuildOptionsMenu()
        {
            if (OptionsMenu == null)
            {
                OptionsMenu = new Menu();
                OnCreateOptionsMenu(OptionsMenu);
            }
            return OptionsMenu;
        }

        internal virtual bool DispatchOptionsItem(IMenuItem item) => OnOptionsItemSelected(item);
        internal virtual bool DispatchContextItem(IMenuItem item) => OnContextItemSelected(item);
    }

    public class ActivityManager : Java.Lang.Object
    {
        public class MemoryInfo : Java.Lang.Object
        {
            public long AvailMem { get; set; }
            public long TotalMem { get; set; }
        }

        /// <summary>From /proc/meminfo where there is one.</summary>
        public void GetMemoryInfo(MemoryInfo outInfo)
        {
            // Reads the host's /proc/meminfo, converting kB to bytes (MemTotal 2048 gives
            // 2097152). Where the file is missing or unreadable both values stay 0, whereas
            // Android always fills them.
            long total = 0, avail = 0;
            try
            {
                foreach (var line in System.IO.File.ReadAllLines("/proc/meminfo"))
                {
                    var parts = line.Split(new[] { ' ', ':' }, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length < 2) continue;
                    if (parts[0] == "MemTotal") total = long.Parse(parts[1]) * 1024;
                    if (parts[0] == "MemAvailable") avail = long.Parse(parts[1]) * 1024;
                }
            }
            catch (Exception) { }
            outInfo.TotalMem = total;
            outInfo.AvailMem = avail;
        }
    }

    /// <summary>A window shown over an activity. Show prints "dialog: TITLE: MESSAGE [BUTTONS]".</summary>
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        internal readonly Context Owner;
        internal readonly Window window;
        internal string Title = "";
        internal bool Cancelable = true, Showing;

        /// <summary>
        /// themeResId is ignored here; Android applies it to the dialog.
        /// </summary>
        public Dialog(Context context, int themeResId)
        {
            Owner = context;
            window = new Window(context);
        }

        public Window Window => window;
        public bool IsShowing => Showing;

        public void SetContentView(int layoutResID)
        {
            window.Decor.children.Clear();
            LayoutInflater.From(Owner).Inflate(layoutResID, window.Decor, true);
        }

        public View FindViewById(int id) => window.Decor.Find(id);
        public T FindViewById<T>(int id) where T : View => (T)window.Decor.Find(id);
        public virtual void SetTitle(string title) { Title = title ?? ""; }
        public void SetCancelable(bool flag) { Cancelable = flag; }
        /// <summary>
        /// The flag is dropped; on Android it decides whether a touch outside the dialog cancels
        /// it.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel) { }

        /// <summary>Shown on the UI thread (posted there when called from another thread).</summary>
        public void Show() { Looper.RunOnUi(() => Activities.ShowDialog(this)); }
        public void Dismiss() { Looper.RunOnUi(() => Activities.DismissDialog(this)); }
        public void Cancel() { Dismiss(); }

        internal virtual string Message => "";
        internal virtual IEnumerable<string> ButtonTexts
        {
            get
            {
                foreach (var v in Screen.All(window.Decor))
                    if (v is Button b && !(b is CompoundButton) && b.Visibility == ViewStates.Visible) yield return b.Text;
            }
        }

        /// <summary>Console "button TEXT": a button of the dialog (AlertDialog's own, else a Button in its content).</summary>
        internal virtual bool ClickButton(string text)
        {
            foreach (var v in Screen.All(window.Decor))
                if (v is Button b && !(b is CompoundButton) && b.Visibility == ViewStates.Visible && b.Text == text)
                {
                    if (b.Enabled) b.PerformClick();
                    return true;
                }
            return false;
        }

        internal virtual string[] ChoiceItems => null;
        internal virtual void Choose(int index) { throw new InvalidOperationException("the top dialog has no choice list"); }
    }

    /// <summary>Buttons, message and choice list shared by both AlertDialogs (Android.App and Android.Support.V7.App).</summary>
    public class AlertDialog : Dialog
    {
        internal string message = "";
        internal readonly SortedDictionary<int, KeyValuePair<string, EventHandler<DialogClickEventArgs>>> buttons =
            new SortedDictionary<int, KeyValuePair<string, EventHandler<DialogClickEventArgs>>>();
        internal string[] items;
        internal bool[] checkedItems;
        internal int checkedItem = -1;
        internal EventHandler<DialogClickEventArgs> itemClick;
        internal EventHandler<DialogMultiChoiceClickEventArgs> multiClick;
        internal ListView list;

        internal AlertDialog(Context context) : base(context, 0) { }

        public void SetMessage(string message) { this.message = message ?? ""; }
        public override void SetTitle(string title) { base.SetTitle(title); }
        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) { SetButton((int)DialogButtonType.Positive, text, handler); }
        public void SetButton(int whichButton, string text, EventHandler<DialogClickEventArgs> handler)
        {
            buttons[whichButton] = new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler);
        }

        public ListView ListView => list;

        internal void SetItems(string[] items, bool[] checkedItems, int checkedItem)
        {
            this.items = items;
            this.checkedItems = checkedItems;
            this.checkedItem = checkedItem;
            list = new ListView(Owner) { ChoiceMode = checkedItems != null ? ChoiceMode.Multiple : ChoiceMode.Single };
            list.Adapter = new ArrayAdapter<string>(Owner, 0, items);
            window.Decor.AddView(list);
        }

        internal override string Message => message;

        // Positive, negative, neutral: in that order (ids -1, -2, -3).
        internal override IEnumerable<string> ButtonTexts
        {
            get
            {
                foreach (var b in new[] { -1, -2, -3 })
                    if (buttons.TryGetValue(b, out var kv)) yield return kv.Key;
                foreach (var t in base.ButtonTexts) yield return t;
            }
        }

        internal override bool ClickButton(string text)
        {
            foreach (var kv in buttons)
                if (kv.Value.Key == text)
                {
                    kv.Value.Value?.Invoke(this, new DialogClickEventArgs(kv.Key));
                    Dismiss();
                    return true;
                }
            return base.ClickButton(text);
        }

        internal override string[] ChoiceItems => items;

        internal override void Choose(int index)
        {
            if (items == null) base.Choose(index);
            if (index < 0 || index >= items.Length) throw new ArgumentOutOfRangeException("choice " + index);
            if (checkedItems != null)
            {
                checkedItems[index] = !checkedItems[index];
                multiClick?.Invoke(this, new DialogMultiChoiceClickEventArgs(index, checkedItems[index]));
            }
            else
            {
                checkedItem = index;
                itemClick?.Invoke(this, new DialogClickEventArgs(index));
            }
        }

        internal void SetupFrom(string title, string message, bool cancelable,
            List<KeyValuePair<int, KeyValuePair<string, EventHandler<DialogClickEventArgs>>>> builderButtons)
        {
            SetTitle(title);
            SetMessage(message);
            SetCancelable(cancelable);
            foreach (var b in builderButtons) buttons[b.Key] = b.Value;
        }

        public class Builder : Java.Lang.Object
        {
            readonly Context context;
            public Builder(Context context) { this.context = context; }
            public AlertDialog Create() => new AlertDialog(context);
        }
    }

    public sealed class DownloadManager : Java.Lang.Object { }

    public enum NotificationImportance { None = 0, Min = 1, Low = 2, Default = 3, High = 4 }

    public class NotificationChannel : Java.Lang.Object
    {
        /// <summary>
        /// Only the id is kept; name and importance are ignored, which Android stores on the
        /// channel.
        /// </summary>
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; }
        public string Id { get; }
        public string Description { get; set; }
    }

    public class Notification : Java.Lang.Object
    {
        internal string Title, Text;
    }

    /// <summary>Notify prints "notification: TITLE: TEXT".</summary>
    public class NotificationManager : Java.Lang.Object
    {
        internal static readonly NotificationManager Instance = new NotificationManager();
        /// <summary>
        /// Prints instead of posting, and the id is ignored. A second Notify with the same id
        /// prints again, where Android would replace the shown notification.
        /// </summary>
        public void Notify(int id, Notification notification)
        {
            Device.Print("notification: " + Device.OneLine(notification.Title) + ": " + Device.OneLine(notification.Text));
        }
        /// <summary>
        /// Does nothing; Android removes the notification with that id.
        /// </summary>
        public void Cancel(int id) { }
        /// <summary>
        /// Does nothing here; Android registers the channel so notifications can be posted to it.
        /// </summary>
        public void CreateNotificationChannel(NotificationChannel channel) { }
    }

    [Flags]
    public enum PendingIntentFlags { CancelCurrent = 268435456, UpdateCurrent = 134217728 }

    public sealed class PendingIntent : Java.Lang.Object
    {
        internal Intent Intent;
        /// <summary>
        /// requestCode and flags are ignored and each call makes a new PendingIntent, whereas
        /// Android matches an existing one and updates or cancels it by the flags.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) =>
            new PendingIntent { Intent = intent };
    }
}
