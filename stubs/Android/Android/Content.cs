// Stands in for Android's Android.Content, Android.Content.PM and Android.Content.Res types (Xamarin.Android binding):
// contexts, intents, shared preferences under $ANDROID_DATA, resources from the app's Resources/values, assets from the
// app's Assets folder, the package info from its AndroidManifest.xml. Only the members the app calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using AndroidHost;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string ActivityService = "activity";
        public const string ConnectivityService = "connectivity";
        public const string InputMethodService = "input_method";
        public const string NotificationService = "notification";

        internal int ThemeId;

        public virtual Java.IO.File FilesDir
        {
            get
            {
                string dir = Path.Combine(Device.DataDir, "files");
                Directory.CreateDirectory(dir);
                return new Java.IO.File(dir);
            }
        }

        public virtual Res.Resources Resources => Res.Resources.Instance;
        public virtual Res.AssetManager Assets => Res.AssetManager.Instance;
        public virtual PM.PackageManager PackageManager => PM.PackageManager.Instance;
        public virtual string PackageName => PM.PackageManager.Instance.Package;

        public string GetString(int resId) => Resources.GetString(resId);
        public virtual void SetTheme(int resid) { ThemeId = resid; }

        public virtual void StartActivity(Intent intent) { Activities.Start(intent, this, -1, null); }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case ActivityService: return new Android.App.ActivityManager();
                case ConnectivityService: return new Android.Net.ConnectivityManager();
                case InputMethodService: return new Android.Views.InputMethods.InputMethodManager();
                case NotificationService: return Android.App.NotificationManager.Instance;
                default: return null;
            }
        }

        /// <summary>
        /// The mode is ignored, and every name maps to one shared instance for the process, read
        /// from its XML file on first use.
        /// </summary>
        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Get(name);
    }

    /// <summary>The application context (what an activity's BaseContext is).</summary>
    internal sealed class AppContext : Context
    {
        internal static readonly AppContext Instance = new AppContext();
    }

    public class ContextWrapper : Context
    {
        /// <summary>
        /// Always the one shared AppContext, while Android gives each activity its own base
        /// context.
        /// </summary>
        public Context BaseContext => AppContext.Instance;
    }

    public enum FileCreationMode { Private = 0, Append = 32768 }

    public interface ISharedPreferences : Android.Runtime.IJavaObject
    {
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor : Android.Runtime.IJavaObject
    {
        ISharedPreferencesEditor PutString(string key, string value);
        bool Commit();
    }

    /// <summary>Android's shared_prefs XML file ($ANDROID_DATA/shared_prefs/NAME.xml).</summary>
    internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();
        readonly string file;
        readonly Dictionary<string, string> values = new Dictionary<string, string>();

        internal static SharedPreferences Get(string name)
        {
            lock (open)
            {
                if (!open.TryGetValue(name, out var p)) open[name] = p = new SharedPreferences(name);
                return p;
            }
        }

        SharedPreferences(string name)
        {
            string dir = Path.Combine(Device.DataDir, "shared_prefs");
            Directory.CreateDirectory(dir);
            file = Path.Combine(dir, name + ".xml");
            if (File.Exists(file))
            {
                var doc = new XmlDocument();
                doc.Load(file);
                // Only string entries are read, unlike Android, which also keeps int, boolean,
                // long, float and string-set entries. Because Commit rewrites the file from these
                // values alone, such entries are lost on the next Commit.
                foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("string"))
                    values[e.GetAttribute("name")] = e.InnerText;
            }
        }

        public string GetString(string key, string defValue) { lock (values) return values.TryGetValue(key, out var v) ? v : defValue; }
        public ISharedPreferencesEditor Edit() => new Editor(this);

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences prefs;
            readonly Dictionary<string, string> changes = new Dictionary<string, string>();
            internal Editor(SharedPreferences prefs) { this.prefs = prefs; }
            public ISharedPreferencesEditor PutString(string key, string value) { changes[key] = value; return this; }
            /// <summary>
            /// Always returns true. A failed write throws from XmlDocument.Save instead of giving
            /// false as Android's commit does.
            /// </summary>
            public bool Commit()
            {
                lock (prefs.values)
                {
                    foreach (var c in changes) prefs.values[c.Key] = c.Value;
                    var doc = new XmlDocument();
                    var map = doc.CreateElement("map");
                    doc.AppendChild(map);
                    foreach (var v in prefs.values)
                    {
                        var e = doc.CreateElement("string");
                        e.SetAttribute("name", v.Key);
                        e.InnerText = v.Value ?? "";
                        map.AppendChild(e);
                    }
                    doc.Save(prefs.file);
                }
                return true;
            }
        }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionSendto = "android.intent.action.SENDTO";

        readonly Dictionary<string, string> extras = new Dictionary<string, string>();
        internal Type Component;
        public string Action { get; set; }
        public Android.Net.Uri Data { get; private set; }

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Type type) { Component = type; }

        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
        public string GetStringExtra(string name) => extras.TryGetValue(name, out var v) ? v : null;
    }

    public interface IDialogInterface : Android.Runtime.IJavaObject
    {
        void Cancel();
        void Dismiss();
    }

    public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public class DialogMultiChoiceClickEventArgs : EventArgs
    {
        public DialogMultiChoiceClickEventArgs(int which, bool isChecked) { Which = which; IsChecked = isChecked; }
        public int Which { get; }
        public bool IsChecked { get; }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges { Orientation = 128, KeyboardHidden = 32, ScreenSize = 1024 }

    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }

    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }

    [Flags]
    public enum PackageInfoFlags { None = 0 }

    public class PackageInfo : Java.Lang.Object
    {
        public int VersionCode { get; internal set; }
        public string VersionName { get; internal set; }
        public string PackageName { get; internal set; }
    }

    /// <summary>Reads Properties/AndroidManifest.xml next to the app's dll.</summary>
    public class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Instance = new PackageManager();
        internal string Package = "";
        int versionCode;
        string versionName = "";

        PackageManager()
        {
            string file = Path.Combine(Device.AppDir ?? ".", "Properties", "AndroidManifest.xml");
            if (!File.Exists(file)) return;
            var doc = new XmlDocument();
            doc.Load(file);
            var root = doc.DocumentElement;
            Package = root.GetAttribute("package");
            int.TryParse(root.GetAttribute("versionCode", Res.Resources.AndroidNs), out versionCode);
            versionName = root.GetAttribute("versionName", Res.Resources.AndroidNs);
        }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // flags are ignored. An unknown name throws a plain Java.Lang.Exception here, where
            // Android throws PackageManager.NameNotFoundException.
            if (packageName != Package) throw new Java.Lang.Exception("NameNotFoundException: " + packageName);
            return new PackageInfo { VersionCode = versionCode, VersionName = versionName, PackageName = Package };
        }
    }
}

namespace Android.Content.Res
{
    public enum Orientation { Undefined = 0, Portrait = 1, Landscape = 2 }

    public class Configuration : Java.Lang.Object
    {
        /// <summary>
        /// Always Portrait in this stub, whatever RequestedOrientation says; Android reports the
        /// device's current orientation.
        /// </summary>
        public Orientation Orientation => Orientation.Portrait;
    }

    public class ColorStateList : Java.Lang.Object
    {
        public ColorStateList(int color) { DefaultColor = color; }
        public int DefaultColor { get; }
    }

    /// <summary>Files of the app's Assets folder.</summary>
    public sealed class AssetManager : Java.Lang.Object
    {
        internal static readonly AssetManager Instance = new AssetManager();
        static string PathOf(string name) => Path.Combine(Device.AppDir ?? ".", "Assets", name);
        internal bool Exists(string name) => File.Exists(PathOf(name));

        public Stream Open(string fileName)
        {
            if (!Exists(fileName)) throw new Java.IO.IOException(fileName);
            return File.OpenRead(PathOf(fileName));
        }
    }

    /// <summary>strings, string arrays and colours of Resources/values/*.xml, looked up through the app's Resource ids.</summary>
    public class Resources : Java.Lang.Object
    {
        internal const string AndroidNs = "http://schemas.android.com/apk/res/android";
        internal static readonly Resources Instance = new Resources();

        public class NotFoundException : Java.Lang.Exception
        {
            public NotFoundException(string message) : base(message) { }
        }

        readonly Android.Util.DisplayMetrics metrics = new Android.Util.DisplayMetrics();
        public Android.Util.DisplayMetrics DisplayMetrics => metrics;
        public Configuration Configuration { get; } = new Configuration();

        public string GetString(int id)
        {
            string name = ResIds.Name("String", id);
            if (name == null || !Values.Strings.TryGetValue(name, out var s)) throw new NotFoundException("String resource ID #0x" + id.ToString("x"));
            return s;
        }
    }
}
