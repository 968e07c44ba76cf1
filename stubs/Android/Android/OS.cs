// Stands in for Android's Android.OS types (Xamarin.Android binding): the UI thread's queue, Handler, AsyncTask and
// the small OS classes, with only the members the app calls.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using AndroidHost;

namespace Android.OS
{
    public interface IBinder : Android.Runtime.IJavaObject { }

    /// <summary>The UI thread's FIFO message queue. The host runs Loop() on its main thread.</summary>
    public sealed class Looper : Java.Lang.Object
    {
        public static Looper MainLooper { get; } = new Looper();

        readonly object gate = new object();
        readonly List<Message> queue = new List<Message>();
        readonly Stopwatch clock = Stopwatch.StartNew();
        long seq;
        bool busy;
        internal System.Threading.Thread Thread { get; private set; }

        sealed class Message { public long Due, Seq; public Action Action; }

        internal bool IsCurrentThread => Thread == System.Threading.Thread.CurrentThread;

        internal void Post(Action action, long delayMillis = 0)
        {
            while (true)
            {
                // An AsyncTask worker may carry a pending interrupt from Cancel(true); the lock must still be taken.
                try
                {
                    lock (gate)
                    {
                        var m = new Message { Due = clock.ElapsedMilliseconds + Math.Max(0, delayMillis), Seq = seq++, Action = action };
                        int i = queue.Count;
                        while (i > 0 && queue[i - 1].Due > m.Due) i--;
                        queue.Insert(i, m);
                        Monitor.PulseAll(gate);
                    }
                    return;
                }
                catch (ThreadInterruptedException) { }
            }
        }

        /// <summary>Runs the posted messages on the calling thread, one after the other, for ever.</summary>
        internal void Loop()
        {
            Thread = System.Threading.Thread.CurrentThread;
            while (true)
            {
                Message m;
                lock (gate)
                {
                    while (true)
                    {
                        long now = clock.ElapsedMilliseconds;
                        if (queue.Count > 0 && queue[0].Due <= now) { m = queue[0]; queue.RemoveAt(0); busy = true; break; }
                        Monitor.Wait(gate, queue.Count > 0 ? (int)Math.Min(int.MaxValue, queue[0].Due - now) : Timeout.Infinite);
                    }
                }
                // An exception thrown by a posted action is reported and the loop goes on, while
                // an uncaught exception on Android's main thread ends the app.
                try { m.Action(); }
                catch (Exception e) { Device.Error(e); }
                finally { lock (gate) { busy = false; Monitor.PulseAll(gate); } }
            }
        }

        /// <summary>Waits until nothing is running and no message is due (delayed ones not yet due don't count).</summary>
        internal void WaitIdle(int timeoutMillis)
        {
            long end = clock.ElapsedMilliseconds + timeoutMillis;
            lock (gate)
            {
                while (true)
                {
                    long now = clock.ElapsedMilliseconds;
                    if (!busy && (queue.Count == 0 || queue[0].Due > now)) return;
                    if (now >= end) return;
                    Monitor.Wait(gate, 10);
                }
            }
        }

        /// <summary>Runs the action now when on the UI thread, else posts it there.</summary>
        internal static void RunOnUi(Action action)
        {
            if (MainLooper.IsCurrentThread) action();
            else MainLooper.Post(action);
        }
    }

    public class Handler : Java.Lang.Object
    {
        readonly Looper looper;
        public Handler(Looper looper) { this.looper = looper; }
        public bool Post(Java.Lang.IRunnable r) { looper.Post(r.Run); return true; }
        public bool PostDelayed(Java.Lang.IRunnable r, long delayMillis) { looper.Post(r.Run, delayMillis); return true; }
    }

    /// <summary>
    /// As on Android: OnPreExecute runs at once on the thread that calls Execute (the UI thread when used as documented),
    /// DoInBackground on a background thread (each task its own thread, so Cancel(true) interrupts only that task),
    /// OnProgressUpdate/OnPostExecute/OnCancelled on the UI thread. A task executes once only.
    /// </summary>
    public abstract class AsyncTask : Java.Lang.Object
    {
        static readonly Java.Util.Concurrent.IExecutor executor = new Executor();
        sealed class Executor : Java.Lang.Object, Java.Util.Concurrent.IExecutor { }
        public static Java.Util.Concurrent.IExecutor ThreadPoolExecutor => executor;

        int state; // 0 pending, 1 running, 2 finished
        volatile bool cancelled;
        System.Threading.Thread worker;

        public bool IsCancelled => cancelled;

        protected abstract Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params);
        protected virtual void OnPreExecute() { }
        protected virtual void OnPostExecute(Java.Lang.Object result) { }
        protected virtual void OnProgressUpdate(params Java.Lang.Object[] values) { }
        protected virtual void OnCancelled() { }

        internal virtual object Background(object args) => DoInBackground((Java.Lang.Object[])args);
        internal virtual void Done(object result) => OnPostExecute((Java.Lang.Object)result);
        internal virtual void Progress(object values) => OnProgressUpdate((Java.Lang.Object[])values);

        /// <summary>
        /// The executor argument is ignored: each task runs on a new thread of its own, whereas
        /// Android runs it on the given executor.
        /// </summary>
        public AsyncTask ExecuteOnExecutor(Java.Util.Concurrent.IExecutor exec, params Java.Lang.Object[] @params)
        {
            Start(@params);
            return this;
        }

        internal void Start(object args)
        {
            lock (this)
            {
                if (state == 1) throw new InvalidOperationException("Cannot execute task: the task is already running.");
                if (state == 2) throw new InvalidOperationException("Cannot execute task: the task has already been executed (a task can be executed only once)");
                state = 1;
            }
            OnPreExecute();
            worker = new System.Threading.Thread(() =>
            {
                object result = null;
                // An exception from the background work is reported, and OnPostExecute then
                // receives null, whereas on Android such an exception propagates as a
                // RuntimeException and ends the app.
                try { result = Background(args); }
                catch (ThreadInterruptedException) { }
                catch (Exception e) { Device.Error(e); }
                Looper.MainLooper.Post(() =>
                {
                    state = 2;
                    if (cancelled) OnCancelled(); else Done(result);
                });
            });
            worker.IsBackground = true;
            worker.Start();
        }

        public bool Cancel(bool mayInterruptIfRunning)
        {
            if (state == 2 || cancelled) return false;
            cancelled = true;
            if (mayInterruptIfRunning && worker != null && worker.IsAlive && worker != System.Threading.Thread.CurrentThread)
                worker.Interrupt();
            return true;
        }

        internal void PublishCore(object values)
        {
            if (!cancelled) Looper.MainLooper.Post(() => Progress(values));
        }

        protected void PublishProgress(params Java.Lang.Object[] values) => PublishCore(values);
    }

    public abstract class AsyncTask<TParams, TProgress, TResult> : AsyncTask
    {
        protected abstract TResult RunInBackground(params TParams[] @params);
        protected virtual void OnPostExecute(TResult result) { }
        protected virtual void OnProgressUpdate(params TProgress[] values) { }

        protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params) => null;
        internal override object Background(object args) => RunInBackground((TParams[])args);
        internal override void Done(object result) => OnPostExecute(result == null ? default(TResult) : (TResult)result);
        internal override void Progress(object values) => OnProgressUpdate((TProgress[])values);

        public AsyncTask<TParams, TProgress, TResult> ExecuteOnExecutor(Java.Util.Concurrent.IExecutor exec, params TParams[] @params)
        {
            Start(@params);
            return this;
        }

        protected void PublishProgress(params TProgress[] values) => PublishCore(values);
    }

    public enum BuildVersionCodes { O = 26, P = 28 }

    public static class Build
    {
        internal static string Arch
        {
            get
            {
                switch (System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture)
                {
                    case System.Runtime.InteropServices.Architecture.Arm64: return "aarch64";
                    case System.Runtime.InteropServices.Architecture.Arm: return "armv7l";
                    case System.Runtime.InteropServices.Architecture.X86: return "i686";
                    default: return "x86_64";
                }
            }
        }
        public static string Brand => "generic";
        public static string Model => "AndroidHost";
        public static string CpuAbi
        {
            get
            {
                switch (Arch) { case "aarch64": return "arm64-v8a"; case "armv7l": return "armeabi-v7a"; case "i686": return "x86"; default: return "x86_64"; }
            }
        }

        public static class VERSION
        {
            /// <summary>
            /// This stub reports fixed values (API 28, release "9", a generic brand and model)
            /// whatever the host is, while Android reads them from the device.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
            public static string Release => "9";
        }

        public static class VERSION_CODES
        {
            public const int O = 26;
        }
    }

    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> map = new Dictionary<string, object>();
        public Java.Lang.Object GetParcelable(string key) => map.TryGetValue(key, out var v) ? v as Java.Lang.Object : null;
        public void PutParcelable(string key, IParcelable value) { map[key] = value; }
        public string[] GetStringArray(string key) => map.TryGetValue(key, out var v) ? v as string[] : null;
        public void PutStringArray(string key, string[] value) { map[key] = value; }
    }

    public sealed class PersistableBundle : Java.Lang.Object { }

    public interface IParcelable : Android.Runtime.IJavaObject
    {
        int DescribeContents();
        void WriteToParcel(Parcel dest, [Android.Runtime.GeneratedEnum] ParcelableWriteFlags flags);
    }

    public interface IParcelableCreator : Android.Runtime.IJavaObject
    {
        Java.Lang.Object CreateFromParcel(Parcel source);
        Java.Lang.Object[] NewArray(int size);
    }

    [Flags]
    public enum ParcelableWriteFlags { None = 0, ReturnValue = 1 }

    public sealed class Parcel : Java.Lang.Object
    {
        readonly Queue<int> ints = new Queue<int>();
        public void WriteInt(int val) { ints.Enqueue(val); }
        public int ReadInt() => ints.Count > 0 ? ints.Dequeue() : 0;
    }

    public class Environment : Java.Lang.Object
    {
        /// <summary>$ANDROID_DATA/storage/emulated/0, as on a device (the file picker stops at "storage").</summary>
        public static Java.IO.File ExternalStorageDirectory
        {
            get
            {
                string dir = System.IO.Path.Combine(Device.DataDir, "storage", "emulated", "0");
                System.IO.Directory.CreateDirectory(dir);
                return new Java.IO.File(dir);
            }
        }
    }

    public class Process : Java.Lang.Object
    {
        public static int MyPid() => System.Diagnostics.Process.GetCurrentProcess().Id;

        /// <summary>Killing this process ends the host.</summary>
        public static void KillProcess(int pid)
        {
            // Any other pid is ignored here, while Android sends that process a kill signal when
            // the caller is allowed to.
            if (pid == MyPid()) Device.Exit(0);
        }
    }
}
