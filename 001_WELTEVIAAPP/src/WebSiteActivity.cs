/*
 * Shows a public price board. On first creation a worker thread loads the symbol list, contact
 * details and announcement from the web service, retrying every 3 s until that succeeds. It then
 * fills the rows on the UI thread and opens the price socket. Socket messages carry a symbol ID
 * and prices, and each is routed to its row's view through the adapter. The socket is built in
 * OnStart, closed in OnPause, OnStop and CloseConnection, and reopened on a resume after a pause
 * or by the keep-alive loop that starts once the server reports the connection. Headlines arrive
 * as one delimited string and rotate in a label on each repeat of a fade animation, with view
 * changes from worker threads posted through clsStatic.mHandler.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using TalnoVex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Android.Content;
using Android.Net;
using WELTEVIA.APP.Classes;
using System.Threading.Tasks;
using Android.Graphics;
using WELTEVIA.APP.ViewHolder.WebSiteHolders;

namespace WELTEVIA.APP
{
    [Activity(Label = "@string/app_name", Theme = "@style/MyTheme")]
    public class WebSiteActivity : AppCompatActivity
    {
        AppWebService.AppWebService objWebService;
        ListView lstViewRows;
        List<WebSiteItem> lstGridRowValues;
        WebSiteAdapter objGridRowAdapter;
        TextView lblUpdateTime, lblConnectionStatus;
        ImageView imgConnectionStatus;
        TextView lblNewsHeadline, lblNewsLastUpdate;
        LinearLayout linListParentWebsite;
        ProgressBar progConnectionStatusWebSite;
        /// <summary>
        /// Replaced in every OnStart, and set to null by CloseConnection only when it was
        /// connected, so code that runs later must allow for null.
        /// </summary>
        clsQUADELIOSocket wsc;
        private string[] arrNewsHeadline;
        /// <summary>
        /// Set on the first failed load and never cleared here, so the network-error dialog appears
        /// at most once per activity instance while the retries go on.
        /// </summary>
        bool IsLoadingError;
        Button btnWhatsApp;
        TextView lblAnnouceWebSite;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.WebSite);
            Display display = WindowManager.DefaultDisplay;
            Android.Util.DisplayMetrics metrics = new Android.Util.DisplayMetrics();
            display.GetMetrics(metrics);
            clsStatic.objDensity = metrics.Density;
            lblNewsLastUpdate = FindViewById<TextView>(Resource.Id.lblNewsLastUpdate);
            lblNewsHeadline = FindViewById<TextView>(Resource.Id.lblNewsHeadLine);
            lblUpdateTime = FindViewById<TextView>(Resource.Id.lblWebSiteUpdateTime);
            lblConnectionStatus = FindViewById<TextView>(Resource.Id.lblWebSiteDataStatus);
            imgConnectionStatus = FindViewById<ImageView>(Resource.Id.imgConnectionStatus);
            progConnectionStatusWebSite = FindViewById<ProgressBar>(Resource.Id.progConnectionStatusWebSite);
            lstGridRowValues = new List<WebSiteItem>();
            lstViewRows = FindViewById<ListView>(Resource.Id.lstViewWebsite);
            objGridRowAdapter = new WebSiteAdapter(this, lstGridRowValues);
            lblAnnouceWebSite = FindViewById<TextView>(Resource.Id.lblAnnouceWebSite);
            btnWhatsApp = FindViewById<Button>(Resource.Id.btnWebSiteWhatsApp);
            // The button starts grey and turns blue only when the load pass finds a non-empty
            // clsStatic.sWhatsAppNo; its click opens a chat link built from that number with a
            // fixed greeting.
            btnWhatsApp.SetTextColor(Color.ParseColor("#808080"));
            btnWhatsApp.Click += (b, c) =>
            {
                Intent intent = new Intent(Intent.ActionView);
                intent.SetData(Android.Net.Uri.Parse("https://api.whatsapp.com/send?phone=" + clsStatic.sWhatsAppNo + "&text=Hi"));
                StartActivity(intent);
            };
            // The label update is posted, so it reads wsc when it runs; until the socket reports
            // its connected message it shows "Connecting..." with the spinner.
            UpdateConnetionLabel();
            float fheight = 0;

            if (savedInstanceState != null)
            {
                // Restore path: rows come back from the adapter parcelled in OnSaveInstanceState,
                // and each adds 31 dip of height, so 4 rows give 124 dip; no web request is made
                // on this path.
                WebSiteAdapter savedAdapter = ((WebSiteAdapter)savedInstanceState.GetParcelable("datasource"));
                for (int i = 0; i < savedAdapter.Count; i++)
                {
                    lstGridRowValues.Add(savedAdapter[i]);
                    fheight = fheight + 31;
                }
                // A fresh adapter over the refilled list replaces the one made above; it is
                // attached to the ListView further down.
                objGridRowAdapter = new WebSiteAdapter(this, lstGridRowValues);
                arrNewsHeadline = savedInstanceState.GetStringArray("arrnews");
                SetGridHeight(fheight);
                NewsHeadLineBlinking();
                // No load pass connects the socket here, so the first resume does, as after a
                // pause.
                isOnPause = true;
            }
            else
            {
                // Fresh start: the web calls run on a worker thread in a loop that repeats after
                // any exception and breaks once one pass completes.
                new Java.Lang.Thread(new Java.Lang.Runnable(() =>
                {
                    while (true)
                    {
                        try
                        {
                            objWebService = new AppWebService.AppWebService();
                            objWebService.Timeout = 10000;

                            // The sequence is comma-separated entries of the form name-id-lot,
                            // parsed on the UI thread below.
                            string sWebSiteSymbolsList = objWebService.GetSymbolSeq();
                            clsCommon.GetContactDetails();
                            string sAnnouce = objWebService.GetAnnounceString();
                            string[] sSymbolsList = sWebSiteSymbolsList.Split(',');
                            // Builds the rows on the UI thread; an exception inside this runnable
                            // is swallowed and does not make the outer loop retry.
                            Java.Lang.Runnable runnable = new Java.Lang.Runnable(() =>
                            {
                                try
                                {
                                    lstGridRowValues.Clear();
                                    WebSiteItem objItem;
                                    fheight = 0;
                                    for (int iCount = 0; iCount < sSymbolsList.Length; iCount++)
                                    {
                                        string[] sSymbols = sSymbolsList[iCount].Split('-');
                                        objItem = new WebSiteItem();
                                        // For an entry "ABC-12-1KG" this gives Symbol "ABC",
                                        // SymbolID 12 and LotDesc "[1KG]"; SymbolIndex is the
                                        // entry's position, which later maps messages to list
                                        // positions.
                                        objItem.SymbolID = Convert.ToInt32(sSymbols[1]);
                                        objItem.SymbolIndex = iCount;
                                        objItem.Symbol = sSymbols[0];
                                        objItem.LotDesc = "[" + sSymbols[2] + "]";
                                        // Placeholder values until the first price message for
                                        // this symbol arrives.
                                        objItem.DayChge = "[0]";
                                        objItem.Price = "0";
                                        lstGridRowValues.Add(objItem);
                                        fheight = fheight + 31;
                                    }
                                    // Height is 31 dip per row plus 3, so 5 symbols give 158 dip.
                                    fheight = fheight + 3;
                                    SetGridHeight(fheight);

                                    if (clsStatic.sWhatsAppNo != "")
                                    {
                                        btnWhatsApp.Enabled = true;
                                        btnWhatsApp.SetTextColor(Color.ParseColor("#1287FD"));
                                    }

                                    // Connecting only after the rows exist lets the first price
                                    // messages find their rows; wsc was created in OnStart.
                                    wsc.ConnectSync();
                                    objGridRowAdapter.NotifyDataSetChanged();
                                    if (sAnnouce != "")
                                    {
                                        lblAnnouceWebSite.SetText(sAnnouce, TextView.BufferType.Normal);
                                    }
                                }
                                catch (Exception ex)
                                {

                                }
                            });
                            clsStatic.mHandler.Post(runnable);
                            // Headlines are fetched on this worker thread; the animation that
                            // rotates them is started once they are in place.
                            GetNewsHeadlines();
                            NewsHeadLineBlinking();
                            // The ABI string falls back to the os.arch property, and stays empty
                            // if both lookups fail.
                            string abi = "";
                            try
                            {
                                abi = Build.CpuAbi.ToString();
                            }
                            catch (Java.Lang.Exception e)
                            {
                                try
                                {
                                    abi = Java.Lang.JavaSystem.GetProperty("os.arch");
                                }
                                catch (Java.Lang.Exception e2)
                                { }
                            }

                            try
                            {
                                // The device report is '#'-joined: app version code, OS release,
                                // brand, model, ABI, then total and available memory in GB; any
                                // failure to build or send it is ignored.
                                string msg = PackageManager.GetPackageInfo(PackageName, 0).VersionCode + "#" + Build.VERSION.Release + "#" +
                                             Build.Brand + "#" + Build.Model + "#" + abi + "#" + GeMemoryInfo();

                                objWebService.ConnectionLogWebsite(msg);
                            }
                            catch (Exception e) { }

                            // Runs only after a pass with no exception, just before the loop
                            // breaks.
                            clsCommon.DeleteOldErrorFile();
                        }
                        catch (Exception ex)
                        {
                            // Any exception in the web calls above lands here: the dialog is shown
                            // once, then the thread waits 3 s and runs the whole pass again.
                            if (!IsLoadingError)
                            {
                                IsLoadingError = true;
                                Java.Lang.Runnable runnable = new Java.Lang.Runnable(() =>
                                {
                                    Android.App.AlertDialog dialog = clsCommon.GetMessageBox(this, "Network Error", "Internet may not working. Please check internet connection.");
                                    dialog.SetButton("OK", (c, ev) =>
                                    {
                                    });
                                    dialog.Show();
                                });
                                clsStatic.mHandler.Post(runnable);
                            }
                            Java.Lang.Thread.Sleep(3000);
                            continue;
                        }
                        break;
                    }
                })).Start();
            }

            // On a fresh start the list is still empty here and fills when the posted runnable
            // runs.
            lstViewRows.Adapter = objGridRowAdapter;
            Button btnNews = FindViewById<Button>(Resource.Id.btnQUADELIONews);
            Button btnPoweredBy = FindViewById<Button>(Resource.Id.btnPoweredBy);
            ImageView imgPoweredBy = FindViewById<ImageView>(Resource.Id.imgPoweredBy);
            btnNews.Click += (b, c) =>
            {
                Intent intent = new Intent(Intent.ActionView);
                intent.SetData(Android.Net.Uri.Parse("https://jeweller.example/news.aspx"));
                StartActivity(intent);
            };
            btnPoweredBy.Click += BtnPoweredBy_Click;
            imgPoweredBy.Click += BtnPoweredBy_Click;
            Button btnLogin = FindViewById<Button>(Resource.Id.btnWebSiteLogin);
            ImageView imgLogin = FindViewById<ImageView>(Resource.Id.imgLogin);
            btnLogin.Click += BtnLogin_Click;
            imgLogin.Click += BtnLogin_Click;
            Button btnTel01 = FindViewById<Button>(Resource.Id.btnTel01);
            Button btnTel02 = FindViewById<Button>(Resource.Id.btnTel02);
            Button btnTel03 = FindViewById<Button>(Resource.Id.btnTel03);
            btnTel01.Click += (b, c) =>
            {
                try
                {
                    // ActionDial only opens the dialer with the number filled in; the user still
                    // places the call, and failures are ignored.
                    Intent intent = new Intent(Intent.ActionDial, Android.Net.Uri.Parse("tel:+15550100101"));
                    StartActivity(intent);
                }
                catch (Exception ex)
                {
                }
            };
            btnTel02.Click += (b, c) =>
            {
                try
                {
                    Intent intent = new Intent(Intent.ActionDial, Android.Net.Uri.Parse("tel:+15550100102"));
                    StartActivity(intent);
                }
                catch (Exception ex)
                {
                }
            };
            btnTel03.Click += (b, c) =>
            {
                try
                {
                    Intent intent = new Intent(Intent.ActionDial, Android.Net.Uri.Parse("tel:+15550100103"));
                    StartActivity(intent);
                }
                catch (Exception ex)
                {
                }
            };
            Button btnMail01 = FindViewById<Button>(Resource.Id.btnMail1);
            Button btnMail02 = FindViewById<Button>(Resource.Id.btnMail2);
            btnMail01.Click += BtnMail1_Click;
            btnMail02.Click += BtnMail2_Click;
            UpdateConnetionLabel();
        }

        private void SetGridHeight(float fheight)
        {
            // The dip height is turned into pixels with the main activity's display metrics, so
            // 158 dip at density 2 gives 316 px; the width always fills the parent.
            linListParentWebsite = FindViewById<LinearLayout>(Resource.Id.linListParentWebsite);
            var param = linListParentWebsite.LayoutParameters;
            param.Height = ((int)Android.Util.TypedValue.ApplyDimension(Android.Util.ComplexUnitType.Dip,
                                 fheight, clsStatic.contextMainActivity.Resources.DisplayMetrics));
            param.Width = ViewGroup.LayoutParams.MatchParent;
            linListParentWebsite.LayoutParameters = param;
        }
        string GeMemoryInfo()
        {
            ActivityManager actityManager = (ActivityManager)GetSystemService(ActivityService);
            ActivityManager.MemoryInfo memInfo = new ActivityManager.MemoryInfo();
            actityManager.GetMemoryInfo(memInfo);
            // Integer division first turns bytes into whole megabytes, which are then divided by
            // 1024 as a double: 4294967296 bytes gives 4096 MB, then 4, formatted "4"; a value
            // below 1 such as 0.5 formats as ".5".
            return String.Format("{0:##.##}", Convert.ToDouble(memInfo.TotalMem / 1024 / 1024) / 1024) + "#" + String.Format("{0:##.##}", Convert.ToDouble(memInfo.AvailMem / 1024 / 1024) / 1024);
        }

        bool doubleBackToExitPressedOnce = false;
        public override void OnBackPressed()
        {
            // A second press within 2 s raises the app-finish event and lets the base close the
            // activity.
            if (doubleBackToExitPressedOnce)
            {
                clsEventObjects.objEvent.RaiseFinishApp();
                base.OnBackPressed();
            }
            else
            {
                this.doubleBackToExitPressedOnce = true;
                Toast.MakeText(this, "Press BACK again to exit.", ToastLength.Short).Show();

                // Clears the flag after 2000 ms, so a press after that counts as a first press
                // again.
                Java.Lang.Runnable runnable = new Java.Lang.Runnable(() =>
                {
                    doubleBackToExitPressedOnce = false;
                });
                clsStatic.mHandler.PostDelayed(runnable, 2000);
            }
        }
        /// <summary>
        /// Closes the socket, sets the shared force-close flag, then finishes; an exception is
        /// logged rather than raised.
        /// </summary>
        void FinishApp()
        {
            try
            {
                CloseConnection();
                clsStatic.IsForceClose = true;
                Finish();
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }

        }

        private void BtnMail2_Click(object sender, EventArgs e)
        {
            try
            {
                // ActionSendto with a mailto URI opens a mail app addressed to this mailbox; a
                // failure is logged.
                Intent intent = new Intent(Intent.ActionSendto, Android.Net.Uri.Parse("mailto:spot@jeweller.example"));
                StartActivity(intent);
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        private void BtnMail1_Click(object sender, EventArgs e)
        {
            try
            {
                Intent intent = new Intent(Intent.ActionSendto, Android.Net.Uri.Parse("mailto:info@jeweller.example"));
                StartActivity(intent);
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        private void BtnLogin_Click(object sender, EventArgs e)
        {
            // The login flow is started through the shared event before this screen is finished.
            clsEventObjects.objEvent.RaiseStartLogin();
            Finish();
        }

        private void BtnPoweredBy_Click(object sender, EventArgs e)
        {
            try
            {
                Intent intent = new Intent(Intent.ActionView);
                intent.SetData(Android.Net.Uri.Parse("http://www.vendor.example"));
                StartActivity(intent);
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        private void NewsHeadLineBlinking()
        {
            // arrNewsHeadline stays null until a headline fetch succeeds; a later refresh fills it.
            string sHeadline = arrNewsHeadline?[iNewsCnt];
            // The alpha goes from 0.5 to 1 over 8 s and repeats indefinitely; every repeat calls
            // Anim_AnimationRepeat, so the headline text changes about once per cycle.
            Java.Lang.Runnable runnable = new Java.Lang.Runnable(() =>
            {
                try
                {
                    Android.Views.Animations.Animation anim = new Android.Views.Animations.AlphaAnimation(0.5f, 1.0f);

                    anim.Duration = 8000; //specify in milliseconds

                    anim.StartOffset = 300;

                    anim.RepeatMode = Android.Views.Animations.RepeatMode.Restart;

                    //Repeat for an infinite amout of times
                    anim.RepeatCount = -1;
                    anim.AnimationRepeat += Anim_AnimationRepeat;

                    lblNewsHeadline.StartAnimation(anim);
                }
                catch (Exception ex)
                {
                    clsErrorWrite.WriteLogFiles(ex);
                }
            });
            clsStatic.mHandler.Post(runnable);

        }

        private void GetNewsHeadlines()
        {
            AppWebService.AppWebService objWebService = new AppWebService.AppWebService();
            try
            {
                string sNewsHeadline = objWebService.GetNewsHeadlines();
                // The response splits on "###"; "A###B###10:30" gives headlines A and B and a last
                // part "10:30", which is shown as the last-update time.
                arrNewsHeadline = sNewsHeadline.Split(new string[] { "###" }, StringSplitOptions.None);
                Java.Lang.Runnable runnable = new Java.Lang.Runnable(() =>
                {
                    try
                    {
                        // Runs on the UI thread because this method is called from worker threads
                        // (the load pass and the keep-alive loop); a failure here is ignored.
                        lblNewsLastUpdate.Text = arrNewsHeadline[arrNewsHeadline.Length - 1];
                    }
                    catch (Exception exc)
                    {
                    }
                });
                clsStatic.mHandler.Post(runnable);
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        private void Anim_AnimationRepeat(object sender, Android.Views.Animations.Animation.AnimationRepeatEventArgs e)
        {
            // No headlines fetched yet, or one part alone, means no headlines to rotate.
            if (arrNewsHeadline != null && arrNewsHeadline.Length > 1)
            {
                Java.Lang.Runnable r = new Java.Lang.Runnable(() =>
                {
                    try
                    {
                        // The index wraps before the last part (update time), so every headline
                        // is shown in turn; a refresh with fewer headlines starts over.
                        if (iNewsCnt >= arrNewsHeadline.Length - 1)
                        {
                            iNewsCnt = 0;
                        }
                        // Any "&amp;#039;" in a headline is shown as an apostrophe.
                        lblNewsHeadline.Text = arrNewsHeadline[iNewsCnt].Replace("&amp;#039;", "'");
                        iNewsCnt++;
                    }
                    catch (Exception ex)
                    {
                    }
                });
                clsStatic.mHandler.Post(r);
            }
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // Both values are read back in OnCreate when the activity is recreated.
            outState.PutStringArray("arrnews", arrNewsHeadline);
            outState.PutParcelable("datasource", objGridRowAdapter);
        }

        /// <summary>
        /// Restoration is done in OnCreate from the same bundle; this override only calls the base.
        /// </summary>
        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
        }

        protected override void OnStart()
        {
            // The old socket is closed and a new one built with the handlers attached, but it is
            // not connected here; the load pass, a resume after a pause or the keep-alive loop
            // connects it.
            objGridRowAdapter.NotifyDataSetChanged();
            CloseConnection();
            wsc = new clsQUADELIOSocket();
            wsc.OnWSMessage += Wsc_OnWSMessage;
            wsc.OnWSOpen += Wsc_OnWSOpen;
            wsc.OnWSClose += Wsc_OnWSClose;
            wsc.SetWebSocketSharpEvents();
            base.OnStart();
        }

        protected override void OnStop()
        {
            CloseConnection();
            base.OnStop();
        }
        private bool isOnPause = false;
        /// <summary>
        /// The socket is closed on pause and reconnected only on a resume that follows a pause (or a
        /// recreation from saved rows), so the first resume does not connect before the rows exist.
        /// </summary>
        protected override void OnPause()
        {
            wsc.CloseWebsocketConnection();
            isOnPause = true;

            base.OnPause();
        }
        protected override void OnResume()
        {
            if (isOnPause)
            {
                wsc.ConnectSync();
                isOnPause = false;
            }

            base.OnResume();
        }
        private void CloseConnection()
        {
            try
            {
                // Cancelling the token stops the keep-alive loop at its next check, and the
                // adapter's own tasks are cancelled too.
                ctsAlive.Cancel();
                objGridRowAdapter.CancelTask();
                if (wsc != null)
                {
                    // A socket that is not connected keeps its handlers and stays in wsc; only a
                    // connected one is unhooked, closed and dropped.
                    if (wsc.IsConnected)
                    {
                        UpdateConnetionLabel();
                        wsc.OnWSMessage -= Wsc_OnWSMessage;
                        wsc.OnWSOpen -= Wsc_OnWSOpen;
                        wsc.OnWSClose -= Wsc_OnWSClose;
                        wsc.CloseWebsocketConnection();
                        wsc = null;
                    }
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        private void UpdateConnetionLabel()
        {
            // Reads wsc when the posted runnable runs, so after CloseConnection has nulled it the
            // label shows "Connecting...".
            Java.Lang.Runnable r = new Java.Lang.Runnable(() =>
            {
                try
                {
                    if (wsc != null && wsc.IsConnected)
                    {
                        lblConnectionStatus.SetText("Connected", TextView.BufferType.Normal);
                        lblConnectionStatus.SetTextColor(Android.Graphics.Color.DarkGreen);
                        imgConnectionStatus.Visibility = ViewStates.Visible;
                        progConnectionStatusWebSite.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        lblConnectionStatus.SetText("Connecting...", TextView.BufferType.Normal);
                        lblConnectionStatus.SetTextColor(Android.Graphics.Color.Red);
                        imgConnectionStatus.Visibility = ViewStates.Gone;
                        progConnectionStatusWebSite.Visibility = ViewStates.Visible;
                    }
                }
                catch (Exception e)
                {
                    clsErrorWrite.WriteLogFiles(e);
                }
            });
            clsStatic.mHandler.Post(r);
        }

        private void Wsc_OnWSClose(string text)
        {
        }

        private void Wsc_OnWSOpen(string text)
        {
        }

        private void Wsc_OnWSMessage(string message)
        {
            try
            {
                // Any message containing "connected" is treated as the server's connect notice: it
                // refreshes the label, (re)starts the keep-alive loop and is not parsed as a
                // price.
                if (message.IndexOf("connected") >= 0)
                {
                    UpdateConnetionLabel();
                    StartAliveTask();
                    return;
                }
                string sSep = "^^^";
                // A price message is "^^^"-separated: symbol ID, bid, ask, time and day change,
                // e.g. "12^^^a^^^b^^^10:30^^^c"; the whole message is also passed to the adapter.
                string[] arrFields = message.Split(new string[] { sSep }, StringSplitOptions.None);
                if (arrFields.Length < 3)
                {
                    return;
                }
                string symbolID = arrFields[0];
                string bid = arrFields[1];
                string ask = arrFields[2];
                string time = arrFields[3];
                string dayChg = arrFields[4];
                Java.Lang.Runnable r = new Java.Lang.Runnable(() =>
                {
                    try
                    {
                        // The row is looked up on the UI thread, where the load pass fills the list.
                        WebSiteItem item = lstGridRowValues.FirstOrDefault(c => c.SymbolID == Convert.ToInt32(symbolID));
                        if (item != null)
                        {
                            lblUpdateTime.SetText(time, TextView.BufferType.Normal);

                            // GetChildAt takes an index among the visible rows, so SymbolIndex 7
                            // with first visible position 5 gives child 2; for a row off screen
                            // this yields no view, and the adapter gets null.
                            View view = lstViewRows.GetChildAt(item.SymbolIndex - lstViewRows.FirstVisiblePosition);
                            objGridRowAdapter.UpdateView(item.SymbolIndex, view, message);
                        }
                    }
                    catch (Exception ex)
                    {
                        Android.Util.Log.Error("WELTEVIA", ex.Message + ex.StackTrace);
                    }
                });
                clsStatic.mHandler.Post(r);
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }
        /// <summary>
        /// Shared by the connect handler, CloseConnection and AliveTask, which reads the field on
        /// every pass rather than a captured token.
        /// </summary>
        CancellationTokenSource ctsAlive = new CancellationTokenSource();
        Task tskAlive;
        int cntKeepAlive = 0;
        /// <summary>
        /// iFechNews counts keep-alive pings toward a headline refresh; iNewsCnt is the next
        /// headline to show.
        /// </summary>
        int iFechNews = 0, iNewsCnt = 0;
        private void StartAliveTask()
        {
            try
            {
                // A fresh source always replaces the old one, and an uncancelled one is cancelled
                // first.
                if (ctsAlive.IsCancellationRequested)
                {
                    ctsAlive = new CancellationTokenSource();
                }
                else
                {
                    ctsAlive.Cancel();
                    ctsAlive = new CancellationTokenSource();
                }
                // A new loop starts only when none exists or the previous task has completed; a
                // loop still running reads the new uncancelled source and keeps going.
                if (tskAlive == null)
                {
                    tskAlive = Task.Factory.StartNew(() => { AliveTask(); }, ctsAlive.Token);
                }
                else
                {
                    if (tskAlive.IsCompleted)
                    {
                        tskAlive = tskAlive.ContinueWith((tsk1) => { AliveTask(); }, ctsAlive.Token);
                    }
                }
            }
            catch (ThreadStateException ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }
        private void AliveTask()
        {
            while (!ctsAlive.IsCancellationRequested)
            {
                try
                {
                    // With 2 s waits the first ping goes out on the fifth pass, about 8 s in, then
                    // on every fourth pass; while disconnected the count is not reset, so a ping
                    // is tried on the next connected pass.
                    if (cntKeepAlive > 3)
                    {
                        if (wsc.IsConnected)
                        {
                            wsc.Send("alive");
                            cntKeepAlive = 0;
                            // The refresh runs when the count is over 150 at a ping, so about
                            // every 151 pings, roughly 20 minutes at 8 s per ping.
                            if (iFechNews > 150)
                            {
                                iFechNews = 0;
                                GetNewsHeadlines();
                            }
                            iFechNews++;
                        }
                    }
                    // Checked on every pass: a dropped socket updates the label, is closed and
                    // reconnected through Connecting.
                    if (!wsc.IsConnected)
                    {
                        UpdateConnetionLabel();
                        wsc.CloseWebsocketConnection();
                        Connecting();
                    }
                    cntKeepAlive++;
                }
                catch (Exception ex)
                {
                    clsErrorWrite.WriteLogFiles(ex);
                }
                Java.Lang.Thread.Sleep(2000);
            }

        }
        private void Connecting()
        {
            // Reconnects only when the internet check passes and a socket object still exists;
            // otherwise the next loop pass tries again.
            if (clsConfigReader.CheckInternet())
            {
                if (wsc != null)
                {
                    if (!wsc.IsConnected)
                    {
                        wsc.ConnectSync();
                    }
                }
            }
        }
    }
}
