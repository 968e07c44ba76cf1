// Part of the stand-in for the Android host: the activity stack and the windows (dialogs, context menu) shown over it.
// Everything here runs on the UI thread.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;

namespace AndroidHost
{
    internal static class Activities
    {
        internal static readonly List<Activity> Stack = new List<Activity>();
        internal static readonly List<Dialog> Dialogs = new List<Dialog>();
        internal static Menu ContextMenu;
        static int pendingStarts;

        internal static Activity Top => Stack.LastOrDefault(a => !a.Finishing) ?? Stack.LastOrDefault();

        /// <summary>The dialogs over the top activity (or over no activity), the topmost last.</summary>
        internal static IEnumerable<Dialog> TopDialogs
        {
            get { var top = Top; return Dialogs.Where(d => !(d.Owner is Activity a) || a == top); }
        }

        internal static Dialog TopDialog => TopDialogs.LastOrDefault();

        static ActivityAttribute Attribute(Type t) =>
            t.GetCustomAttributes(typeof(ActivityAttribute), false).Cast<ActivityAttribute>().FirstOrDefault();

        internal static string Label(Activity a)
        {
            string label = Attribute(a.GetType())?.Label ?? "@string/app_name";
            string text = Values.Resolve(label);
            return text == "@string/app_name" ? a.GetType().Name : text;
        }

        /// <summary>
        /// StartActivity: an intent for a class of the app starts it on the UI thread's next turn (OnCreate, OnStart,
        /// OnResume; the one below gets OnPause and OnStop). An intent for another app is printed.
        /// </summary>
        internal static void Start(Intent intent, Context from, int requestCode, Android.Support.V4.App.Fragment fragment)
        {
            // An intent without a component is only printed: this stub never resolves it to
            // another app's activity, where Android would start a matching activity or throw
            // ActivityNotFoundException when none handles it.
            if (intent.Component == null)
            {
                Device.Print("intent: " + intent.Action + " " + intent.Data);
                return;
            }
            Interlocked.Increment(ref pendingStarts);
            Looper.MainLooper.Post(() =>
            {
                Interlocked.Decrement(ref pendingStarts);
                Launch(intent, from as Activity, requestCode, fragment);
            });
        }

        static void Launch(Intent intent, Activity from, int requestCode, Android.Support.V4.App.Fragment fragment)
        {
            var prev = Top;
            ContextMenu = null;
            if (prev != null && prev.State == 3) prev.PerformPause();
            var act = (Activity)Activator.CreateInstance(intent.Component);
            act.Intent = intent;
            if (requestCode >= 0)
            {
                act.Caller = from;
                act.RequestCode = requestCode;
                act.CallerFragment = fragment;
            }
            Stack.Add(act);
            Device.Print("started: " + act.GetType().Name);
            try
            {
                act.PerformCreate();
                if (!act.Finishing)
                {
                    act.PerformStart();
                    act.PerformResume();
                }
            }
            finally
            {
                if (prev != null && !prev.Finishing)
                {
                    if (Attribute(prev.GetType())?.NoHistory == true) prev.Finish();
                    else if (prev.State == 2) prev.PerformStop();
                }
            }
        }

        internal static void Finish(Activity a)
        {
            if (a.Finishing) return;
            a.Finishing = true;
            Looper.MainLooper.Post(() => Destroy(a));
        }

        /// <summary>OnPause, the result to the caller, the activity below comes back, OnStop, OnDestroy, "finished: X".</summary>
        static void Destroy(Activity a)
        {
            if (!Stack.Contains(a)) return;
            if (a.State == 3) a.PerformPause();
            foreach (var d in Dialogs.Where(d => d.Owner == a).ToList()) DismissDialog(d);
            Stack.Remove(a);
            if (a.RequestCode >= 0 && a.Caller != null)
            {
                if (a.CallerFragment != null) a.CallerFragment.OnActivityResult(a.RequestCode, (int)a.ResultCode, a.ResultData);
                else a.Caller.PerformResult(a.RequestCode, a.ResultCode, a.ResultData);
            }
            var top = Top;
            if (top != null && !top.Finishing && pendingStarts == 0)
            {
                ContextMenu = null;
                if (top.State < 2) top.PerformStart();
                if (top.State < 3) top.PerformResume();
            }
            if (a.State >= 2) a.PerformStop();
            if (a.State >= 1) a.PerformDestroy();
            Device.Print("finished: " + a.GetType().Name);
            if (Stack.Count == 0 && pendingStarts == 0) Device.Exit(0);
        }

        internal static void ShowDialog(Dialog d)
        {
            if (d.Showing) return;
            // Android throws WindowManager.BadTokenException for a dialog over a finished
            // activity; this stub throws a plain Java.Lang.Exception with a similar message.
            if (d.Owner is Activity a && (a.Finishing || !Stack.Contains(a)))
                throw new Java.Lang.Exception("Unable to add window -- token is not valid; is your activity running?");
            d.Showing = true;
            Dialogs.Add(d);
            Device.Print("dialog: " + Device.OneLine(d.Title) + ": " + Device.OneLine(d.Message) + " [" + string.Join(", ", d.ButtonTexts) + "]");
        }

        internal static void DismissDialog(Dialog d)
        {
            if (!d.Showing) return;
            d.Showing = false;
            Dialogs.Remove(d);
        }
    }
}
