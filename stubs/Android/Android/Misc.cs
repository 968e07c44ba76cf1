// Stands in for Android's small namespaces (Xamarin.Android binding): Android.Runtime, Android.Util, Android.Graphics,
// Android.Net, Android.Media, Android.Text, Android.Provider. Only the members the app calls; no pixels.
using System;
using AndroidHost;

namespace Android.Runtime
{
    public interface IJavaObject { }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}

namespace Android
{
    /// <summary>The framework's own resource ids (android.R).</summary>
    public sealed class Resource
    {
        public sealed class Id
        {
            public const int Home = 16908332;
        }
    }
}

namespace Android.Util
{
    public enum LogPriority { Verbose = 2, Debug = 3, Info = 4, Warn = 5, Error = 6, Assert = 7 }

    /// <summary>Log lines go to standard error, logcat style, so standard output keeps the console's lines.</summary>
    public sealed class Log
    {
        public static int Info(string tag, string msg) => WriteLine(LogPriority.Info, tag, msg);
        public static int Error(string tag, string msg) => WriteLine(LogPriority.Error, tag, msg);
        public static int WriteLine(LogPriority priority, string tag, string msg)
        {
            // This stub always returns 0, whereas Android's Log methods return the number of bytes
            // written.
            Device.Log("VDIWEA"[Math.Max(0, Math.Min(5, (int)priority - 2))] + "/" + tag + ": " + msg);
            return 0;
        }
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 2f;
        public float ScaledDensity { get; set; } = 2f;
        public int WidthPixels { get; set; } = 720;
        public int HeightPixels { get; set; } = 1280;
    }

    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

    public class TypedValue : Java.Lang.Object
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            switch (unit)
            {
                case ComplexUnitType.Dip: return value * metrics.Density;
                case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
                // Points, inches and millimetres use a fixed 320 dots per inch here instead of the
                // metrics' xdpi as Android does, so 1 in gives 320 px and 1 mm gives about 12.6
                // px.
                case ComplexUnitType.Pt: return value * 320f / 72f;
                case ComplexUnitType.In: return value * 320f;
                case ComplexUnitType.Mm: return value * 320f / 25.4f;
                default: return value;
            }
        }
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;
        public Color(int argb) { this.argb = argb; }
        public int ToArgb() => argb;
        public override string ToString() => "#" + argb.ToString("X8");

        static Color Rgb(uint v) => new Color(unchecked((int)(0xFF000000 | v)));
        public static Color Black => Rgb(0x000000);
        public static Color White => Rgb(0xFFFFFF);
        public static Color Red => Rgb(0xFF0000);
        public static Color Green => Rgb(0x008000);
        public static Color Blue => Rgb(0x0000FF);
        public static Color DarkGreen => Rgb(0x006400);
        public static Color DarkRed => Rgb(0x8B0000);
        public static Color LightGray => Rgb(0xD3D3D3);
        public static Color LimeGreen => Rgb(0x32CD32);
        public static Color OrangeRed => Rgb(0xFF4500);
        public static Color Wheat => Rgb(0xF5DEB3);
        public static Color Transparent => new Color(0);

        /// <summary>#RRGGBB, #AARRGGBB or a colour name, as android.graphics.Color.parseColor.</summary>
        public static Color ParseColor(string colorString)
        {
            if (colorString != null && colorString.StartsWith("#"))
            {
                uint v = Convert.ToUInt32(colorString.Substring(1), 16);
                if (colorString.Length == 7) return Rgb(v);
                if (colorString.Length == 9) return new Color(unchecked((int)v));
            }
            // This stub knows only these few names, while Android's parseColor also accepts names
            // such as cyan, magenta, yellow, lightgray and darkgray.
            switch ((colorString ?? "").ToLowerInvariant())
            {
                case "black": return Black;
                case "white": return White;
                case "red": return Red;
                case "green": return Rgb(0x00FF00);
                case "blue": return Blue;
                case "gray": case "grey": return Rgb(0x888888);
                case "transparent": return Transparent;
            }
            throw new ArgumentException("Unknown color");
        }
    }

    [Flags]
    public enum PaintFlags { AntiAlias = 1, UnderlineText = 8, StrikeThruText = 16 }

    public class Typeface : Java.Lang.Object
    {
        internal string Asset;
        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path)
        {
            if (!mgr.Exists(path)) throw new Java.Lang.Exception("Font asset not found " + path);
            return new Typeface { Asset = path };
        }
    }

    public sealed class Bitmap : Java.Lang.Object { internal int Resource; }

    public class BitmapFactory : Java.Lang.Object
    {
        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id) => new Bitmap { Resource = id };
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string text;
        Uri(string text) { this.text = text; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public override string ToString() => text;
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected => true;
    }

    /// <summary>The network is reported connected.</summary>
    public class ConnectivityManager : Java.Lang.Object
    {
        /// <summary>
        /// This stub never returns null, while Android returns null when there is no default
        /// network.
        /// </summary>
        public NetworkInfo ActiveNetworkInfo => new NetworkInfo();
    }
}

namespace Android.Media
{
    public enum RingtoneType { Ringtone = 1, Notification = 2, Alarm = 4 }

    public class RingtoneManager : Java.Lang.Object
    {
        /// <summary>
        /// This stub builds the Uri from the enum name, so Notification gives .../notification and
        /// Alarm gives .../alarm, whereas Android's defaults end in notification_sound and
        /// alarm_alert.
        /// </summary>
        public static Android.Net.Uri GetDefaultUri(RingtoneType type) =>
            Android.Net.Uri.Parse("content://settings/system/" + type.ToString().ToLowerInvariant());
    }
}

namespace Android.Text
{
    public interface IInputFilter : Android.Runtime.IJavaObject { }

    public class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
    {
        internal readonly int Max;
        public InputFilterLengthFilter(int max) { Max = max; }
    }
}

namespace Android.Provider
{
    public sealed class Settings : Java.Lang.Object { }
}
