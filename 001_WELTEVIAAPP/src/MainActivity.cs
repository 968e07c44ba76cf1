/*
 * Acts as the app's launcher and hub: OnCreate checks the network, wires the shared
 * clsEventObjects.objEvent events to activity starts, loads stored credentials, copies default
 * files from assets, and creates the shared TCP socket with its two handlers. Screen changes and
 * toasts are posted through clsStatic.mHandler, while slow work such as settings download,
 * keep-alive and reconnection runs on background threads or AsyncTasks. Incoming socket messages
 * are routed by code: session control and the initial account downloads are handled here, and
 * every other code is forwarded through RaiseSocketDataArrival. KeepAliveTask sends keep-alive
 * packets and, on timeout or when not logged in, calls CloseConnection and StartReconnection,
 * which runs one ReconnectionTask at a time to reconnect and send a re-logon request. Every
 * log-off path ends in ForciblyClosed, which cancels the tasks, closes the socket and resets the
 * static session state kept in clsStatic and clsLIBGlobalVar.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using WELTEVIA.APP.Classes;
using WELTEVIA.APP.DataHolder;
using TalnoVex;
using TalnoVex.DataHolder;
using TalnoVex.Network;
using static TalnoVex.StructureDataType;
using Java.IO;

namespace WELTEVIA.APP
{
        /// <summary>
        /// Launcher activity that stays in place as the owner of the event handlers and background
        /// tasks while other activities are shown on top of it, so its Finish ends the whole
        /// process.
        /// </summary>
        [Activity(MainLauncher = true)]
        public class MainActivity : Activity
        {
                /// <summary>
                /// Header-only keep-alive message, rebuilt by StartKeepAliveThread and read by
                /// KeepAliveTask through its objActivity reference on each send.
                /// </summary>
                public byte[] bKeepAlivePacketEndUser;
                /// <summary>
                /// Private preferences file opened in OnCreate; only UserID and AdminID are read
                /// from it here, while the password comes from secure storage.
                /// </summary>
                ISharedPreferences preferences;

                /// <summary>
                /// At most one keep-alive loop is kept here; a cancelled one is replaced on the
                /// next StartKeepAliveThread call.
                /// </summary>
                KeepAliveTask tskKeepAlive;
                /// <summary>
                /// Null until the first reconnection request, then always the most recent
                /// ReconnectionTask, whose IsCompleted and IsCancelled decide whether another
                /// attempt may start.
                /// </summary>
                ReconnectionTask tskReconnection;

                /// <summary>
                /// Setup order matters: the network check returns before anything else is wired,
                /// and any exception later in the try is only logged, leaving the remaining steps
                /// undone for this run.
                /// </summary>
                protected override void OnCreate(Bundle bundle)
                {

                        base.OnCreate(bundle);

                        try
                        {

                                // Fixes number and date formatting and parsing on this thread to
                                // en-US whatever the device locale is; threads started later keep
                                // their own culture settings.
                                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");

                                SetContentView(Resource.Layout.activity_main);


                                // Stored before any handler or helper runs, because the intents,
                                // file writes and delegates below use this static context instead
                                // of this.
                                clsStatic.contextMainActivity = this;

                                ConnectivityManager objConnectivityManager = (ConnectivityManager)GetSystemService(ConnectivityService);
                                NetworkInfo objNetworkInfo = objConnectivityManager.ActiveNetworkInfo;
                                // ActiveNetworkInfo is null when there is no default network, so
                                // both "no network" and "not connected" lead to the error dialog.
                                if (objNetworkInfo == null || !objNetworkInfo.IsConnected)
                                {
                                        // The background theme is set before the dialog is built
                                        // so the dialog is shown over it instead of the normal
                                        // screen.
                                        WELTEVIA.APP.Classes.clsStatic.contextMainActivity.SetTheme(Resource.Style.AppTheme_BG);
                                        AlertDialog objError = clsCommon.GetMessageBox(this, "Network Error", "Please check internet connection.");
                                        // Pressing OK calls the overridden Finish, which also
                                        // kills the process, so the app does not continue without
                                        // a network.
                                        objError.SetButton("OK", delegate
                                        {
                                                this.Finish();
                                        });
                                        objError.Show();
                                        // Returning here means objEvent, the socket and the stored
                                        // credentials are never set up for this launch.
                                        return;
                                }

                                WELTEVIA.APP.Classes.clsCommon.FixFirstOpenOrientation(this);

                                // A fresh event hub is created on every launch; all subscriptions
                                // below attach to this instance, so any class that raises an event
                                // must see this object and not an older one.
                                WELTEVIA.APP.Classes.clsEventObjects.objEvent = new Classes.clsEvents();

                                // Raised from ObjEvent_OnLogout after a log-off, so it opens the
                                // web site screen once the session state has been cleared.
                                WELTEVIA.APP.Classes.clsEventObjects.objEvent.OnStartWebSite += delegate
                                {

                                        // The activity start is wrapped in a runnable and posted
                                        // because the event may be raised from any thread.
                                        Java.Lang.Runnable mRunnable = new Java.Lang.Runnable(delegate
                                        {
                                                try
                                                {
                                                        StartActivity(new Intent(WELTEVIA.APP.Classes.clsStatic.contextMainActivity, typeof(WebSiteActivity)));
                                                }
                                                catch (System.Exception ex)
                                                {
                                                        TalnoVex.clsErrorWrite.WriteLogFiles(ex);
                                                }
                                        });
                                        WELTEVIA.APP.Classes.clsStatic.mHandler.Post(mRunnable);
                                };

                                // The thread only posts the FirstActivity start to mHandler, so
                                // OnCreate continues and the start runs when the handler processes
                                // it.
                                new Java.Lang.Thread(delegate
                                {
                                        Java.Lang.Runnable mRunnable = new Java.Lang.Runnable(delegate
                                       {
                                               try
                                               {

                                                       StartActivity(new Intent(WELTEVIA.APP.Classes.clsStatic.contextMainActivity, typeof(FirstActivity)));

                                               }
                                               catch (System.Exception ex)
                                               {
                                                       TalnoVex.clsErrorWrite.WriteLogFiles(ex);
                                               }
                                       });
                                        WELTEVIA.APP.Classes.clsStatic.mHandler.Post(mRunnable);
                                }).Start();


                                // Opens the login screen whenever another part of the app raises
                                // OnStartLogin.
                                WELTEVIA.APP.Classes.clsEventObjects.objEvent.OnStartLogin += delegate
                                {
                                        Java.Lang.Runnable mRunnable = new Java.Lang.Runnable(delegate
                                        {
                                                try
                                                {

                                                        StartActivity(new Intent(WELTEVIA.APP.Classes.clsStatic.contextMainActivity, typeof(LoginActivity)));

                                                }
                                                catch (System.Exception ex)
                                                {
                                                        TalnoVex.clsErrorWrite.WriteLogFiles(ex);
                                                }
                                        });
                                        WELTEVIA.APP.Classes.clsStatic.mHandler.Post(mRunnable);
                                };

                                preferences = GetSharedPreferences("credential.xml", FileCreationMode.Private);

                                Log.Info("WELTEVIA", "*************Prefrences**************");

                                // The two typefaces are loaded once into statics so other screens
                                // can reuse them without reading the font assets again.
                                WELTEVIA.APP.Classes.clsStatic.TypeFaceArialBold = Typeface.CreateFromAsset(this.Assets,
                                     "fonts/arialbd.ttf");
                                WELTEVIA.APP.Classes.clsStatic.TypeFaceArial = Typeface.CreateFromAsset(this.Assets,
                                    "fonts/arial.ttf");



                                // A missing UserID falls back to "0" and gives 0; a stored value
                                // that is not a whole number makes Convert.ToUInt32 throw, and the
                                // outer catch then skips file creation and socket setup.
                                WELTEVIA.APP.Classes.clsStatic.iUserID = Convert.ToUInt32(preferences.GetString("UserID", "0"));
                                // Result blocks this thread until secure storage answers; a
                                // missing entry returns null, which becomes an empty password.
                                WELTEVIA.APP.Classes.clsStatic.sPassword = Xamarin.Essentials.SecureStorage.GetAsync("Password").Result ?? "";
                                WELTEVIA.APP.Classes.clsStatic.sAdminID = preferences.GetString("AdminID", "");

                                // Default files are copied before the socket exists so the config
                                // file is already in FilesDir for the code that reads it later.
                                CreateFilesFromAccets();

                                // A new socket object replaces any global one, and both handlers
                                // are attached to this instance only; Finish removes them from the
                                // same instance.
                                TalnoVex.clsLIBGlobalVar.objTcpSocket = new TalnoVex.TCPSocket();
                                TalnoVex.clsLIBGlobalVar.objTcpSocket.OnSocketDataArrival += new TalnoVex.TCPSocket.DelSocketDataArrivalHandler(objTcpSocket_OnSocketDataArrival);
                                TalnoVex.clsLIBGlobalVar.objTcpSocket.OnSocketConnectionClosed += new TalnoVex.TCPSocket.DelSocketConnectionClosedHandler(objTcpSocket_OnSocketConnectionClosed);

                                // These five handlers tie the rest of the app to this activity:
                                // log-off, login success, keep-alive start, splash end and app
                                // exit all land here.
                                WELTEVIA.APP.Classes.clsEventObjects.objEvent.OnLogoutApp += new Classes.clsEvents.DelLogoutApp(ObjEvent_OnLogoutApp);
                                WELTEVIA.APP.Classes.clsEventObjects.objEvent.OnLoginSuccess += new Classes.clsEvents.DelLoginSuccess(ObjEvent_OnLoginSuccess);
                                WELTEVIA.APP.Classes.clsEventObjects.objEvent.OnStartKeepAliveTimer += new Classes.clsEvents.DelStartKeepAliveTimer(StartKeepAliveThread);
                                WELTEVIA.APP.Classes.clsEventObjects.objEvent.OnSplashCompleted += new Classes.clsEvents.DelSplashCompleted(ObjEvents_OnSplashCompleted);
                                WELTEVIA.APP.Classes.clsEventObjects.objEvent.OnFinishApp += new Classes.clsEvents.DelFinishApp(ObjEvent_OnFinishApp);

                                // The main theme is applied once setup has finished, in place of
                                // the error theme used in the no-network path.
                                WELTEVIA.APP.Classes.clsStatic.contextMainActivity.SetTheme(Resource.Style.AppTheme_MDI);
                        }
                        catch (System.Exception objExp)
                        {
                                clsErrorWrite.WriteLogFiles(objExp);
                        }
                }

                /// <summary>
                /// Calls the overridden Finish, so raising OnFinishApp removes the handlers and
                /// then kills the process.
                /// </summary>
                void ObjEvent_OnFinishApp()
                {
                        this.Finish();
                }

                /// <summary>
                /// Resets all session state after a log-off so that a new login starts with empty
                /// books, positions, symbols and flags, then asks for the web site screen.
                /// </summary>
                void ObjEvent_OnLogout()
                {
                        try
                        {
                                // A new empty logon response replaces the old one, so later reads
                                // of its access key, login time or name see default values until
                                // the next login fills it.
                                WELTEVIA.APP.Classes.clsStatic.objLogonResponseClient = new TalnoVex.StructureDataType.LogonResponseClient();
                                WELTEVIA.APP.Classes.clsStatic.cDictSymbolWithLiveRate.Clear();
                                WELTEVIA.APP.Classes.clsStatic.cDictMeasurementUnit.Clear();
                                WELTEVIA.APP.Classes.clsStatic.lstLotDesc.Clear();
                                WELTEVIA.APP.Classes.clsStatic.lstBrokerage.Clear();
                                WELTEVIA.APP.Classes.clsStatic.cDictSpotSymbolNew.Clear();
                                WELTEVIA.APP.Classes.clsStatic.cDictSpotSymbol.Clear();
                                WELTEVIA.APP.Classes.clsStatic.lstSurveillance.Clear();
                                WELTEVIA.APP.Classes.clsStatic.cDictOrderBook.Clear();
                                WELTEVIA.APP.Classes.clsStatic.cDictTradeBook.Clear();
                                WELTEVIA.APP.Classes.clsStatic.cDictSymbolTradingSession.Clear();
                                WELTEVIA.APP.Classes.clsStatic.cDictNetPositionPrev.Clear();
                                WELTEVIA.APP.Classes.clsStatic.cDictNetPositionAll.Clear();
                                WELTEVIA.APP.Classes.clsStatic.cDictNetPositionToday.Clear();
                                WELTEVIA.APP.Classes.clsStatic.cDictAlertSymbol.Clear();
                                // Error codes and news live in the library's globals and are
                                // cleared too, so they are downloaded again after the next login.
                                TalnoVex.clsLIBGlobalVar.cDictErrorCode.Clear();

                                TalnoVex.clsLIBGlobalVar.cDictNews.Clear();
                                TalnoVex.clsLIBGlobalVar.cDictNewsCateory.Clear();

                                WELTEVIA.APP.Classes.clsSymbolRegistration.ClearAll();

                                // InitializationComplete goes back to false so the next
                                // AccountDetailCurrentDay message sends the TrialBalance request
                                // again.
                                WELTEVIA.APP.Classes.clsStatic.IsOrderFormOpened = false;
                                WELTEVIA.APP.Classes.clsStatic.isTradingSwitchON = false;
                                WELTEVIA.APP.Classes.clsStatic.InitializationComplete = false;

                                // With auto-login the user ID, password and admin ID stay in
                                // memory for the next login; in every case only these static
                                // copies are touched, not the preferences or secure storage.
                                if (!WELTEVIA.APP.Classes.clsStatic.isAutoLogin)
                                {
                                        WELTEVIA.APP.Classes.clsStatic.iUserID = 0;
                                        WELTEVIA.APP.Classes.clsStatic.sPassword = "";
                                        WELTEVIA.APP.Classes.clsStatic.sAdminID = "";
                                }

                                // The event is raised from a posted runnable so the web site
                                // screen is opened through mHandler, whatever thread ran the
                                // log-off.
                                Java.Lang.Runnable mRunnable = new Java.Lang.Runnable(delegate
                                {
                                        WELTEVIA.APP.Classes.clsEventObjects.objEvent.RaiseStartWebSite();
                                });
                                WELTEVIA.APP.Classes.clsStatic.mHandler.Post(mRunnable);
                        }
                        catch (Exception objExp)
                        {
                                clsErrorWrite.WriteLogFiles(objExp);
                        }
                        // Runs even if the reset above threw; the runnable posted by
                        // ForciblyClosed may set the flag to true again later, since it runs
                        // whenever mHandler gets to it.
                        WELTEVIA.APP.Classes.clsStatic.IsForceClose = false;
                }

                /// <summary>
                /// Sets the log folder and copies each default file from assets into FilesDir only
                /// when it does not exist yet, so a file that is already there is never
                /// overwritten, even if the asset changes. One try covers all copies, so an
                /// exception stops the files that come after it.
                /// </summary>
                private void CreateFilesFromAccets()
                {
                        try
                        {

                                Java.IO.File objXmlFile;

                                objXmlFile = new Java.IO.File(this.FilesDir, "config.ini");
                                // WriteLogFiles writes below this path, so the ApplicationLog
                                // folder is created right after it is set.
                                TalnoVex.clsLIBGlobalVar.LogFileDirPath = this.FilesDir.AbsolutePath;
                                string errorFileDir = System.IO.Path.Combine(TalnoVex.clsLIBGlobalVar.LogFileDirPath, "ApplicationLog");
                                if (!System.IO.Directory.Exists(errorFileDir))
                                {
                                        System.IO.Directory.CreateDirectory(errorFileDir);
                                }
                                // Logs the resolved path of the config file so the location on the
                                // device can be checked.
                                Log.Info("WELTEVIA", "path   1     " + objXmlFile.Path + "          " + objXmlFile.AbsolutePath);

                                Classes.clsXmlParser clsXmlParserObj = new Classes.clsXmlParser();

                                if (!objXmlFile.Exists())
                                {

                                        // The asset text is read whole into a string and written
                                        // to FilesDir through the static context; it is also
                                        // logged in full.
                                        string streamConfigXML = clsXmlParserObj.ReadXMLFromAssets(this, "config.ini");
                                        Log.Info("WELTEVIA", streamConfigXML);
                                        clsXmlParserObj.WriteXMLToFile(WELTEVIA.APP.Classes.clsStatic.contextMainActivity, "config.ini", streamConfigXML);
                                        Log.Info("WELTEVIA", "*************Config File Created From assets**************");
                                }
                                // Dispose only releases the Java file object, not the file on
                                // disk, so the variable can point at the next name.
                                objXmlFile.Dispose();

                                objXmlFile = new Java.IO.File(this.FilesDir, "ws.xml");
                                if (!objXmlFile.Exists())
                                {
                                        string stream = clsXmlParserObj.ReadXMLFromAssets(this, "ws.xml");
                                        Log.Info("WELTEVIA", stream);
                                        clsXmlParserObj.WriteXMLToFile(WELTEVIA.APP.Classes.clsStatic.contextMainActivity, "ws.xml", stream);
                                        Log.Info("WELTEVIA", "*************WORKSPACE File Created From assets**************");
                                }

                                objXmlFile.Dispose();
                                objXmlFile = new Java.IO.File(this.FilesDir, "ob.xml");
                                if (!objXmlFile.Exists())
                                {
                                        string stream = clsXmlParserObj.ReadXMLFromAssets(this, "ob.xml");
                                        Log.Info("WELTEVIA", stream);
                                        clsXmlParserObj.WriteXMLToFile(WELTEVIA.APP.Classes.clsStatic.contextMainActivity, "ob.xml", stream);
                                        Log.Info("WELTEVIA", "*************ORDER_BOOK_FILE File Created From assets**************");
                                }

                                objXmlFile.Dispose();
                                objXmlFile = new Java.IO.File(this.FilesDir, "tb.xml");
                                if (!objXmlFile.Exists())
                                {
                                        string stream = clsXmlParserObj.ReadXMLFromAssets(this, "tb.xml");
                                        Log.Info("WELTEVIA", stream);
                                        clsXmlParserObj.WriteXMLToFile(WELTEVIA.APP.Classes.clsStatic.contextMainActivity, "tb.xml", stream);
                                        Log.Info("WELTEVIA", "*************TRADE_BOOK_FILE File Created From assets**************");
                                }

                                objXmlFile.Dispose();
                                objXmlFile = new Java.IO.File(this.FilesDir, "np.xml");
                                if (!objXmlFile.Exists())
                                {
                                        string stream = clsXmlParserObj.ReadXMLFromAssets(this, "np.xml");
                                        Log.Info("WELTEVIA", stream);
                                        clsXmlParserObj.WriteXMLToFile(WELTEVIA.APP.Classes.clsStatic.contextMainActivity, "np.xml", stream);
                                        Log.Info("WELTEVIA", "*************NET_POSITION_FILE File Created From assets**************");
                                }

                                objXmlFile.Dispose();
                                objXmlFile = new Java.IO.File(this.FilesDir, "su.xml");
                                if (!objXmlFile.Exists())
                                {
                                        string stream = clsXmlParserObj.ReadXMLFromAssets(this, "su.xml");
                                        Log.Info("WELTEVIA", stream);
                                        clsXmlParserObj.WriteXMLToFile(WELTEVIA.APP.Classes.clsStatic.contextMainActivity, "su.xml", stream);

                                        Log.Info("WELTEVIA", "*************SURVEILLANCE_FILE File Created From assets**************");
                                }

                                objXmlFile.Dispose();
                                objXmlFile = new Java.IO.File(this.FilesDir, "news.xml");
                                if (!objXmlFile.Exists())
                                {
                                        string stream = clsXmlParserObj.ReadXMLFromAssets(this, "news.xml");
                                        Log.Info("WELTEVIA", stream);
                                        clsXmlParserObj.WriteXMLToFile(WELTEVIA.APP.Classes.clsStatic.contextMainActivity, "news.xml", stream);
                                        Log.Info("WELTEVIA", "*************NEWS_FILE File Created From assets**************");
                                }
                                objXmlFile.Dispose();

                        }
                        catch (Exception ex)
                        {
                                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
                        }
                }
                /// <summary>
                /// Removes this activity's handlers from the socket and the event hub, finishes the
                /// activity and then kills the process, so no other activity or thread of the app
                /// keeps running after this.
                /// </summary>
                public override void Finish()
                {
                        try
                        {
                                Log.Info("WELTEVIA", "***Finishing app");
                                // A new delegate wrapping the same method on the same object
                                // compares equal to the one added in OnCreate, so -= removes the
                                // original subscription.
                                TalnoVex.clsLIBGlobalVar.objTcpSocket.OnSocketDataArrival -= new TalnoVex.TCPSocket.DelSocketDataArrivalHandler(objTcpSocket_OnSocketDataArrival);
                                TalnoVex.clsLIBGlobalVar.objTcpSocket.OnSocketConnectionClosed -= new TalnoVex.TCPSocket.DelSocketConnectionClosedHandler(objTcpSocket_OnSocketConnectionClosed);
                                WELTEVIA.APP.Classes.clsEventObjects.objEvent.OnLogoutApp -= new Classes.clsEvents.DelLogoutApp(ObjEvent_OnLogoutApp);
                                WELTEVIA.APP.Classes.clsEventObjects.objEvent.OnLoginSuccess -= new Classes.clsEvents.DelLoginSuccess(ObjEvent_OnLoginSuccess);
                                WELTEVIA.APP.Classes.clsEventObjects.objEvent.OnStartKeepAliveTimer -= new Classes.clsEvents.DelStartKeepAliveTimer(StartKeepAliveThread);
                                WELTEVIA.APP.Classes.clsEventObjects.objEvent.OnSplashCompleted -= new Classes.clsEvents.DelSplashCompleted(ObjEvents_OnSplashCompleted);
                                Log.Info("WELTEVIA", "***Finished app");
                        }
                        catch (Exception ex)
                        {
                                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
                        }


                        // base.Finish runs even if removing a handler threw, because the try above
                        // catches and logs that exception.
                        base.Finish();

                        try
                        {
                                // Killing the own process ends every thread and activity at once;
                                // an exception here is ignored because nothing else is left to do.
                                Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
                        }
                        catch (System.Exception)
                        { }

                }

                /// <summary>
                /// Runs the post-login work on a new thread: posts the splash screen start, starts
                /// the keep-alive loop and then runs the settings download, which blocks only this
                /// thread.
                /// </summary>
                private void ObjEvent_OnLoginSuccess()
                {

                        try
                        {
                                new Java.Lang.Thread(delegate
                                {
                                        Java.Lang.Runnable mRunnable = new Java.Lang.Runnable(delegate
                                        {
                                                try
                                                {

                                                        StartActivity(new Intent(this, typeof(SplashActivity)));

                                                }
                                                catch (System.Exception ex)
                                                {
                                                        TalnoVex.clsErrorWrite.WriteLogFiles(ex);
                                                }
                                        });
                                        WELTEVIA.APP.Classes.clsStatic.mHandler.Post(mRunnable);

                                        // The download state is reset before IntializeSetting
                                        // starts so readers see it as not finished; this class
                                        // never sets it back to true.
                                        WELTEVIA.APP.Classes.clsStatic.objDownload.IsCompleted = false;
                                        StartKeepAliveThread();

                                        // Given both the shared download object and this activity,
                                        // so the settings run can report progress and use this
                                        // activity as its context.
                                        clsInitializeSetting.IntializeSetting(WELTEVIA.APP.Classes.clsStatic.objDownload, this);

                                }).Start();

                        }
                        catch (System.Exception e)
                        {
                                Log.Error("WELTEVIA", e.Message);
                        }

                }
                /// <summary>
                /// Once the splash reports it is done, the main screen is started through mHandler
                /// from a short-lived thread.
                /// </summary>
                private void ObjEvents_OnSplashCompleted()
                {
                        new Java.Lang.Thread(delegate
                        {
                                Java.Lang.Runnable mRunnable = new Java.Lang.Runnable(delegate
                                {
                                        try
                                        {

                                                StartActivity(new Intent(WELTEVIA.APP.Classes.clsStatic.contextMainActivity, typeof(MDIActivity)));

                                        }
                                        catch (System.Exception ex)
                                        {
                                                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
                                        }
                                });
                                WELTEVIA.APP.Classes.clsStatic.mHandler.Post(mRunnable);
                        }).Start();
                }

                #region Keep Alive Task Related

                /// <summary>
                /// Called after a login succeeds and whenever OnStartKeepAliveTimer is raised; it
                /// runs on the thread of the caller.
                /// </summary>
                void StartKeepAliveThread()
                {
                        try
                        {
                                // The keep-alive packet is a header with only the message code and
                                // a zero error code. It is rebuilt on every call.
                                this.bKeepAlivePacketEndUser = TalnoVex.clsStructOperation.CreateHeaderOnlyMessage((ushort)TalnoVex.GenericMessageCode.KeepAlivePacketEndUser, 0);

                                // A task cancelled by a log-off is replaced, and so is the cancelled
                                // reconnect task, so a new login keeps alive and reconnects again. A
                                // running task is reused: a second execute throws and the catch logs it.
                                if (tskKeepAlive == null || tskKeepAlive.IsCancelled)
                                {
                                        tskKeepAlive = new KeepAliveTask(this);
                                        tskReconnection = null;
                                }

                                if (!tskKeepAlive.IsCancelled)
                                {
                                        tskKeepAlive.ExecuteOnExecutor(AsyncTask.ThreadPoolExecutor);
                                }
                        }
                        catch (System.Exception exp)
                        {
                                TalnoVex.clsErrorWrite.WriteLogFiles(exp);
                        }
                }

                /// <summary>
                /// Cancel(true) interrupts the running tasks, which breaks the Thread.Sleep in
                /// KeepAliveTask. Until the next StartKeepAliveThread, the cancelled tskReconnection
                /// also blocks StartReconnection from starting new attempts.
                /// </summary>
                public void CancelKeepAliveTimer()
                {
                        WELTEVIA.APP.Classes.clsCommon.RunFinalization();
                        try
                        {
                                if (tskKeepAlive != null)
                                {
                                        tskKeepAlive.Cancel(true);
                                }
                        }
                        catch (System.Exception)
                        { }
                        try
                        {
                                if (tskReconnection != null)
                                {
                                        tskReconnection.Cancel(true);
                                }
                        }
                        catch (System.Exception)
                        { }
                }
                /// <summary>
                /// Starts a reconnection attempt only when the last one has finished and was not
                /// cancelled. On the first call a placeholder task marked as completed is made so
                /// the check passes; it is never executed and is replaced at once. Example:
                /// KeepAliveTask calls this on every pass, but while one attempt is still blocked
                /// in SyncConnect its IsCompleted is false, so those calls start nothing.
                /// </summary>
                void StartReconnection()
                {
                        if (tskReconnection == null)
                        {
                                tskReconnection = new ReconnectionTask(this);
                                tskReconnection.IsCompleted = true;
                        }

                        // A cancelled task never reaches OnPostExecute, so its IsCompleted stays
                        // false and, together with IsCancelled, blocks new attempts until
                        // tskReconnection is reset.
                        if (!tskReconnection.IsCancelled && tskReconnection.IsCompleted)
                        {
                                Log.Info("WELTEVIA", "***StartReconnection....");
                                tskReconnection = new ReconnectionTask(this);
                                tskReconnection.ExecuteOnExecutor(AsyncTask.ThreadPoolExecutor);
                        }
                }
                #endregion

                /// <summary>
                /// Handles a log-off the user asks for: a new thread posts the waiting toast,
                /// unless a forced close is already running, and then runs ForciblyClosed on that
                /// thread.
                /// </summary>
                private void ObjEvent_OnLogoutApp()
                {
                        try
                        {
                                new Java.Lang.Thread(delegate
                                {
                                        Java.Lang.Runnable mRunnable = new Java.Lang.Runnable(delegate
                                        {
                                                if (!WELTEVIA.APP.Classes.clsStatic.IsForceClose)
                                                {
                                                        Toast.MakeText(this, "Logging Off Please Wait...", ToastLength.Short).Show();
                                                }
                                        });
                                        WELTEVIA.APP.Classes.clsStatic.mHandler.Post(mRunnable);
                                        ForciblyClosed();
                                }).Start();
                        }
                        catch (System.Exception exp)
                        {
                                TalnoVex.clsErrorWrite.WriteLogFiles(exp);
                        }
                }

                /// <summary>
                /// Disables the app, disconnects the current socket and clears its reference.
                /// Because wSocket is set to null, a second call for the same connection, for
                /// example from both the connection-closed event and the keep-alive timeout, does
                /// nothing. A reconnection is started only when the login state is not
                /// ClientLogOff.
                /// </summary>
                public void CloseConnection()
                {

                        try
                        {
                                if (TalnoVex.clsLIBGlobalVar.objTcpState != null && TalnoVex.clsLIBGlobalVar.objTcpState.wSocket != null)
                                {
                                        // The app is disabled before the disconnect so screens
                                        // stop sending while there is no connection;
                                        // ReUserLogOnRequest enables it again.
                                        WELTEVIA.APP.Classes.clsEventObjects.objEvent.RaiseDisableApplication();
                                        TalnoVex.clsLIBGlobalVar.objTcpSocket.DisconnectClient(TalnoVex.clsLIBGlobalVar.objTcpState);
                                        TalnoVex.clsLIBGlobalVar.objTcpState.wSocket = null;
                                        // ForciblyClosed sets the logged-off state before calling
                                        // this method, which is how a deliberate log-off avoids
                                        // starting a reconnection.
                                        if (TalnoVex.clsLIBGlobalVar.CurLoginStateVar != (byte)TalnoVex.enumLogOnState.ClientLogOff)
                                        {
                                                TalnoVex.clsConnectionStatus.SetTcpSocketState((byte)TalnoVex.enumSocketStatus.Disconnected);
                                                StartReconnection();

                                        }
                                }
                        }
                        catch (Exception objExp)
                        {
                                TalnoVex.clsErrorWrite.WriteLogFiles(objExp);
                        }
                }
                /// <summary>
                /// Used for both DualLogIn and KillApp: IsForceClose is set before the shutdown so
                /// a ReconnectionTask that starts meanwhile skips connecting and the logging-off
                /// toast is not shown.
                /// </summary>
                private void DualLoginOrKillApp()
                {
                        try
                        {
                                WELTEVIA.APP.Classes.clsStatic.IsForceClose = true;
                                ForciblyClosed();
                        }
                        catch (System.Exception exp)
                        {
                                TalnoVex.clsErrorWrite.WriteLogFiles(exp);
                        }
                }
                /// <summary>
                /// The order of these steps matters. Child screens are closed first. Then the tasks
                /// are cancelled and the state is set to logged off, so CloseConnection starts no
                /// reconnect. Only after that is the socket closed.
                /// ObjEvent_OnLogout runs even if one of these steps throws.
                /// </summary>
                public void ForciblyClosed()
                {
                        try
                        {
                                Classes.clsEventObjects.objEvent.RaiseFinishChildActivity();
                                this.CancelKeepAliveTimer();
                                TalnoVex.clsConnectionStatus.SetTcpSocketState((byte)TalnoVex.enumLogOnState.ClientLogOff);
                                CloseConnection();
                                // Posted, so it runs after this method's later steps have been
                                // queued; when the internet is not marked as down it sets
                                // IsForceClose, which may come after ObjEvent_OnLogout has reset
                                // it.
                                Java.Lang.Runnable mRunnable = new Java.Lang.Runnable(delegate
                                         {
                                                 if (WELTEVIA.APP.Classes.clsStatic.IsInternetDown)
                                                 {
                                                         Toast.MakeText(this, "Network connection not proper...", ToastLength.Short).Show();
                                                 }
                                                 else
                                                 {
                                                         WELTEVIA.APP.Classes.clsStatic.IsForceClose = true;
                                                 }
                                         });
                                WELTEVIA.APP.Classes.clsStatic.mHandler.Post(mRunnable);

                        }
                        catch (System.Exception exp)
                        {
                                TalnoVex.clsErrorWrite.WriteLogFiles(exp);
                        }

                        // Sits outside the try so the session state is reset and the web site
                        // screen is requested even when a step above threw.
                        ObjEvent_OnLogout();
                }

                /// <summary>
                /// Raised by the socket when the connection closes; CloseConnection decides whether
                /// to reconnect based on the login state.
                /// </summary>
                void objTcpSocket_OnSocketConnectionClosed(TalnoVex.clsTcpState state)
                {

                        try
                        {
                                CloseConnection();
                        }
                        catch (System.Exception exp)
                        {
                                TalnoVex.clsErrorWrite.WriteLogFiles(exp);
                        }

                }

                /// <summary>
                /// Dispatches each message by its code. Session control and the initial account
                /// downloads are handled here; any other code goes to listeners through
                /// RaiseSocketDataArrival. Work that touches the UI is posted to mHandler, and any
                /// exception is only logged.
                /// </summary>
                void objTcpSocket_OnSocketDataArrival(ushort msgCode, byte[] bReceivePacket, clsTcpState state)
                {




                        try
                        {
                                switch (msgCode)
                                {
                                        // The toast is posted first, and then the session is
                                        // closed down on this thread without reconnecting.
                                        case (int)TalnoVex.GenericMessageCode.DualLogIn:
                                                Log.Info("WELTEVIA", "***Dual Login");
                                                Java.Lang.Runnable mRunnable = new Java.Lang.Runnable(delegate
                                                {
                                                        Toast.MakeText(this, "You have logged on somewhere else.", ToastLength.Short).Show();
                                                });
                                                WELTEVIA.APP.Classes.clsStatic.mHandler.Post(mRunnable);
                                                DualLoginOrKillApp();
                                                break;
                                        case (int)TalnoVex.GenericMessageCode.KillApp:
                                                // Same shutdown as a dual login but without a toast.
                                                Log.Info("WELTEVIA", "***Kill App");
                                                DualLoginOrKillApp();
                                                break;
                                        // A message with the re-logon code, the same code
                                        // ReconnectionTask sends, marks the socket as connected,
                                        // enables the app again and registers the symbols again on
                                        // the new connection.
                                        case (int)TalnoVex.GenericMessageCode.ReUserLogOnRequest:
                                                TalnoVex.clsConnectionStatus.SetTcpSocketState((byte)TalnoVex.enumSocketStatus.Connected);
                                                Classes.clsEventObjects.objEvent.RaiseEnableApplication();
                                                Classes.clsSymbolRegistration.RegisterTask();
                                                Log.Info("WELTEVIA", "Reconnectedddddd");
                                                break;

                                        // Each account detail code fills its own dictionary:
                                        // AllDaysInterval goes to cDictNetPositionPrev,
                                        // PreviousDays to cDictNetPositionAll and CurrentDay to
                                        // cDictNetPositionToday.
                                        case (ushort)GenericMessageCode.AccountDetailAllDaysInterval:
                                                NetPositionDownload(bReceivePacket, WELTEVIA.APP.Classes.clsStatic.cDictNetPositionPrev, (ushort)GenericMessageCode.AccountDetailAllDaysInterval);
                                                break;

                                        case (ushort)GenericMessageCode.AccountDetailPreviousDays:
                                                NetPositionDownload(bReceivePacket, WELTEVIA.APP.Classes.clsStatic.cDictNetPositionAll, (ushort)GenericMessageCode.AccountDetailPreviousDays);
                                                break;

                                        case (ushort)GenericMessageCode.AccountDetailCurrentDay:
                                                NetPositionDownload(bReceivePacket, WELTEVIA.APP.Classes.clsStatic.cDictNetPositionToday, (ushort)GenericMessageCode.AccountDetailCurrentDay);

                                                // During the first download after a login, the
                                                // current-day positions trigger the TrialBalance
                                                // request; once TrialBalance has set
                                                // InitializationComplete, later current-day messages
                                                // send no further request.
                                                if (!WELTEVIA.APP.Classes.clsStatic.InitializationComplete)
                                                {
                                                        TalnoVex.clsStructOperation.SendDownloadRequest((ushort)GenericMessageCode.TrialBalance, WELTEVIA.APP.Classes.clsStatic.iUserID);
                                                }

                                                break;

                                        // InitializationComplete is set even when the trial
                                        // balance list is empty, and before the posted
                                        // surveillance update has run.
                                        case (ushort)GenericMessageCode.TrialBalance:

                                                SurveillanceDownload(bReceivePacket);
                                                WELTEVIA.APP.Classes.clsStatic.InitializationComplete = true;

                                                Log.Info("WELTEVIA", "InitializationComplete");
                                                break;



                                        default:
                                                WELTEVIA.APP.Classes.clsEventObjects.objEvent.RaiseSocketDataArrival(msgCode, bReceivePacket);
                                                break;
                                }
                        }
                        catch (System.Exception exp)
                        {
                                TalnoVex.clsErrorWrite.WriteLogFiles(exp);
                        }
                }

                /// <summary>
                /// Deserializes the JSON list in the message and copies each position into the
                /// given dictionary, keyed by symbol name and not by ID. Each record has its own
                /// try, so a record that fails, for example when GetSpotSymbolRecord returns null
                /// and Desc is read, is logged and skipped. A failure in Deserialize itself goes up
                /// to the caller's catch.
                /// </summary>
                private void NetPositionDownload(byte[] bReceivePacket, ConcurrentDictionary<string, clsNetPositionHolder> cDict, ushort msgCode)
                {

                        foreach (clsNetPosition objnew in TalnoVex.JsonClone.Deserialize<List<clsNetPosition>>(clsStructOperation.GetDynamicDataBytes(bReceivePacket)))
                        {

                                try
                                {
                                        // The symbol record is looked up first because its Desc
                                        // becomes the position's Name below.
                                        clsSpotSymbolHolder objHolder = WELTEVIA.APP.Classes.clsCommon.GetSpotSymbolRecord(objnew.SymbolID);

                                        clsNetPositionHolder objNet = new clsNetPositionHolder();
                                        objNet.BuyPrice = objnew.BuyPrice;
                                        objNet.BuyQty = objnew.BuyQty;
                                        objNet.BuyValue = objnew.BuyValue;
                                        objNet.SellPrice = objnew.SellPrice;
                                        objNet.SellQty = objnew.SellQty;
                                        objNet.SellValue = objnew.SellValue;
                                        objNet.NetPrice = objnew.NetPrice;
                                        objNet.NetQty = objnew.NetQty;
                                        objNet.NetValue = objnew.NetValue;

                                        objNet.Brokerage = objnew.Brokerage;
                                        objNet.MTMPAndL = objnew.MTMPAndL;
                                        objNet.MTMVPos = objnew.MTMVPos;
                                        objNet.Symbol = WELTEVIA.APP.Classes.clsCommon.GetSpotSymbolName(objnew.SymbolID);
                                        objNet.ExpireDate = WELTEVIA.APP.Classes.clsCommon.GetSpotSymbolValueDateOrExpireDate(objNet.Symbol);
                                        objNet.Name = objHolder.Desc;
                                        // An existing holder is updated in place instead of being
                                        // replaced, so any screen holding that object sees the new
                                        // values; fields not copied here keep their old values.
                                        cDict.AddOrUpdate(objNet.Symbol, objNet, (key, val) =>
                                        {
                                                val.BuyPrice = objNet.BuyPrice;
                                                val.BuyQty = objNet.BuyQty;
                                                val.BuyValue = objNet.BuyValue;
                                                val.SellPrice = objNet.SellPrice;
                                                val.SellQty = objNet.SellQty;
                                                val.SellValue = objNet.SellValue;
                                                val.NetPrice = objNet.NetPrice;
                                                val.NetQty = objNet.NetQty;
                                                val.NetValue = objNet.NetValue;
                                                val.Brokerage = objNet.Brokerage;
                                                val.MTMPAndL = objNet.MTMPAndL;
                                                val.MTMVPos = objNet.MTMVPos;
                                                val.ExpireDate = objNet.ExpireDate;
                                                val.Symbol = objNet.Symbol;
                                                val.Name = objNet.Name;
                                                return val;
                                        });

                                        // Live-rate values are recalculated only for symbols that
                                        // already have a live rate; the dictionary passed always
                                        // matches the code that filled it above.
                                        if (WELTEVIA.APP.Classes.clsStatic.cDictSymbolWithLiveRate.ContainsKey(objnew.SymbolID))
                                        {
                                                if (msgCode == (ushort)TalnoVex.GenericMessageCode.AccountDetailPreviousDays)
                                                {
                                                        WELTEVIA.APP.Classes.clsNetPositionManager.LiveRateNetPosition(objNet.Symbol, WELTEVIA.APP.Classes.clsStatic.cDictNetPositionAll, true);
                                                }
                                                else if (msgCode == (ushort)TalnoVex.GenericMessageCode.AccountDetailAllDaysInterval)
                                                {
                                                        WELTEVIA.APP.Classes.clsNetPositionManager.LiveRateNetPosition(objNet.Symbol, WELTEVIA.APP.Classes.clsStatic.cDictNetPositionPrev, false);
                                                }
                                                else if (msgCode == (ushort)TalnoVex.GenericMessageCode.AccountDetailCurrentDay)
                                                {
                                                        WELTEVIA.APP.Classes.clsNetPositionManager.LiveRateNetPosition(objNet.Symbol, WELTEVIA.APP.Classes.clsStatic.cDictNetPositionToday, false);
                                                        // Only current-day positions raise the change event,
                                                        // so screens that listen to it redraw for today's
                                                        // positions only.
                                                        WELTEVIA.APP.Classes.clsEventObjects.objEvent.RaiseOnNetPositionChanged(objNet.Symbol);
                                                }
                                        }
                                }
                                catch (System.Exception exp)
                                {
                                        TalnoVex.clsErrorWrite.WriteLogFiles(exp);
                                }
                        }

                }
                /// <summary>
                /// Only the first trial balance record is used, and an empty list changes nothing.
                /// The update runs on mHandler: the first data after the list is cleared adds a
                /// single entry built from the user ID and logon name, and later data only
                /// refreshes its balance and margin. Example: after a new login lstSurveillance is
                /// empty, so the entry is added; the next TrialBalance only updates index 0.
                /// </summary>
                private void SurveillanceDownload(byte[] bReceivePacket)
                {
                        byte[] data = TalnoVex.clsStructOperation.GetDynamicDataBytes(bReceivePacket);
                        List<TalnoVex.Network.clsTrialBalance> lst = TalnoVex.JsonClone.Deserialize<List<TalnoVex.Network.clsTrialBalance>>(data);

                        if (lst.Count() > 0)
                        {
                                Java.Lang.Runnable mRunnable = new Java.Lang.Runnable(delegate
                                {
                                        try
                                        {
                                                if (WELTEVIA.APP.Classes.clsStatic.lstSurveillance.Count == 0)
                                                {
                                                        TalnoVex.DataHolder.clsSurveillanceHolder objSurvNew = new TalnoVex.DataHolder.clsSurveillanceHolder();
                                                        objSurvNew.ClientID = WELTEVIA.APP.Classes.clsStatic.iUserID;
                                                        objSurvNew.CurrentBalance = lst[0].CurrentBalance;
                                                        objSurvNew.Name = WELTEVIA.APP.Classes.clsStatic.objLogonResponseClient.sName;
                                                        // The margin is stored as text through PriceFormat,
                                                        // while the current balance is copied as it arrives.
                                                        objSurvNew.UtilizedMargin = WELTEVIA.APP.Classes.clsNetPositionManager.PriceFormat(lst[0].UtilizedMargin);

                                                        WELTEVIA.APP.Classes.clsStatic.lstSurveillance.Add(objSurvNew);
                                                }
                                                else
                                                {
                                                        WELTEVIA.APP.Classes.clsStatic.lstSurveillance[0].CurrentBalance = lst[0].CurrentBalance;
                                                        WELTEVIA.APP.Classes.clsStatic.lstSurveillance[0].UtilizedMargin = WELTEVIA.APP.Classes.clsNetPositionManager.PriceFormat(lst[0].UtilizedMargin);


                                                }
                                                // Runs after both branches so the surveillance
                                                // screen is refreshed whether the entry was added or
                                                // updated.
                                                WELTEVIA.APP.Classes.clsSurvielanceManager.UpdateSurvielance();


                                        }
                                        catch (Exception ex)
                                        {
                                                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
                                        }
                                });
                                WELTEVIA.APP.Classes.clsStatic.mHandler.Post(mRunnable);
                        }

                }


                #region Abstract Classes implimentation

                /// <summary>
                /// Background loop that runs until it is cancelled. While logged in, each pass adds
                /// KEEP_ALIVE_TIMER_INTERVAL to the socket's counter, then either sends a
                /// keep-alive or, once the counter passes LAST_PACKET_RECIEVE_TIMEOUT_MS, closes
                /// and reconnects. Example with, say, a 10 s interval and a 30 s timeout, if
                /// nothing resets the counter: 10, 20, 30 still send, and at 40 the connection is
                /// closed. When not logged in, it asks for a reconnection on every pass.
                /// </summary>
                public class KeepAliveTask : AsyncTask
                {
                        private MainActivity objActivity;

                        public KeepAliveTask(MainActivity act)
                        {
                                this.objActivity = act;
                        }

                        protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
                        {

                                try
                                {
                                        while (!this.IsCancelled)
                                        {
                                                if (TalnoVex.clsLIBGlobalVar.CurLoginStateVar == (byte)TalnoVex.enumLogOnState.ClientLogIn)
                                                {
                                                        // The counter lives on the socket object and is set
                                                        // back to 0 by ReconnectionTask when a new
                                                        // connection is made.
                                                        TalnoVex.clsLIBGlobalVar.objTcpSocket.LastLoginRecivedDurationMs = TalnoVex.clsLIBGlobalVar.objTcpSocket.LastLoginRecivedDurationMs + TalnoVex.clsLIBConst.KEEP_ALIVE_TIMER_INTERVAL;

                                                        if (TalnoVex.clsLIBGlobalVar.objTcpSocket.LastLoginRecivedDurationMs > TalnoVex.clsLIBConst.LAST_PACKET_RECIEVE_TIMEOUT_MS)
                                                        {
                                                                // CloseConnection may already have started a
                                                                // reconnection; the extra StartReconnection call
                                                                // does nothing while that attempt is still running.
                                                                objActivity.CloseConnection();
                                                                objActivity.StartReconnection();
                                                                Java.Lang.Thread.Sleep(TalnoVex.clsLIBConst.RECONNECTION_TIMER_INTERVAL);
                                                        }
                                                        else
                                                        {
                                                                Java.Lang.Runnable mRunnable = new Java.Lang.Runnable(delegate
                                                                {
                                                                        try
                                                                        {
                                                                                // The send runs on mHandler and not on this
                                                                                // background thread; a failing send is ignored here,
                                                                                // and a dead connection is left to the timeout
                                                                                // branch.
                                                                                TalnoVex.clsLIBGlobalVar.objTcpSocket.Send(this.objActivity.bKeepAlivePacketEndUser, TalnoVex.clsLIBGlobalVar.objTcpState);
                                                                        }
                                                                        catch (Exception)
                                                                        { }
                                                                });
                                                                WELTEVIA.APP.Classes.clsStatic.mHandler.Post(mRunnable);
                                                                // Cancel(true) interrupts this sleep; the exception
                                                                // ends the loop through the catch below, which logs
                                                                // it.
                                                                Java.Lang.Thread.Sleep(TalnoVex.clsLIBConst.KEEP_ALIVE_TIMER_INTERVAL);
                                                        }
                                                }
                                                else
                                                {

                                                        objActivity.StartReconnection();
                                                        Java.Lang.Thread.Sleep(TalnoVex.clsLIBConst.RECONNECTION_TIMER_INTERVAL);
                                                }

                                        }
                                }
                                catch (System.Exception exp)
                                {
                                        TalnoVex.clsErrorWrite.WriteLogFiles(exp);
                                }
                                return null;
                        }
                }

                /// <summary>
                /// One reconnection attempt. IsCompleted starts as true so a task that was never
                /// executed counts as finished; OnPreExecute sets it to false and OnPostExecute
                /// sets it back, which is what StartReconnection checks.
                /// </summary>
                public class ReconnectionTask : AsyncTask
                {
                        MainActivity objActivity;
                        public bool IsCompleted = true;
                        public ReconnectionTask(MainActivity act)
                        {
                                this.objActivity = act;
                        }
                        protected override void OnPreExecute()
                        {
                                this.IsCompleted = false;
                                base.OnPreExecute();
                        }
                        protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
                        {

                                // A forced close or a cancel skips the attempt; the task still
                                // returns normally, and unless it was cancelled OnPostExecute
                                // marks it completed.
                                if (!WELTEVIA.APP.Classes.clsStatic.IsForceClose && !this.IsCancelled)
                                {
                                        try
                                        {
                                                Log.Info("WELTEVIA", "***Reconnection....");
                                                // The reconnect runs only when CurLoginStateVar
                                                // holds the Disconnected value; in any other state
                                                // the task ends without connecting.
                                                if (TalnoVex.clsLIBGlobalVar.CurLoginStateVar == (byte)TalnoVex.enumSocketStatus.Disconnected)
                                                {
                                                        try
                                                        {
                                                                // The old socket is shut down and closed first;
                                                                // errors are ignored because that socket may already
                                                                // be dead.
                                                                if (TalnoVex.clsLIBGlobalVar.objTcpState.wSocket != null)
                                                                {
                                                                        TalnoVex.clsLIBGlobalVar.objTcpState.wSocket.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                                                                        TalnoVex.clsLIBGlobalVar.objTcpState.wSocket.Close();
                                                                }
                                                        }
                                                        catch (Exception)
                                                        { }
                                                        // SyncConnect blocks this background thread; a null
                                                        // result means the connect failed, and the task just
                                                        // ends so a later StartReconnection call can try
                                                        // again.
                                                        clsTcpState stateNew = TalnoVex.clsLIBGlobalVar.objTcpSocket.SyncConnect(WELTEVIA.APP.Classes.clsStatic.ConnectedServerIP, TalnoVex.clsLIBConst.SOCKET_PORT, System.Net.Sockets.ProtocolType.IP);
                                                        if (stateNew != null)
                                                        {
                                                                // The counter is reset before anything is sent so
                                                                // the keep-alive timeout does not fire at once on
                                                                // the new connection.
                                                                TalnoVex.clsLIBGlobalVar.objTcpSocket.LastLoginRecivedDurationMs = 0;
                                                                TalnoVex.clsLIBGlobalVar.objTcpSocket.SyncSocketConnected(stateNew);
                                                                TalnoVex.StructureDataType.ReLogonRequestClient rsReLogonPacked = new ReLogonRequestClient();
                                                                // The header size is the marshalled size of the
                                                                // whole request struct, header included.
                                                                rsReLogonPacked.structMessageHeader.shMessageSize = (ushort)Marshal.SizeOf(rsReLogonPacked);
                                                                rsReLogonPacked.structMessageHeader.shMessageCode = (ushort)GenericMessageCode.ReUserLogOnRequest;
                                                                rsReLogonPacked.iUserID = WELTEVIA.APP.Classes.clsStatic.iUserID;
                                                                rsReLogonPacked.sAccessKey = WELTEVIA.APP.Classes.clsStatic.objLogonResponseClient.sAccessKey;
                                                                rsReLogonPacked.iExpireDate = WELTEVIA.APP.Classes.clsStatic.objLogonResponseClient.iExpireDate;
                                                                rsReLogonPacked.iLoginTime = WELTEVIA.APP.Classes.clsStatic.objLogonResponseClient.iLoginTime;
                                                                rsReLogonPacked.iAppType = 2;


                                                                // Tells the server from when to resend orders: the
                                                                // earliest update time among Submitted orders if
                                                                // there are any, otherwise the latest update time of
                                                                // all orders, and the login time when the book is
                                                                // empty. Example: Submitted at 10:05 and 10:20 plus
                                                                // another order at 10:30 gives 10:05; with no
                                                                // Submitted orders it gives 10:30. An UpdateTime
                                                                // that cannot be parsed throws, and the catch then
                                                                // skips the send.
                                                                if (WELTEVIA.APP.Classes.clsStatic.cDictOrderBook.Values.Count > 0)
                                                                {
                                                                        if (WELTEVIA.APP.Classes.clsStatic.cDictOrderBook.Values.Count(c => c.Status == "Submitted") > 0)
                                                                        {
                                                                                rsReLogonPacked.iOrderUpdateTime = TalnoVex.clsLIBFunction.DateTimeToSecond(WELTEVIA.APP.Classes.clsStatic.cDictOrderBook.Values.Where(c => c.Status == "Submitted").Min(c => Convert.ToDateTime(c.UpdateTime)));
                                                                        }
                                                                        else
                                                                        {
                                                                                rsReLogonPacked.iOrderUpdateTime = TalnoVex.clsLIBFunction.DateTimeToSecond(WELTEVIA.APP.Classes.clsStatic.cDictOrderBook.Values.Max(c => Convert.ToDateTime(c.UpdateTime)));
                                                                        }


                                                                }
                                                                else
                                                                {
                                                                        rsReLogonPacked.iOrderUpdateTime = rsReLogonPacked.iLoginTime;
                                                                }

                                                                // The request goes out on the new connection before
                                                                // objTcpState points at it, so keep-alive sends and
                                                                // CloseConnection only switch to the new state once
                                                                // the re-logon has been sent.
                                                                TalnoVex.clsLIBGlobalVar.objTcpSocket.Send(rsReLogonPacked, stateNew);
                                                                TalnoVex.clsLIBGlobalVar.objTcpState = stateNew;

                                                        }
                                                }
                                        }
                                        catch (System.Exception exp)
                                        {
                                                TalnoVex.clsErrorWrite.WriteLogFiles(exp);
                                        }
                                }

                                return null;
                        }
                        /// <summary>
                        /// Android calls this only when the task was not cancelled, so only a
                        /// normal finish lets StartReconnection start the next attempt.
                        /// </summary>
                        protected override void OnPostExecute(Java.Lang.Object result)
                        {


                                this.IsCompleted = true;
                                base.OnPostExecute(result);
                        }
                }

                #endregion
        }
}
