// Stands in for Android's Java.Lang types (Xamarin.Android binding): only the members the app calls.
using System;
using AndroidHost;

namespace Java.Lang
{
    public interface ICharSequence
    {
        string ToString();
    }

    public interface IRunnable
    {
        void Run();
    }

    public class Object : IDisposable, Android.Runtime.IJavaObject
    {
        /// <summary>
        /// Disposing releases nothing here and the object stays usable, unlike Xamarin.Android,
        /// where Dispose drops the object's Java peer.
        /// </summary>
        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        protected virtual void Dispose(bool disposing) { }

        public static implicit operator Object(int value) => new Boxed(value);
        public static implicit operator Object(string value) => value == null ? null : new String(value);
    }

    /// <summary>A .NET value carried as a Java object (like java.lang.Integer); Convert.ToXxx works on it.</summary>
    internal sealed class Boxed : Object, IConvertible
    {
        internal readonly object Value;
        internal Boxed(object value) { Value = value; }
        public override string ToString() => Convert.ToString(Value);
        IConvertible C => Value as IConvertible ?? ToString();
        public TypeCode GetTypeCode() => C.GetTypeCode();
        public bool ToBoolean(IFormatProvider p) => C.ToBoolean(p);
        public byte ToByte(IFormatProvider p) => C.ToByte(p);
        public char ToChar(IFormatProvider p) => C.ToChar(p);
        public DateTime ToDateTime(IFormatProvider p) => C.ToDateTime(p);
        public decimal ToDecimal(IFormatProvider p) => C.ToDecimal(p);
        public double ToDouble(IFormatProvider p) => C.ToDouble(p);
        public short ToInt16(IFormatProvider p) => C.ToInt16(p);
        public int ToInt32(IFormatProvider p) => C.ToInt32(p);
        public long ToInt64(IFormatProvider p) => C.ToInt64(p);
        public sbyte ToSByte(IFormatProvider p) => C.ToSByte(p);
        public float ToSingle(IFormatProvider p) => C.ToSingle(p);
        public string ToString(IFormatProvider p) => C.ToString(p);
        public object ToType(Type t, IFormatProvider p) => C.ToType(t, p);
        public ushort ToUInt16(IFormatProvider p) => C.ToUInt16(p);
        public uint ToUInt32(IFormatProvider p) => C.ToUInt32(p);
        public ulong ToUInt64(IFormatProvider p) => C.ToUInt64(p);

        /// <summary>What BaseAdapter&lt;T&gt;.GetItem hands out: the item itself when it is a Java object.</summary>
        internal static Object Wrap(object o) => o == null ? null : o as Object ?? new Boxed(o);
    }

    public sealed class String : Object, ICharSequence, IConvertible
    {
        readonly string value;
        public String(string value) { this.value = value ?? ""; }
        public override string ToString() => value;
        IConvertible C => value;
        public TypeCode GetTypeCode() => TypeCode.String;
        public bool ToBoolean(IFormatProvider p) => C.ToBoolean(p);
        public byte ToByte(IFormatProvider p) => C.ToByte(p);
        public char ToChar(IFormatProvider p) => C.ToChar(p);
        public DateTime ToDateTime(IFormatProvider p) => C.ToDateTime(p);
        public decimal ToDecimal(IFormatProvider p) => C.ToDecimal(p);
        public double ToDouble(IFormatProvider p) => C.ToDouble(p);
        public short ToInt16(IFormatProvider p) => C.ToInt16(p);
        public int ToInt32(IFormatProvider p) => C.ToInt32(p);
        public long ToInt64(IFormatProvider p) => C.ToInt64(p);
        public sbyte ToSByte(IFormatProvider p) => C.ToSByte(p);
        public float ToSingle(IFormatProvider p) => C.ToSingle(p);
        public string ToString(IFormatProvider p) => value;
        public object ToType(Type t, IFormatProvider p) => C.ToType(t, p);
        public ushort ToUInt16(IFormatProvider p) => C.ToUInt16(p);
        public uint ToUInt32(IFormatProvider p) => C.ToUInt32(p);
        public ulong ToUInt64(IFormatProvider p) => C.ToUInt64(p);
    }

    public class Throwable : System.Exception
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
    }

    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }

    public class Runnable : Object, IRunnable
    {
        readonly Action action;
        public Runnable(Action handler) { action = handler; }
        public void Run() { action?.Invoke(); }
    }

    /// <summary>A Java thread runs on its own background .NET thread. Sleep is interruptible (AsyncTask.Cancel(true)).
    /// An exception escaping the thread is printed as an "error:" line (Android would end the app).</summary>
    public class Thread : Object
    {
        readonly Action body;
        public Thread(Action runHandler) { body = runHandler; }
        public Thread(IRunnable runnable) { body = runnable.Run; }

        /// <summary>
        /// Calling Start a second time runs the body again on another new thread, where Java throws
        /// IllegalThreadStateException.
        /// </summary>
        public void Start()
        {
            var t = new System.Threading.Thread(() =>
            {
                try { body(); }
                catch (System.Exception e) { Device.Error(e); }
            });
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// An interrupt raises .NET's ThreadInterruptedException here, not Java's
        /// InterruptedException.
        /// </summary>
        public static void Sleep(long millis) { System.Threading.Thread.Sleep((int)millis); }
    }

    public sealed class JavaSystem
    {
        public static string GetProperty(string name)
        {
            switch (name)
            {
                case "line.separator": return "\n";
                case "os.arch": return Android.OS.Build.Arch;
                case "os.name": return "Linux";
                // Only these three names give a value; properties Android sets, such as
                // java.vm.name or file.separator, give null here.
                default: return null;
            }
        }
    }

    public sealed class Runtime : Object
    {
        static readonly Runtime runtime = new Runtime();
        public static Runtime GetRuntime() => runtime;
        public void RunFinalization() { GC.WaitForPendingFinalizers(); }
    }
}
