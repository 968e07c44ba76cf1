// Part of the stand-in for the Android host: the host program. It loads the app, starts its MainLauncher activity and
// reads the device console's commands from standard input (see Commands.cs).
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.OS;

namespace AndroidHost
{
    /// <summary>
    /// Usage: AndroidHost.exe &lt;path to WELTEVIA.APP.dll&gt;. Environment: ANDROID_DATA (default ./android-data) holds
    /// FilesDir (files/), shared preferences (shared_prefs/) and external storage (storage/emulated/0).
    /// Standard output carries the console's lines, flushed one by one; Log goes to standard error.
    /// </summary>
    public static class Device
    {
        static readonly object outLock = new object();
        static readonly TextWriter stdout = new StreamWriter(Console.OpenStandardOutput(), new UTF8Encoding(false));
        static string dataDir;

        internal static string AppDir;
        internal static Assembly App;

        internal static string DataDir
        {
            get
            {
                if (dataDir == null)
                {
                    string d = System.Environment.GetEnvironmentVariable("ANDROID_DATA");
                    dataDir = Path.GetFullPath(string.IsNullOrEmpty(d) ? "android-data" : d);
                    Directory.CreateDirectory(dataDir);
                }
                return dataDir;
            }
        }

        internal static void Print(string line)
        {
            lock (outLock) { stdout.WriteLine(line); stdout.Flush(); }
        }

        internal static void Log(string line)
        {
            lock (outLock) { Console.Error.WriteLine(line); Console.Error.Flush(); }
        }

        internal static string OneLine(string s) => (s ?? "").Replace("\r", "").Replace("\n", "\\n");

        /// <summary>
        /// Exceptions thrown by the app's code on the UI thread or its Java threads and tasks are printed as
        /// "error: ..." lines and the host goes on. (Android would end the app; printing keeps the tests readable.)
        /// </summary>
        internal static void Error(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            string where = "";
            var frame = new StackTrace(e).GetFrame(0)?.GetMethod();
            if (frame != null) where = " (at " + frame.DeclaringType?.FullName + "." + frame.Name + ")";
            Print("error: " + e.GetType().Name + ": " + OneLine(e.Message) + where);
        }

        internal static void Exit(int code)
        {
            lock (outLock) stdout.Flush();
            System.Environment.Exit(code);
        }

        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: AndroidHost.exe <path to WELTEVIA.APP.dll>");
                return 2;
            }
            string appPath = Path.GetFullPath(args[0]);
            AppDir = Path.GetDirectoryName(appPath);
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                string name = new AssemblyName(e.Name).Name;
                if (name == typeof(Device).Assembly.GetName().Name) return typeof(Device).Assembly;
                string p = Path.Combine(AppDir, name + ".dll");
                return File.Exists(p) ? Assembly.LoadFrom(p) : null;
            };
            App = Assembly.LoadFrom(appPath);
            ResIds.Load(App);
            Values.Load(Path.Combine(AppDir, "Resources", "values"));

            var launcher = App.GetTypes().FirstOrDefault(t => typeof(Android.App.Activity).IsAssignableFrom(t) &&
                t.GetCustomAttributes(typeof(Android.App.ActivityAttribute), false).Cast<Android.App.ActivityAttribute>().Any(a => a.MainLauncher));
            if (launcher == null)
            {
                Console.Error.WriteLine("no activity with MainLauncher = true in " + appPath);
                return 2;
            }

            Thread.CurrentThread.Name = "main";
            Activities.Start(new Android.Content.Intent(null, launcher), null, -1, null);
            var console = new Thread(Commands.ReadConsole) { IsBackground = true, Name = "console" };
            console.Start();
            Looper.MainLooper.Loop();
            return 0;
        }
    }
}
