/*
 * Shows the splash layout with its progress bar at 10, then starts a background task that raises
 * the shared progress value one step at a time. Each step sleeps longer as the value rises, or
 * only 10 ms once clsStatic.InitializationComplete is true. At 99 the task waits for that flag,
 * then raises the splash-completed event and finishes the activity. The activity also finishes
 * when OnFinishChildActivity fires.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using WELTEVIA.APP.Classes;
using TalnoVex;
using System;

namespace WELTEVIA.APP
{
    [Activity(Label = "@string/title_activity_splash")]
    public class SplashActivity : Activity
    {
        /// <summary>
        /// Written by the background task and read on the UI thread in OnProgressUpdate; it never
        /// goes above 99.
        /// </summary>
        public int iProgrees;

        /// <summary>
        /// Static so the nested task can set the bar without holding a view reference.
        /// </summary>
        private static ProgressBar mProgressBar;
        private bool isCompleted;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Splash);
            try
            {
                iProgrees = 10;
                clsCommon.FixFirstOpenOrientation(this);
                mProgressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);
                mProgressBar.Progress = iProgrees;

                clsEventObjects.objEvent.OnFinishChildActivity += new clsEvents.DelFinishChildActivity(this.Finish);

                SplashAsyncTask objTask = new SplashAsyncTask(this);
                // The thread-pool executor runs this task in parallel rather than queuing it
                // behind other AsyncTasks on the serial default.
                objTask.ExecuteOnExecutor(AsyncTask.ThreadPoolExecutor);
            }
            catch (Exception ex)
            { clsErrorWrite.WriteLogFiles(ex); }
        }
        public override void OnBackPressed()
        {
            if (isCompleted)
            { base.OnBackPressed(); }
        }
        public override void Finish()
        {
            // A new delegate for the same method and target compares equal, so this removes the
            // handler added in OnCreate.
            clsEventObjects.objEvent.OnFinishChildActivity -= new clsEvents.DelFinishChildActivity(this.Finish);
            base.Finish();
        }
        public class SplashAsyncTask : AsyncTask
        {
            SplashActivity objActivity;
            public SplashAsyncTask(SplashActivity activity)
            {
                objActivity = activity;
            }

            protected override void OnProgressUpdate(params Java.Lang.Object[] values)
            {
                if (objActivity.iProgrees > 99)
                { objActivity.iProgrees = 99; }
                // Run calls the lambda directly, which is fine because OnProgressUpdate already
                // runs on the UI thread.
                new Java.Lang.Runnable(() => { mProgressBar.Progress = objActivity.iProgrees; }).Run();
                base.OnProgressUpdate(values);
            }

            protected override void OnPostExecute(Java.Lang.Object result)
            {
                clsEventObjects.objEvent.RaiseSplashCompleted();
                Android.Util.Log.Info("WELTEVIA", "On post execute");                
                objActivity.Finish();
                base.OnPostExecute(result);
            }

            protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
            {
                try
                {
                    for (; ; )
                    {
                        // The loop ends only when both the bar has reached 99 and initialization
                        // has finished.
                        if (clsStatic.InitializationComplete && objActivity.iProgrees == 99)
                        {
                            Android.Util.Log.Info("WELTEVIA", "Completed  " + clsStatic.InitializationComplete.ToString());                            
                            break;
                        }
                        else if (objActivity.iProgrees == 99)
                        {
                            Android.Util.Log.Info("WELTEVIA", "Waiting for  " + objActivity.iProgrees.ToString() + "  " + clsStatic.InitializationComplete.ToString());
                            Java.Lang.Thread.Sleep(1000);
                        }
                        else
                        {
                            if (objActivity.iProgrees < 99)
                            { objActivity.iProgrees = objActivity.iProgrees + 1; }
                            PublishProgress(objActivity.iProgrees);
                            // Example: at 60 with initialization pending each step sleeps 400 ms.
                            // Once the flag is set, the 39 steps from 60 to 99 take about 0.4 s in
                            // total.
                            if (clsStatic.InitializationComplete)
                            { Java.Lang.Thread.Sleep(10); }
                            else if (objActivity.iProgrees < 14)
                            { Java.Lang.Thread.Sleep(100); }
                            else if (objActivity.iProgrees < 25)
                            { Java.Lang.Thread.Sleep(170); }
                            else if (objActivity.iProgrees >= 25 && objActivity.iProgrees < 50)
                            { Java.Lang.Thread.Sleep(150); }
                            else if (objActivity.iProgrees >= 50 && objActivity.iProgrees < 80)
                            { Java.Lang.Thread.Sleep(400); }
                            else
                            { Java.Lang.Thread.Sleep(1200); }
                        }
                    }
                }
                catch (Java.IO.IOException e)
                { clsErrorWrite.WriteLogFiles(e); }
                // OnPostExecute does not read this result.
                return "";
            }
        }
    }
}
