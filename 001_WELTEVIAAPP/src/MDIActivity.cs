using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using WELTEVIA.APP.Classes;
using WELTEVIA.APP.DataHolder;
using TalnoVex;
using TalnoVex.DataHolder;
using TalnoVex.Network;
using Uri = Android.Net.Uri;
using MailKit;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;
using clsLotDescription = WELTEVIA.APP.DataHolder.clsLotDescription;

namespace WELTEVIA.APP
{
    /// <summary>
    /// Single-task launch mode keeps one instance of this screen in its task, and the screen is
    /// locked to portrait.
    /// </summary>
    [Activity(Theme = "@style/Theme.DesignDemo", ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTask)]
    public class MDIActivity : AppCompatActivity
    {
        /// <summary>
        /// Static queue shared by every instance; each item is a two-element array of the boxed
        /// ushort message code and the raw packet bytes. The queue object also serves as the lock
        /// that orders the arrival check against the task's end in OnPostExecute.
        /// </summary>
        public static ConcurrentQueue<object[]> cqSocket = new ConcurrentQueue<object[]>();
        /// <summary>
        /// Checked by OnBackPressed so that back closes an open drawer before it offers to log off.
        /// </summary>
        private DrawerLayout drawerLayout;
        /// <summary>
        /// Shows "Open" or "Closed" for the trading server; SetMarketStatus writes it only from the
        /// UI handler.
        /// </summary>
        private TextView lblMarketStatus;
        /// <summary>
        /// The current drain task. It is read and replaced only while cqSocket is locked, so at
        /// most one drain task is started at a time.
        /// </summary>
        private SocketAsyncTask tskBroadCast;
        /// <summary>
        /// The reconnection dialog. Null means none is showing; it is created and cleared only
        /// inside runnables posted to the UI handler.
        /// </summary>
        private AppCompatDialog pd;
        /// <summary>
        /// Holds the password that was requested until the server replies, so the stored password
        /// changes only when the change succeeds.
        /// </summary>
        string newPasswordStr;

        /// <summary>
        /// Wires the screen up once: views, the initial idle drain task, the drawer handler and the
        /// app-wide event handlers, then the tab fragment. Any failure is logged and leaves the
        /// screen partly set up.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            try
            {
                SetContentView(Resource.Layout.activity_mdi);
                SetSupportActionBar(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar));
                // The title resource is kept in clsStatic so that OnResume can reapply it after
                // other screens change it.
                clsStatic.iActionBarTitle = Resource.String.tabTitleNews;
                // Publishes this instance so other classes can reach the main screen.
                clsStatic.contextMDIActivity = this;
                drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
                lblMarketStatus = FindViewById<TextView>(Resource.Id.tvTradingServer);
                // Must run after lblMarketStatus is found, because the posted runnable writes to
                // that label. False means no toast appears at startup.
                SetMarketStatus(false);
                // This first task is never executed; its IsCompleted starts true, so the first
                // packet that arrives replaces it with a running task and no null check is needed.
                tskBroadCast = new SocketAsyncTask(this);
                FindViewById<NavigationView>(Resource.Id.nav_view).NavigationItemSelected += NavigationView_NavigationItemSelected;
                // These handlers live on a shared static event object. Each one has to be removed
                // in OnDestroy, or the event keeps this activity reachable and goes on calling
                // into it after it is destroyed.
                clsEventObjects.objEvent.OnSocketDataArrival += ObjEvents_OnSocketDataArrival;
                clsEventObjects.objEvent.OnOrderPlaced += ObjEvent_OnOrderPlaced;
                clsEventObjects.objEvent.OnReadPoint += ObjEvent_OnReadPoint;
                clsEventObjects.objEvent.OnEnableApplication += ObjEvents_OnEnableApplication;
                clsEventObjects.objEvent.OnDisableApplication += ObjEvents_OnDisableApplication;
                // Finish is attached directly, so raising OnFinishChildActivity closes this
                // screen.
                clsEventObjects.objEvent.OnFinishChildActivity += Finish;
                // Places the tab fragment in the frame holder; the tabs supply the trading views.
                SupportFragmentManager.BeginTransaction().Replace(Resource.Id.mdiFrameHolder, new WELTEVIATabFragment()).Commit();
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        protected override void OnDestroy()
        {
            // Removes exactly the six handlers added in OnCreate. A handler added there has to be
            // removed here too.
            clsEventObjects.objEvent.OnSocketDataArrival -= ObjEvents_OnSocketDataArrival;
            clsEventObjects.objEvent.OnOrderPlaced -= ObjEvent_OnOrderPlaced;
            clsEventObjects.objEvent.OnReadPoint -= ObjEvent_OnReadPoint;
            clsEventObjects.objEvent.OnEnableApplication -= ObjEvents_OnEnableApplication;
            clsEventObjects.objEvent.OnDisableApplication -= ObjEvents_OnDisableApplication;
            clsEventObjects.objEvent.OnFinishChildActivity -= Finish;
            base.OnDestroy();
        }

        /// <summary>
        /// Removes a shown notification by id. SpeackTrade posts with the trade number as the id,
        /// so passing a trade number clears that trade's notice.
        /// </summary>
        public void CancelNotification(int notifyId)
        {
            try
            {
                String ns = Context.NotificationService;
                NotificationManager nMgr = (NotificationManager)GetSystemService(ns);
                nMgr.Cancel(notifyId);
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        public override void OnRestoreInstanceState(Bundle savedInstanceState, PersistableBundle persistentState)
        {
            base.OnRestoreInstanceState(savedInstanceState, persistentState);
        }

        protected override void OnResume()
        {
            // Reapplies the title stored in clsStatic, so a title chosen while another screen was
            // in front shows on return.
            SupportActionBar.SetTitle(clsStatic.iActionBarTitle);
            base.OnResume();
        }

        /// <summary>
        /// Back never just leaves this screen: it closes the drawer if the drawer is open, and
        /// otherwise asks whether to log off.
        /// </summary>
        public override void OnBackPressed()
        {
            if (drawerLayout.IsDrawerOpen((int)GravityFlags.Start))
            {
                drawerLayout.CloseDrawer((int)GravityFlags.Start);
            }
            else
            {
                LoggOff();
            }
        }

        private void LoggOff()
        {
            try
            {
                // Confirmation dialog. Yes finishes the screen and then raises the app-wide logout
                // event; No, touching outside and the back key all just close the dialog.
                Android.Support.V7.App.AlertDialog ad = clsCommon.GetAppCompactMessageBox(this, "LogOff", "Are you sure!\nYou want to logoff?");
                ad.SetCanceledOnTouchOutside(true);
                ad.SetCancelable(true);
                ad.SetButton((int)DialogButtonType.Positive, "Yes", (sender, args) =>
                {
                    try
                    {
                        // The screen finishes first, then the logout event goes to the other
                        // listeners such as the login flow.
                        Finish();
                        clsEventObjects.objEvent.RaiseLogoutApp();
                    }
                    catch (Exception ex)
                    {

                        clsErrorWrite.WriteLogFiles(ex);
                    }
                });

                ad.SetButton((int)DialogButtonType.Negative, "No", (sender, args) =>
                {
                    ad.Cancel();
                });
                ad.Show();
            }
            catch (Exception ex)
            {

                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Runs on the socket's thread and only enqueues. A drain task is started only when the
        /// previous one has finished. Packets that arrive while a task is running are picked up by
        /// that task's TryDequeue loop, or by the task it starts when it ends, so no second task
        /// runs beside it. The check is made under the queue's lock, as the ending task's is.
        /// </summary>
        private void ObjEvents_OnSocketDataArrival(ushort msgCode, byte[] bReceivePacket)
        {
            // The packet is queued before the lock is taken, so a task that is already running can
            // pick it up in its TryDequeue loop even when the check below finds that task busy.
            cqSocket.Enqueue(new object[] { msgCode, bReceivePacket });
            lock (cqSocket)
            {
                // OnPreExecute runs on this thread inside ExecuteOnExecutor, so the new task's
                // IsCompleted is already false before the lock is released; a packet arriving next
                // sees it busy and only queues.
                if (tskBroadCast.IsCompleted)
                {
                    clsCommon.RunFinalization();
                    tskBroadCast = new SocketAsyncTask(this);
                    tskBroadCast.ExecuteOnExecutor(AsyncTask.ThreadPoolExecutor, null);
                }
            }
            bReceivePacket = null;
        }
        /// <summary>
        /// Drains cqSocket on a thread-pool thread and hands each packet to ProcessMessges in
        /// arrival order. IsCompleted tells ObjEvents_OnSocketDataArrival whether a new task is
        /// needed.
        /// </summary>
        public class SocketAsyncTask : AsyncTask
        {
            MDIActivity objActivity;
            /// <summary>
            /// Starts true, so a task that was created and never run counts as finished. It is
            /// written in OnPreExecute, OnPostExecute and OnCancelled, and is read under the
            /// cqSocket lock.
            /// </summary>
            public bool IsCompleted = true;

            public SocketAsyncTask(MDIActivity activity)
            {
                this.objActivity = activity;
            }

            protected override void OnCancelled()
            {
                // A cancelled task counts as finished, so the next packet that arrives starts a
                // replacement.
                IsCompleted = true;
                base.OnCancelled();
            }

            protected override void OnPreExecute()
            {
                // Cleared synchronously during ExecuteOnExecutor, before the background work
                // starts and while the caller still holds the lock.
                IsCompleted = false;
                base.OnPreExecute();
            }
            protected override void OnPostExecute(Java.Lang.Object result)
            {
                // Runs on the UI thread. The same lock as the arrival handler means an arrival
                // either sees this task still running and relies on the check below, or sees it
                // finished and starts its own task, never both.
                lock (cqSocket)
                {
                    IsCompleted = true;
                    // A packet queued after the loop's last dequeue, while this task still
                    // counted as running, gets a new task.
                    if (!cqSocket.IsEmpty && objActivity.tskBroadCast == this)
                    {
                        // The replacement becomes the current task under the lock. The check that
                        // the current task is still this one keeps a superseded task from starting
                        // a second drainer.
                        objActivity.tskBroadCast = new SocketAsyncTask(objActivity);
                        objActivity.tskBroadCast.ExecuteOnExecutor(AsyncTask.ThreadPoolExecutor, null);
                    }
                }
                base.OnPostExecute(result);
            }
            /// <summary>
            /// Loops until the queue is empty, so one task handles every packet queued while it
            /// runs. An exception ends the loop and leaves the remaining packets queued;
            /// OnPostExecute then sees a non-empty queue and starts a new task for them.
            /// </summary>
            protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
            {
                try
                {
                    object[] Obj;
                    while (cqSocket.TryDequeue(out Obj))
                    {
                        // Obj[0] is the boxed ushort that was queued, and Obj[1] is the packet
                        // itself.
                        ushort msgCode = Convert.ToUInt16(Obj[0]);
                        byte[] bReceivePacket = (byte[])Obj[1];
                        objActivity.ProcessMessges(msgCode, bReceivePacket);
                    }
                }
                catch (Exception ex)
                {
                    clsErrorWrite.WriteLogFiles(ex);
                }
                // The result is not read by OnPostExecute.
                return "";
            }
        }

        /// <summary>
        /// Dispatches one packet by message code to its handler. Codes with no case are ignored.
        /// Each handler updates the shared stores and raises events; exceptions that escape a
        /// handler are logged here, so one bad packet does not stop the drain loop.
        /// </summary>
        public void ProcessMessges(ushort msgCode, byte[] bReceivePacket)
        {
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                switch (msgCode)
                {
                    case clsStructMsgCode.LIVE_RATE_MSG_CODE:
                        BroadcastReceived(bReceivePacket);
                        break;
                    case clsStructMsgCode.ORDER_SUBMISSION_REQ_MSG_CODE:
                    // Both codes carry the same order-entry layout and share one handler.
                    case clsStructMsgCode.GET_ORDER_ENTRY_REQ_RES_ADMIN_MSG_CODE:
                        OrderEntryResponse(bReceivePacket);
                        break;
                    case clsStructMsgCode.RELOAD_ORDER_MSG_CODE:
                        // The reload reply carries nothing that is used here; it only removes the
                        // placeholder, and that ends OrderPlacedWaitTask's loop.
                        RemovePlacedOrder();
                        break;
                    case clsStructMsgCode.GET_TRADE_ENTRY_CLIENT_MSG_CODE:
                    case clsStructMsgCode.GET_TRADE_ENTRY_REQ_RES_ADMIN_MSG_CODE:
                        // Logs the code to the Android log before handling the trade.
                        Android.Util.Log.Info("WELTEVIA", msgCode.ToString());
                        TradeEntryResponse(bReceivePacket);
                        break;
                    case clsStructMsgCode.CANCEL_ORDER_MSG_CODE:
                        OrderCancellationResponse(bReceivePacket);
                        break;
                    case clsStructMsgCode.EDIT_PENDING_ORDER_MSG_CODE:
                        EditOrderEntryResponse(bReceivePacket);
                        break;
                    case clsStructMsgCode.SOCKET_SERVER_CLOSED_MSG_CODE:
                        ServerClosed();
                        break;
                    case clsStructMsgCode.TRADING_MARKET_OPEN_BY_ADMIN_MSG_CODE:
                    case clsStructMsgCode.TRADING_MARKET_CLOSE_BY_ADMIN_MSG_CODE:
                        // One case serves both codes: the flag is true only for the open code.
                        // SetMarketStatus(true) then refreshes the label and shows a toast.
                        clsStatic.objLogonResponseClient.bIsTradingMarketStatus = msgCode == clsStructMsgCode.TRADING_MARKET_OPEN_BY_ADMIN_MSG_CODE;
                        SetMarketStatus(true);
                        break;
                    case clsStructMsgCode.CHANGE_ALERTS_CLIENT_MSG_CODE:
                        ChangeTradingAlert(bReceivePacket);
                        break;
                    case clsStructMsgCode.CHANGE_ALERTS_PERMISSION_ADMIN_MSG_CODE:
                        ChangeTradingAlertPermission(bReceivePacket);
                        break;
                    case clsStructMsgCode.UPDATE_TRADE_MSG_CODE:
                    case clsStructMsgCode.DELETE_TRADE_MSG_CODE:
                        EditAndDeleteTrade(bReceivePacket, msgCode);
                        break;
                    case clsStructMsgCode.SYMBOL_INFO_CHANGED_NOTIFICATION:
                        SymbolInfoChangedNotification(bReceivePacket);
                        break;
                    case clsStructMsgCode.BROKERAGE_CHANGED_NOTIFICATION:
                        BrokerageChangedNotification(bReceivePacket);
                        break;
                    case clsStructMsgCode.ERROR_CODE_DOWNLOAD:
                        ErrorCodeDownload(bReceivePacket);
                        break;
                    case clsStructMsgCode.NEWS_DOWNLOAD:
                        NewsDownload(bReceivePacket);
                        break;
                    case clsStructMsgCode.SEND_MESSAGE_MSG_CODE:
                        MessageDownload(bReceivePacket);
                        break;
                    case clsStructMsgCode.CHANGE_PASSWORD_CLIENT_MSG_CODE:
                        ChangePasswordNotificationEndUser(bReceivePacket);
                        break;
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Adds each news item by NewsID; an ID already present is kept as it was and not replaced.
        /// Every item is announced, and each flash item gets a toast.
        /// </summary>
        private void NewsDownload(byte[] bReceivePacket)
        {
            try
            {
                // The bytes returned by GetDynamicDataBytes are deserialized as a list of news
                // items. A parse failure drops the whole packet and is logged.
                var objList = JsonClone.Deserialize<List<clsNews>>(clsStructOperation.GetDynamicDataBytes(bReceivePacket));
                foreach (var item in objList)
                {
                    clsLIBGlobalVar.cDictNews.TryAdd(item.NewsID, item);
                    clsEventObjects.objEvent.RaiseNewsArrived(item.NewsID);

                    if (item.IsFlash)
                    {
                        // The foreach variable is a fresh capture on each pass, so each posted
                        // toast shows its own item's title even after the loop has moved on.
                        Java.Lang.Runnable uiRunnable = new Java.Lang.Runnable(() =>
                        {
                            // Read when the runnable runs rather than when it was posted, so
                            // toasts still waiting in the queue are dropped once ServerClosed sets
                            // the flag.
                            if (!clsStatic.IsForceClose)
                            {
                                Toast.MakeText(this, "News Arriverd ::   " + item.Title, ToastLength.Long).Show();
                            }
                        });
                        clsStatic.mHandler.Post(uiRunnable);
                    }
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Shows each message's Body in its own OK dialog on the UI thread, so several messages
        /// give several stacked dialogs. There is no local try; a parse error goes up to
        /// ProcessMessges, which logs it, and then nothing is shown.
        /// </summary>
        private void MessageDownload(byte[] bReceivePacket)
        {
            var objList = JsonClone.Deserialize<List<clsMessage>>(clsStructOperation.GetDynamicDataBytes(bReceivePacket));
            foreach (var item in objList)
            {
                Java.Lang.Runnable uiRunnable = new Java.Lang.Runnable(() =>
                {
                    clsCommon.ShowOKMessageBox(this, "Flash Message", item.Body);
                });
                clsStatic.mHandler.Post(uiRunnable);
            }
        }

        /// <summary>
        /// Fills the shared error-code table keyed by Code. TryAdd keeps an entry that already
        /// exists, so a repeated download does not replace earlier texts.
        /// </summary>
        private void ErrorCodeDownload(byte[] bReceivePacket)
        {
            try
            {
                var objList = JsonClone.Deserialize<List<clsErrorCode>>(clsStructOperation.GetDynamicDataBytes(bReceivePacket));
                foreach (var item in objList)
                {
                    clsLIBGlobalVar.cDictErrorCode.TryAdd(item.Code, item);
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }
        /// <summary>
        /// The packet holds a fixed AddChangeSpotSymbol header followed by iDynamicDataLength bytes
        /// of XML with a "dt" table of lot descriptions and a "dtSes" table of trading sessions. A
        /// symbol already known by ID has its fields, lot list and sessions rebuilt, and then
        /// listeners are told its name.
        /// </summary>
        private void SymbolInfoChangedNotification(byte[] bReceivePacket)
        {
            try
            {
                StructureDataType.AddChangeSpotSymbol objStruct = new StructureDataType.AddChangeSpotSymbol();
                // The marshalled size of the header decides how many leading bytes are copied out.
                // A packet shorter than that makes Array.Copy throw, and the update is logged and
                // skipped.
                ushort iStructSize = (ushort)Marshal.SizeOf(objStruct);
                byte[] bStruct = new byte[iStructSize];
                Array.Copy(bReceivePacket, bStruct, iStructSize);
                // The copy is pinned so its address stays fixed while PtrToStructure reads it; the
                // handle is freed right after.
                GCHandle pinnedPacket = GCHandle.Alloc(bStruct, GCHandleType.Pinned);
                objStruct = (StructureDataType.AddChangeSpotSymbol)Marshal.PtrToStructure(pinnedPacket.AddrOfPinnedObject(), typeof(StructureDataType.AddChangeSpotSymbol));
                pinnedPacket.Free();

                // The XML text is cut from the bytes after the header, using the length field the
                // header carries.
                string sVal = clsStructOperation.GetDynamicDataString(bReceivePacket, bStruct, iStructSize, objStruct.iDynamicDataLength);
                var ds = new System.Data.DataSet();
                StringReader stringReader = new StringReader(sVal);
                // DTDs are rejected and no resolver is set, so the reader does not fetch external
                // entities or documents while the dataset loads.
                ds.ReadXml(System.Xml.XmlReader.Create(stringReader, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null }));

                clsSpotSymbolHolder objSelected;
                // Only a symbol already present in the by-ID dictionary is updated; its fields are
                // overwritten from the header.
                if (clsStatic.cDictSpotSymbolNew.TryGetValue(objStruct.iSymbolID, out objSelected))
                {
                    objSelected.Symbol = objStruct.sSymbol;
                    objSelected.Desc = objStruct.sDesc;
                    objSelected.ValueDate = Convert.ToInt16(objStruct.shValueDate);
                    objSelected.ExpireDate = clsLIBFunction.SecondToDateTime(objStruct.iExpireDate).DateFormat_dd_MMM_yyyy();
                    objSelected.EffectiveDate = objStruct.cDateApply;
                    objSelected.MaxLotSize = Convert.ToInt16(objStruct.shMaxLotSize);
                    // Going through a string avoids the extra binary digits of a direct
                    // float-to-double widening: 0.1f converted directly gives 0.10000000149011612,
                    // while "0.1" parsed gives 0.1.
                    objSelected.IncDec = Convert.ToDouble(objStruct.fIncDec.ToString());
                    objSelected.MarginLot = Convert.ToDouble(objStruct.fMarginLot.ToString());
                    objSelected.MarginPercent = Convert.ToDouble(objStruct.fMarginPercent.ToString());
                    objSelected.EffectiveMargin = objStruct.cMarginApply;
                    objSelected.DPR = Convert.ToDouble(objStruct.fDPR.ToString());
                    objSelected.IPR = Convert.ToDouble(objStruct.fIPR.ToString());

                    // The by-name dictionary is keyed by the Symbol from the header, and the
                    // update copies every field into the value already stored there.
                    clsStatic.cDictSpotSymbol.AddOrUpdate(objSelected.Symbol, objSelected, (key, val) =>
                    {
                        val.SymbolID = objSelected.SymbolID;
                        val.Symbol = objSelected.Symbol;
                        val.Desc = objSelected.Desc;
                        val.ValueDate = objSelected.ValueDate;
                        val.ExpireDate = objSelected.ExpireDate;
                        val.EffectiveDate = objSelected.EffectiveDate;
                        val.MaxLotSize = objSelected.MaxLotSize;
                        val.IncDec = objSelected.IncDec;
                        val.MarginLot = objSelected.MarginLot;
                        val.MarginPercent = objSelected.MarginPercent;
                        val.EffectiveMargin = objSelected.EffectiveMargin;
                        val.DPR = objSelected.DPR;
                        val.IPR = objSelected.IPR;
                        return val;
                    });

                    // The by-ID dictionary gets the same field copy, so both lookups agree after
                    // the update.
                    clsStatic.cDictSpotSymbolNew.AddOrUpdate(objSelected.SymbolID, objSelected, (key, val) =>
                    {
                        val.SymbolID = objSelected.SymbolID;
                        val.Symbol = objSelected.Symbol;
                        val.Desc = objSelected.Desc;
                        val.ValueDate = objSelected.ValueDate;
                        val.ExpireDate = objSelected.ExpireDate;
                        val.EffectiveDate = objSelected.EffectiveDate;
                        val.MaxLotSize = objSelected.MaxLotSize;
                        val.IncDec = objSelected.IncDec;
                        val.MarginLot = objSelected.MarginLot;
                        val.MarginPercent = objSelected.MarginPercent;
                        val.EffectiveMargin = objSelected.EffectiveMargin;
                        val.DPR = objSelected.DPR;
                        val.IPR = objSelected.IPR;
                        return val;
                    });
                }

                // ToList takes a snapshot first; removing from the list while enumerating the
                // Where query would throw InvalidOperationException. Together with the loop below,
                // this replaces the symbol's lot descriptions wholesale.
                foreach (var item in clsStatic.lstLotDesc.Where(c => c.Symbol == objSelected.Symbol).ToList())
                {
                    clsStatic.lstLotDesc.Remove(item);
                }

                // Each "dt" row becomes a lot description for this symbol. A value that does not
                // convert throws, the remaining rows are skipped, and the error is logged.
                foreach (System.Data.DataRow dr in ds.Tables["dt"].Rows)
                {
                    clsStatic.lstLotDesc.Add(new clsLotDescription()
                    {
                        Symbol = objSelected.Symbol,
                        StartDate = Convert.ToDateTime(dr["SD"].ToString()),
                        LotSize = Convert.ToInt16(dr["LSD"].ToString()),
                        LotSizeUnit = dr["LSU"].ToString(),
                        PriceQuo = Convert.ToInt16(dr["PQ"]),
                        PriceQuoUnit = dr["PQU"].ToString()
                    });
                }

                // Sessions are upserted per symbol and day through BuildKey, so a day missing from
                // the XML keeps its earlier session.
                foreach (System.Data.DataRow dr in ds.Tables["dtSes"].Rows)
                {
                    clsSymbolTradingSessionHolder objSess = new clsSymbolTradingSessionHolder()
                    {
                        Symbol = objSelected.Symbol,
                        Day = Convert.ToInt16(dr["Day"].ToString()),
                        IsStarted = Convert.ToBoolean(Convert.ToInt16(dr["IsStart"].ToString())),
                        StartTime = Convert.ToDateTime(dr["ST"].ToString()),
                        EndTime = Convert.ToDateTime(dr["ET"].ToString())
                    };
                    // Converting IsStart through Int16 means "0" gives false and any other number
                    // gives true.
                    clsStatic.cDictSymbolTradingSession.AddOrUpdate(clsLIBFunction.BuildKey(objSelected.Symbol, dr["Day"]), objSess, (key, val) =>
                    {
                        val.Symbol = objSess.Symbol;
                        val.Day = objSess.Day;
                        val.IsStarted = objSess.IsStarted;
                        val.StartTime = objSess.StartTime;
                        val.EndTime = objSess.EndTime;
                        return val;
                    });
                }

                // Raised only after the symbol fields, lots and sessions are all updated, so
                // listeners read a consistent state.
                clsEventObjects.objEvent.RaiseNotifySymbolInfoChanged(objSelected.Symbol);
            }
            catch (Exception ex)
            {

                clsErrorWrite.WriteLogFiles(ex);
            }
        }
        /// <summary>
        /// Same layout as the symbol update: an UpdateBrokerage header, then iBrokerageLength bytes
        /// of XML. The symbol's brokerage rows are replaced from the first table,
        /// EffectiveBrokerage is set when the ID is known, and listeners are told the symbol name.
        /// </summary>
        private void BrokerageChangedNotification(byte[] bReceivePacket)
        {
            try
            {
                StructureDataType.UpdateBrokerage objStruct = new StructureDataType.UpdateBrokerage();
                ushort iStructSize = (ushort)Marshal.SizeOf(objStruct);
                byte[] bStruct = new byte[iStructSize];
                Array.Copy(bReceivePacket, bStruct, iStructSize);
                GCHandle pinnedPacket = GCHandle.Alloc(bStruct, GCHandleType.Pinned);
                objStruct = (StructureDataType.UpdateBrokerage)Marshal.PtrToStructure(pinnedPacket.AddrOfPinnedObject(), typeof(StructureDataType.UpdateBrokerage));
                pinnedPacket.Free();

                string sVal = clsStructOperation.GetDynamicDataString(bReceivePacket, bStruct, iStructSize, objStruct.iBrokerageLength);
                var ds = new System.Data.DataSet();
                StringReader stringReader = new StringReader(sVal);
                ds.ReadXml(System.Xml.XmlReader.Create(stringReader, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null }));

                // The name comes from the ID; the rows below are filed under that name.
                string sSymbol = clsCommon.GetSpotSymbolName(objStruct.iSymbolID);

                // ToList snapshots the matches so that removing from lstBrokerage does not break
                // the enumeration.
                foreach (var item in clsStatic.lstBrokerage.Where(c => c.Symbol == sSymbol).ToList())
                {
                    clsStatic.lstBrokerage.Remove(item);
                }

                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    clsStatic.lstBrokerage.Add(new clsBrokerageHolder()
                    {
                        Symbol = sSymbol,
                        BrokerageType = Convert.ToChar(dr["BT"]),
                        TradeType = Convert.ToChar(dr["TT"]),
                        StartDate = Convert.ToDateTime(dr["SD"]),
                        Amount = Convert.ToDouble(dr["AM"].ToString())
                    });
                }

                clsSpotSymbolHolder objSpotSymbol;
                // The effective brokerage is changed in both symbol dictionaries only when the ID
                // is known. The event below is raised either way.
                if (clsStatic.cDictSpotSymbolNew.TryGetValue(objStruct.iSymbolID, out objSpotSymbol))
                {
                    objSpotSymbol.EffectiveBrokerage = objStruct.sEffectiveBrokerage;
                    clsStatic.cDictSpotSymbol.AddOrUpdate(objSpotSymbol.Symbol, objSpotSymbol, (key, val) =>
                    {
                        val.EffectiveBrokerage = objSpotSymbol.EffectiveBrokerage;
                        return val;
                    });
                    clsStatic.cDictSpotSymbolNew.AddOrUpdate(objSpotSymbol.SymbolID, objSpotSymbol, (key, val) =>
                    {
                        val.EffectiveBrokerage = objSpotSymbol.EffectiveBrokerage;
                        return val;
                    });
                }

                clsEventObjects.objEvent.RaiseNotifySymbolInfoChanged(sSymbol);
            }
            catch (Exception ex)
            {

                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Posts a local notification for a confirmed trade, but only when voice alerts are both
        /// allowed (set by ChangeTradingAlertPermission) and switched on (set by
        /// ChangeTradingAlert). The notification id is the trade number, so a second notice for the
        /// same trade replaces the first.
        /// </summary>
        private void SpeackTrade(string wordsLine, clsTradeEntryHolder objTrade)
        {
            if (clsStatic.objLogonResponseClient.bIsVoiceAlertAllowed && clsStatic.objLogonResponseClient.bIsVoiceAlertOn)
            {
                Java.Lang.Runnable uiRunnable = new Java.Lang.Runnable(() =>
                {
                    try
                    {
                        string Title = "QUADELIO Spot Order Confirmed";

                        // Tapping the notification reopens this screen's intent. CancelCurrent
                        // cancels any earlier pending intent with the same request code before
                        // making the new one.
                        PendingIntent pendingIntent = PendingIntent.GetActivity(this, 0, this.Intent, PendingIntentFlags.CancelCurrent);
                        // Built from the order number and the words passed in by
                        // TradeEntryResponse, with the platform line separator between parts.
                        var message = "Your QUADELIO Spot order no. '" + objTrade.OrderNo.ToString() + "'" + Java.Lang.JavaSystem.GetProperty("line.separator") +
                            "for " + wordsLine + Java.Lang.JavaSystem.GetProperty("line.separator") +
                            "has been confirmed!";
                        var notificationManager = (NotificationManager)GetSystemService(Android.Content.Context.NotificationService);
                        NotificationCompat.Builder notificationbBuilder = null;
                        // API 26 and above need a notification channel. Creating a channel that
                        // already exists with the same values does nothing, so calling this for
                        // every trade is harmless.
                        if ((int)Build.VERSION.SdkInt >= 26)
                        {
                            NotificationChannel channel = new NotificationChannel("TradeConfirmed", "Trade", NotificationImportance.Default);
                            channel.Description = "QUADELIOSpot";
                            notificationManager.CreateNotificationChannel(channel);
                            notificationbBuilder = new NotificationCompat.Builder(this, "TradeConfirmed");
                        }
                        else notificationbBuilder = new NotificationCompat.Builder(this);
                        var notification = notificationbBuilder.SetSmallIcon(Resource.Drawable.djpllogo).SetTicker(Title).SetWhen(0)
                                                   .SetAutoCancel(true)
                                                   .SetContentTitle(Title)
                                                   .SetStyle(new NotificationCompat.BigTextStyle().BigText(message))
                                                   .SetContentIntent(pendingIntent)
                                                   .SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification))
                                                   .SetLargeIcon(BitmapFactory.DecodeResource(this.Resources, Resource.Drawable.djpllogo))
                                                   .SetContentText(message)
                                                   .Build();
                        // The trade number becomes the notification id; CancelNotification removes
                        // the notice with the same number.
                        notificationManager.Notify(Convert.ToInt32(objTrade.TradeNo), notification);
                    }
                    catch (Exception ex)
                    {

                        clsErrorWrite.WriteLogFiles(ex);
                    }
                });
                clsStatic.mHandler.Post(uiRunnable);
            }
        }

        private void initChannels(Context context)
        {
        }
        /// <summary>
        /// Sets the admin-side "allowed" flag for the alert type the packet names; unknown types
        /// change nothing. The struct is read straight from the pinned packet, not from a copy.
        /// </summary>
        private void ChangeTradingAlertPermission(byte[] bReceivePacket)
        {
            try
            {
                GCHandle pinnedPacket = GCHandle.Alloc(bReceivePacket, GCHandleType.Pinned);
                StructureDataType.TradingAlertNotificationClient objStruct = (StructureDataType.TradingAlertNotificationClient)Marshal.PtrToStructure(pinnedPacket.AddrOfPinnedObject(), typeof(StructureDataType.TradingAlertNotificationClient));
                pinnedPacket.Free();
                if (objStruct.shAlertType == Convert.ToUInt16(AlertType.EmailAlert))
                {
                    clsStatic.objLogonResponseClient.bIsEmailAlertAllowed = objStruct.bValue;
                }
                else if (objStruct.shAlertType == Convert.ToUInt16(AlertType.SMSAlert))
                {
                    clsStatic.objLogonResponseClient.bIsSmsAlertAllowed = objStruct.bValue;
                }
                else if (objStruct.shAlertType == Convert.ToUInt16(AlertType.VoiceAlert))
                {
                    clsStatic.objLogonResponseClient.bIsVoiceAlertAllowed = objStruct.bValue;
                }
            }
            catch (Exception ex)
            {

                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Same packet layout as the permission handler, but it sets the user-side "on" flags.
        /// SpeackTrade needs both the voice flags set.
        /// </summary>
        private void ChangeTradingAlert(byte[] bReceivePacket)
        {
            try
            {
                GCHandle pinnedPacket = GCHandle.Alloc(bReceivePacket, GCHandleType.Pinned);
                StructureDataType.TradingAlertNotificationClient objStruct = (StructureDataType.TradingAlertNotificationClient)Marshal.PtrToStructure(pinnedPacket.AddrOfPinnedObject(), typeof(StructureDataType.TradingAlertNotificationClient));
                pinnedPacket.Free();
                if (objStruct.shAlertType == Convert.ToUInt16(AlertType.EmailAlert))
                {
                    clsStatic.objLogonResponseClient.bIsEmailAlertOn = objStruct.bValue;
                }
                else if (objStruct.shAlertType == Convert.ToUInt16(AlertType.SMSAlert))
                {
                    clsStatic.objLogonResponseClient.bIsSmsAlertOn = objStruct.bValue;
                }
                else if (objStruct.shAlertType == Convert.ToUInt16(AlertType.VoiceAlert))
                {
                    clsStatic.objLogonResponseClient.bIsVoiceAlertOn = objStruct.bValue;
                }
            }
            catch (Exception ex)
            {

                clsErrorWrite.WriteLogFiles(ex);
            }
        }
        /// <summary>
        /// Builds the same alert struct used by the incoming alert packets, with the header size
        /// set to the whole struct, and sends it on the shared TCP socket.
        /// </summary>
        private void SendTradeAlert(AlertType at, bool value)
        {
            StructureDataType.TradingAlertNotificationClient objStruct = new StructureDataType.TradingAlertNotificationClient();
            objStruct.structMessageHeader.shMessageCode = (ushort)ClientMessageType.cmtChangeTradingAlert;
            objStruct.structMessageHeader.shMessageSize = (ushort)Marshal.SizeOf(objStruct);
            objStruct.shAlertType = Convert.ToUInt16(at);
            objStruct.bValue = value;
            clsLIBGlobalVar.objTcpSocket.Send(objStruct, clsLIBGlobalVar.objTcpState);
        }
        /// <summary>
        /// Posts the update to the UI handler because packet handlers run on a worker thread. The
        /// status flag is read when the runnable runs, so two quick toggles both show the latest
        /// state.
        /// </summary>
        private void SetMarketStatus(bool isShowMessage)
        {
            Java.Lang.Runnable uiRunnable = new Java.Lang.Runnable(() =>
            {
                try
                {
                    if (clsStatic.objLogonResponseClient.bIsTradingMarketStatus)
                    {
                        lblMarketStatus.Text = "Open";
                    }
                    else
                    {
                        lblMarketStatus.Text = "Closed";
                    }
                    if (isShowMessage)
                    {
                        // The toast shows the label text that was just set, "Open" or "Closed".
                        Toast.MakeText(this, "Trading Server : " + lblMarketStatus.Text, ToastLength.Long).Show();
                    }
                    if (clsStatic.objLogonResponseClient.bIsTradingMarketStatus)
                    {
                        lblMarketStatus.SetTextColor(Color.Green);
                    }
                    else
                    {
                        lblMarketStatus.SetTextColor(Color.Red);
                    }
                }
                catch (Exception ex)
                {
                    clsErrorWrite.WriteLogFiles(ex);
                }
            });
            clsStatic.mHandler.Post(uiRunnable);
        }

        /// <summary>
        /// Sets IsForceClose before the logout event is raised, so flash-news toasts still waiting
        /// on the handler are dropped. Any exception here is swallowed without logging.
        /// </summary>
        private void ServerClosed()
        {
            try
            {
                clsStatic.IsForceClose = true;
                clsEventObjects.objEvent.RaiseLogoutApp();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Orders and trades share OrderNo as their key in cDictTradeBook and cDictOrderBook. A
        /// delete (148) removes the entry from both books. An edit updates the trade if present,
        /// and updates the order only when its quantity, price or remark changed.
        /// </summary>
        private void EditAndDeleteTrade(byte[] bReceivePacket, ushort iMsgCode)
        {
            try
            {
                GCHandle pinnedPacket = GCHandle.Alloc(bReceivePacket, GCHandleType.Pinned);
                StructureDataType.EditTradeRes objStruct = (StructureDataType.EditTradeRes)Marshal.PtrToStructure(pinnedPacket.AddrOfPinnedObject(), typeof(StructureDataType.EditTradeRes));
                pinnedPacket.Free();

                // A delete clears the order number from both books and raises the removal event,
                // even when neither book held it.
                if (iMsgCode == clsStructMsgCode.DELETE_TRADE_MSG_CODE)
                {
                    clsTradeEntryHolder objTrade;
                    clsStatic.cDictTradeBook.TryGetValue(objStruct.ulOrderNo, out objTrade);
                    clsTradeEntryHolder objTradeOut;
                    clsStatic.cDictTradeBook.TryRemove(objStruct.ulOrderNo, out objTradeOut);
                    clsOrderEntryHolder objOrder;
                    clsStatic.cDictOrderBook.TryRemove(objStruct.ulOrderNo, out objOrder);
                    clsEventObjects.objEvent.RaiseTradeEntryRemoved(objStruct.ulOrderNo);
                }
                else
                {
                    clsTradeEntryHolder objTrade;
                    // Edits apply to the trade only if it exists. Price goes through a string, as
                    // elsewhere, so the stored value matches other prices.
                    if (clsStatic.cDictTradeBook.TryGetValue(objStruct.ulOrderNo, out objTrade))
                    {
                        objTrade.Qty = objStruct.iQty;
                        objTrade.Price = Convert.ToDouble(objStruct.fPrice.ToString());
                        objTrade.Remark = objStruct.sRemark;
                        clsStatic.cDictTradeBook.AddOrUpdate(objTrade.OrderNo, objTrade, (key, val) =>
                        {
                            val.Qty = objTrade.Qty;
                            val.Price = objTrade.Price;
                            val.Remark = objTrade.Remark;
                            return val;
                        });
                        clsEventObjects.objEvent.RaiseTradeEntryChanged(objTrade.OrderNo);
                    }
                    clsOrderEntryHolder objOrder;
                    if (clsStatic.cDictOrderBook.TryGetValue(objStruct.ulOrderNo, out objOrder))
                    {
                        // The price here is converted the same way as the stored one, so an
                        // unchanged price compares equal and no change event is raised for an edit
                        // that changes nothing.
                        if (objOrder.Qty != objStruct.iQty || objOrder.Price != Convert.ToDouble(objStruct.fPrice.ToString()) || objOrder.Remark != objStruct.sRemark)
                        {
                            objOrder.Qty = objStruct.iQty;
                            objOrder.Price = Convert.ToDouble(objStruct.fPrice.ToString());
                            objOrder.Remark = objStruct.sRemark;
                            clsStatic.cDictOrderBook.AddOrUpdate(objStruct.ulOrderNo, objOrder, (key, val) =>
                            {
                                val.Qty = objOrder.Qty;
                                val.Price = objOrder.Price;
                                val.Remark = objOrder.Remark;
                                return val;
                            });
                            clsEventObjects.objEvent.RaiseOrderEntryChanged(objOrder.OrderNo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Applies the server's answer to an order edit, keyed by order number; unknown numbers are
        /// ignored. Status 'E' only marks the order Executed. Any other status sets it Pending with
        /// a new update time; 'U' also takes the new quantity, price and remark, and the rest
        /// record the reason text for the reason code.
        /// </summary>
        private void EditOrderEntryResponse(object obj)
        {
            try
            {
                byte[] bReceivePacket = (byte[])obj;
                GCHandle pinnedPacket = GCHandle.Alloc(bReceivePacket, GCHandleType.Pinned);
                StructureDataType.EditOrderEntryRes objStruct = (StructureDataType.EditOrderEntryRes)Marshal.PtrToStructure(pinnedPacket.AddrOfPinnedObject(), typeof(StructureDataType.EditOrderEntryRes));
                pinnedPacket.Free();
                clsOrderEntryHolder objOrder;
                if (clsStatic.cDictOrderBook.TryGetValue(objStruct.ulOrderNo, out objOrder))
                {
                    if (objStruct.cStatus != 'E')
                    {
                        objOrder.UpdateTime = clsLIBFunction.SecondToDateTime(objStruct.iUpdateTime).DateFormat_dd_MMM_yyyy_HH_mm_ss();
                        objOrder.Status = "Pending";
                        if (objStruct.cStatus == 'U')
                        {
                            objOrder.Qty = objStruct.iQty;
                            objOrder.Price = Convert.ToDouble(objStruct.fPrice.ToString());
                            objOrder.Remark = objStruct.sRemark;
                        }
                        else
                        {
                            objOrder.Reason = objStruct.shReasonCode.GetErrorOrResonMessage();
                        }
                        // The update function copies the edited fields into the stored entry, and
                        // the event below tells listeners to refresh that order.
                        clsStatic.cDictOrderBook.AddOrUpdate(objStruct.ulOrderNo, objOrder, (key, val) =>
                        {
                            val.Qty = objOrder.Qty;
                            val.Price = objOrder.Price;
                            val.UpdateTime = objOrder.UpdateTime;
                            val.Remark = objOrder.Remark;
                            val.Reason = objOrder.Reason;
                            return val;
                        });
                        clsEventObjects.objEvent.RaiseOrderEntryChanged(objOrder.OrderNo);
                    }
                    else
                    {
                        // An executed order keeps its other fields; only its status changes.
                        objOrder.Status = "Executed";
                        clsStatic.cDictOrderBook.AddOrUpdate(objStruct.ulOrderNo, objOrder, (key, val) =>
                        {
                            val.Status = objOrder.Status;
                            return val;
                        });

                        clsEventObjects.objEvent.RaiseOrderEntryChanged(objOrder.OrderNo);
                    }
                }
            }
            catch (Exception ex)
            {

                clsErrorWrite.WriteLogFiles(ex);
            }
        }
        /// <summary>
        /// Applies a cancellation reply to a known order: update time, full status text from
        /// cStatus, and reason text from the reason code. Unknown order numbers are ignored.
        /// </summary>
        private void OrderCancellationResponse(object obj)
        {
            try
            {
                byte[] bReceivePacket = (byte[])obj;
                GCHandle pinnedPacket = GCHandle.Alloc(bReceivePacket, GCHandleType.Pinned);
                StructureDataType.OrderCacelationRes objStruct = (StructureDataType.OrderCacelationRes)Marshal.PtrToStructure(pinnedPacket.AddrOfPinnedObject(), typeof(StructureDataType.OrderCacelationRes));
                pinnedPacket.Free();
                clsOrderEntryHolder objOrder;
                if (clsStatic.cDictOrderBook.TryGetValue(objStruct.ulOrderNo, out objOrder))
                {
                    objOrder.UpdateTime = clsLIBFunction.SecondToDateTime(objStruct.iUpdateTime).DateFormat_dd_MMM_yyyy_HH_mm_ss();
                    objOrder.Status = objStruct.cStatus.GetOrderAndTradeStatusFull();
                    objOrder.Reason = objStruct.shReasonCode.GetErrorOrResonMessage();
                    clsStatic.cDictOrderBook.AddOrUpdate(objStruct.ulOrderNo, objOrder, (key, val) =>
                    {
                        val.UpdateTime = objOrder.UpdateTime;
                        val.Status = objOrder.Status;
                        val.Reason = objOrder.Reason;
                        return val;
                    });
                    clsEventObjects.objEvent.RaiseOrderEntryChanged(objOrder.OrderNo);
                }
            }
            catch (Exception ex)
            {

                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Builds a trade only the first time an order number is seen, so a repeated trade response
        /// neither replaces the entry nor sends a second notification. After the try, the order
        /// book is brought in line with the trade whenever objTrade was created, even if a later
        /// step inside the try threw.
        /// </summary>
        private void TradeEntryResponse(object obj)
        {
            clsTradeEntryHolder objTrade = null;
            try
            {
                byte[] bReceivePacket = (byte[])obj;
                GCHandle pinnedPacket = GCHandle.Alloc(bReceivePacket, GCHandleType.Pinned);
                StructureDataType.TradeEntryResponse objStruct = (StructureDataType.TradeEntryResponse)Marshal.PtrToStructure(pinnedPacket.AddrOfPinnedObject(), typeof(StructureDataType.TradeEntryResponse));
                pinnedPacket.Free();

                if (!clsStatic.cDictTradeBook.ContainsKey(objStruct.ulOrderNo))
                {
                    objTrade = new clsTradeEntryHolder();
                    // The symbol name comes from the ID; ExpireDate and the notification are set
                    // only when the symbol record is found.
                    objTrade.Symbol = clsCommon.GetSpotSymbolName(objStruct.iSymbolID);
                    objTrade.TradeNo = objStruct.iTradeNo;
                    objTrade.OrderNo = objStruct.ulOrderNo;
                    objTrade.OrderType = objStruct.cOrderType.GetOrderTypeFull();
                    objTrade.Qty = objStruct.iQty;
                    objTrade.Price = Convert.ToDouble(objStruct.fPrice.ToString());
                    objTrade.BuyOrSell = objStruct.cBuyOrSell.GetBuyOrSellFull();
                    objTrade.SubmissionTime = clsLIBFunction.SecondToDateTime(objStruct.iSubmissionTime).DateFormat_dd_MMM_yyyy_HH_mm_ss();
                    objTrade.UpdateTime = clsLIBFunction.SecondToDateTime(objStruct.iUpdateTime).DateFormat_dd_MMM_yyyy_HH_mm_ss();
                    objTrade.Remark = objStruct.sRemark;
                    objTrade.Brokerage = Convert.ToDouble(objStruct.fBrokerage.ToString());
                    var objSpotSymbol = clsCommon.GetSpotSymbolRecord(objStruct.iSymbolID);
                    if (objSpotSymbol != null)
                    {
                        objTrade.ExpireDate = clsCommon.GetSpotSymbolValueDateOrExpireDate(objSpotSymbol);
                        var objLot = clsNetPositionManager.GetLotDescriptionBySymbol(objSpotSymbol.Symbol);
                        if (objLot != null)
                        {
                            // Total size is lot size times quantity: a lot size of 10 and a
                            // quantity of 3 gives "30", which is followed by the lot unit, the
                            // first word of the symbol's description, and the buy or sell text.
                            string decLotSize = (Convert.ToDouble(objLot.LotSize.ToString()) * objStruct.iQty).ToString();

                            SpeackTrade(decLotSize + " " + objLot.LotSizeUnit + ", " + objSpotSymbol.Desc.Split(' ')[0] + " " + objStruct.cBuyOrSell.GetBuyOrSellFull(), objTrade);
                        }
                    }
                    // The trade is stored before the event is raised, so listeners can find it by
                    // order number.
                    clsStatic.cDictTradeBook.TryAdd(objStruct.ulOrderNo, objTrade);
                    clsEventObjects.objEvent.RaiseTradeEntryChanged(objStruct.ulOrderNo);
                }
            }
            catch (Exception ex)
            {

                clsErrorWrite.WriteLogFiles(ex);
            }
            if (objTrade != null)
            {
                UpdateOrderWithTrade(objTrade);
            }
        }
        /// <summary>
        /// Marks the trade's order as Executed. An existing order takes the trade's quantity,
        /// price, time, type and remark. A missing one is created from the trade, and the
        /// placeholder is removed, so a trade for an unseen order also ends the placed-order wait.
        /// </summary>
        private void UpdateOrderWithTrade(clsTradeEntryHolder objTrade)
        {
            try
            {
                clsOrderEntryHolder objOrder;

                var objFutSymbol = clsCommon.GetSpotSymbolRecord(objTrade.Symbol);
                if (clsStatic.cDictOrderBook.TryGetValue(objTrade.OrderNo, out objOrder))
                {
                    objOrder.Qty = objTrade.Qty;
                    objOrder.Price = objTrade.Price;
                    objOrder.UpdateTime = objTrade.UpdateTime;
                    objOrder.Status = "Executed";
                    objOrder.OrderType = objTrade.OrderType;
                    objOrder.Remark = objTrade.Remark;
                    clsStatic.cDictOrderBook.AddOrUpdate(objTrade.OrderNo, objOrder, (key, value) =>
                    {
                        value.Qty = objOrder.Qty;
                        value.Price = objOrder.Price;
                        value.UpdateTime = objOrder.UpdateTime;
                        value.Status = objOrder.Status;
                        value.OrderType = objOrder.OrderType;
                        value.Remark = objOrder.Remark;
                        return value;
                    });
                    clsEventObjects.objEvent.RaiseOrderEntryChanged(objTrade.OrderNo);
                }
                else
                {
                    objOrder = new clsOrderEntryHolder()
                    {
                        OrderNo = objTrade.OrderNo,
                        Symbol = objTrade.Symbol,
                        Qty = objTrade.Qty,
                        Price = objTrade.Price,
                        UpdateTime = objTrade.UpdateTime,
                        Status = "Executed",
                        OrderType = objTrade.OrderType,
                        BuyOrSell = objTrade.BuyOrSell,
                        SubmissionTime = objTrade.SubmissionTime,
                        Remark = objTrade.Remark,
                        Reason = "",
                        ExpireDate = objTrade.ExpireDate
                    };
                    // The update function returns the new object, so it replaces any entry added
                    // under the same number in the meantime.
                    clsStatic.cDictOrderBook.AddOrUpdate(objTrade.OrderNo, objOrder, (key, value) =>
                    {
                        value = objOrder;
                        return value;
                    });
                    clsEventObjects.objEvent.RaiseOrderEntryChanged(objTrade.OrderNo);

                    RemovePlacedOrder();
                }
            }
            catch (Exception ex)
            {

                clsErrorWrite.WriteLogFiles(ex);
            }

        }

        /// <summary>
        /// Handles an order response. A known order is updated unless it is already Executed, so a
        /// late order reply cannot undo a status set by a trade. An unknown order is created from
        /// the response, and the placeholder is removed.
        /// </summary>
        private void OrderEntryResponse(object obj)
        {
            try
            {

                byte[] bReceivePacket = (byte[])obj;
                GCHandle pinnedPacket = GCHandle.Alloc(bReceivePacket, GCHandleType.Pinned);

                StructureDataType.OrderEntryResponse objStruct = (StructureDataType.OrderEntryResponse)Marshal.PtrToStructure(pinnedPacket.AddrOfPinnedObject(), typeof(StructureDataType.OrderEntryResponse));
                pinnedPacket.Free();
                clsOrderEntryHolder objOrder;
                if (clsStatic.cDictOrderBook.TryGetValue(objStruct.ulOrderNo, out objOrder))
                {
                    if (objOrder.Status != "Executed")
                    {
                        objOrder.Qty = objStruct.iQty;
                        objOrder.Price = Convert.ToDouble(objStruct.fPrice.ToString());
                        objOrder.UpdateTime = clsLIBFunction.SecondToDateTime(objStruct.iUpdateTime).DateFormat_dd_MMM_yyyy_HH_mm_ss();
                        objOrder.Status = objStruct.cStatus.GetOrderAndTradeStatusFull();

                        // An empty remark keeps the earlier one, and reason code 0 keeps the
                        // earlier reason, so a reply without them does not wipe them.
                        if (objStruct.sRemark.ToString() != "")
                        {
                            objOrder.Remark = objStruct.sRemark.ToString();
                        }

                        if (objStruct.shReasonCode != 0)
                        {
                            objOrder.Reason = objStruct.shReasonCode.GetErrorOrResonMessage();
                        }

                        clsStatic.cDictOrderBook.AddOrUpdate(objStruct.ulOrderNo, objOrder, (key, val) =>
                        {
                            val.Qty = objOrder.Qty;
                            val.Price = objOrder.Price;
                            val.UpdateTime = objOrder.UpdateTime;
                            val.Status = objOrder.Status;
                            val.Remark = objOrder.Remark.ToString();
                            val.Reason = objOrder.Reason;
                            return val;
                        });
                        clsEventObjects.objEvent.RaiseOrderEntryChanged(objStruct.ulOrderNo);
                    }

                }
                else
                {
                    // Every field comes from the response. ExpireDate is worked out from the
                    // symbol and the submission time.
                    objOrder = new clsOrderEntryHolder()
                    {
                        OrderNo = objStruct.ulOrderNo,
                        Symbol = clsCommon.GetSpotSymbolName(objStruct.iSymbolID),
                        Qty = objStruct.iQty,
                        Price = Convert.ToDouble(objStruct.fPrice.ToString()),
                        UpdateTime = clsLIBFunction.SecondToDateTime(objStruct.iUpdateTime).DateFormat_dd_MMM_yyyy_HH_mm_ss(),
                        Status = objStruct.cStatus.GetOrderAndTradeStatusFull(),
                        OrderType = objStruct.cOrderType.GetOrderTypeFull(),
                        BuyOrSell = objStruct.cBuyOrSell.GetBuyOrSellFull(),
                        SubmissionTime = clsLIBFunction.SecondToDateTime(objStruct.iSubmissionTime).DateFormat_dd_MMM_yyyy_HH_mm_ss(),
                        Remark = objStruct.sRemark,
                        Reason = objStruct.shReasonCode.GetErrorOrResonMessage(),
                        ExpireDate = clsCommon.GetSpotSymbolValueDateOrExpireDate(objStruct.iSymbolID, clsLIBFunction.SecondToDateTime(objStruct.iSubmissionTime))
                    };
                    clsStatic.cDictOrderBook.AddOrUpdate(objStruct.ulOrderNo, objOrder, (key, val) =>
                    {
                        val = objOrder;
                        return val;
                    });
                    clsEventObjects.objEvent.RaiseOrderEntryChanged(objStruct.ulOrderNo);

                    // A real order has arrived, so the local placeholder row is removed; this also
                    // ends OrderPlacedWaitTask.
                    RemovePlacedOrder();
                }
            }
            catch (Exception ex)
            {

                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// When the user submits an order, a placeholder row with status "Placed" and the local
        /// time is put under PLACED_ORDER_NO so the book shows it at once. A watcher thread then
        /// waits for the server to answer.
        /// </summary>
        private void ObjEvent_OnOrderPlaced(StructureDataType.OrderEntry objStruct)
        {
            try
            {
                clsOrderEntryHolder objOrder = new clsOrderEntryHolder()
                {
                    OrderNo = clsLIBConst.PLACED_ORDER_NO,
                    Symbol = clsCommon.GetSpotSymbolName(objStruct.iSymbolID),
                    Qty = objStruct.iQty,
                    Price = Convert.ToDouble(objStruct.fPrice.ToString()),
                    UpdateTime = MySystemTime.DateTime.DateFormat_dd_MMM_yyyy_HH_mm_ss(),
                    Status = "Placed",
                    OrderType = objStruct.cOrderType.GetOrderTypeFull(),
                    BuyOrSell = objStruct.cBuyOrSell.GetBuyOrSellFull(),
                    SubmissionTime = MySystemTime.DateTime.DateFormat_dd_MMM_yyyy_HH_mm_ss(),
                    Remark = objStruct.sRemark,
                    Reason = ((ushort)0).GetErrorOrResonMessage(),
                    ExpireDate = clsCommon.GetSpotSymbolValueDateOrExpireDate(objStruct.iSymbolID, MySystemTime.DateTime)
                };

                // The placeholder replaces any earlier one, so a new placement resets the
                // submission time that the watcher measures from.
                clsStatic.cDictOrderBook.AddOrUpdate(clsLIBConst.PLACED_ORDER_NO, objOrder, (key, val) =>
                {
                    val = objOrder;
                    return val;
                });
                clsEventObjects.objEvent.RaiseOrderEntryChanged(clsLIBConst.PLACED_ORDER_NO);
                // Each placement starts its own watcher; all of them poll the same key and all end
                // once it is removed.
                Java.Lang.Thread thJoin = new Java.Lang.Thread(() => { OrderPlacedWaitTask(); });
                thJoin.Start();
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Removes the placeholder if present and raises the removal event with the placeholder
        /// key; nothing is raised when there was no placeholder.
        /// </summary>
        private void RemovePlacedOrder()
        {
            clsOrderEntryHolder objPlacedOrder;
            if (clsStatic.cDictOrderBook.TryRemove(clsLIBConst.PLACED_ORDER_NO, out objPlacedOrder))
            {
                clsEventObjects.objEvent.RaiseTradeEntryRemoved(clsLIBConst.PLACED_ORDER_NO);
            }
        }

        /// <summary>
        /// Polls every 100 ms while the placeholder exists. Past 6 s from submission it sends one
        /// reload request and sleeps; past 11 s it gives up. For example, submitting at 0 s gives a
        /// reload at about 6.1 s and a sleep until about 10.2 s, and if the placeholder is still
        /// there at about 11.1 s it is removed and the connection is closed.
        /// </summary>
        private void OrderPlacedWaitTask()
        {
            try
            {
                bool IsReload = false;
                while (clsStatic.cDictOrderBook.ContainsKey(clsLIBConst.PLACED_ORDER_NO))
                {
                    clsOrderEntryHolder objPlacedOrder;
                    if (clsStatic.cDictOrderBook.TryGetValue(clsLIBConst.PLACED_ORDER_NO, out objPlacedOrder))
                    {
                        if ((MySystemTime.DateTime - Convert.ToDateTime(objPlacedOrder.SubmissionTime)).TotalSeconds > 6 && !IsReload)
                        {
                            // Set before sending, so the request goes at most once per watcher,
                            // and the 11 s cutoff below applies even when the socket was down and
                            // nothing was sent.
                            IsReload = true;
                            StructureDataType.ReLoadOrderEntry objStruct = new StructureDataType.ReLoadOrderEntry();
                            objStruct.structMessageHeader.shMessageSize = (ushort)Marshal.SizeOf(objStruct);
                            objStruct.structMessageHeader.shMessageCode = (ushort)ClientMessageType.cmtReLoadOrder;
                            // The request carries the placeholder's submission time in seconds.
                            objStruct.iOrderUpdateTime = Convert.ToDateTime(objPlacedOrder.SubmissionTime).DateTimeToSecond();
                            if (clsLIBGlobalVar.objTcpState.wSocket != null && clsLIBGlobalVar.objTcpState.wSocket.Connected)
                            {
                                clsLIBGlobalVar.objTcpSocket.Send(objStruct, clsLIBGlobalVar.objTcpState);
                            }
                            // 4000 ms plus 100 ms pause before polling again; continue skips the
                            // cutoff check on this pass.
                            Java.Lang.Thread.Sleep(4000);
                            Java.Lang.Thread.Sleep(100);
                            continue;
                        }
                    }

                    // Re-read because a reply may have removed the placeholder during the sleep.
                    // Giving up marks the TCP state disconnected and closes the main connection.
                    if (clsStatic.cDictOrderBook.TryGetValue(clsLIBConst.PLACED_ORDER_NO, out objPlacedOrder) && ((MySystemTime.DateTime - Convert.ToDateTime(objPlacedOrder.SubmissionTime)).TotalSeconds > 11 && IsReload))
                    {
                        RemovePlacedOrder();
                        clsConnectionStatus.SetTcpSocketState(clsConnectionStatus.TcpStates.Disconnected);
                        clsStatic.contextMainActivity.CloseConnection();
                    }
                    Java.Lang.Thread.Sleep(100);
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Applies a live-rate packet only while the login state is AppLogin and only for symbol
        /// IDs in the by-ID dictionary. A known rate holder is updated in place; a new one is built
        /// from the symbol record. Either way, listeners and net positions are then refreshed
        /// through ReadPoint.
        /// </summary>
        public void BroadcastReceived(byte[] bReceivePacket)
        {
            try
            {
                if (clsLIBGlobalVar.CurLoginStateVar == LoginState.AppLogin)
                {
                    GCHandle pinnedPacket = GCHandle.Alloc(bReceivePacket, GCHandleType.Pinned);
                    StructureDataType.LiveRate objStruct = (StructureDataType.LiveRate)Marshal.PtrToStructure(pinnedPacket.AddrOfPinnedObject(), typeof(StructureDataType.LiveRate));
                    pinnedPacket.Free();
                    if (clsStatic.cDictSpotSymbolNew.ContainsKey(objStruct.iSymbolID))
                    {
                        clsLiveRateHolder objLiveMW;
                        if (clsStatic.cDictSymbolWithLiveRate.TryGetValue(objStruct.iSymbolID, out objLiveMW))
                        {
                            // The update function edits the stored holder in place and returns it.
                            clsStatic.cDictSymbolWithLiveRate.AddOrUpdate(objStruct.iSymbolID, objLiveMW, (key, val) =>
                            {
                                // Day change is last minus previous close, rounded to at most two
                                // decimals: a last of 1850.5 and a close of 1848.25 give "2.25",
                                // and 100.126 against 100 gives "0.13".
                                if (val.DayChg != (Convert.ToDouble(objStruct.fLast.ToString()) - Convert.ToDouble(objStruct.fClose.ToString())).ToString("0.##"))
                                {
                                    val.DayChg = (Convert.ToDouble(objStruct.fLast.ToString()) - Convert.ToDouble(objStruct.fClose.ToString())).ToString("0.##");
                                }
                                if (val.LastPrice != objStruct.fLast.ToString())
                                {
                                    val.LastPrice = objStruct.fLast.ToString();
                                }
                                if (val.AskPrice != objStruct.fAsk.ToString())
                                {
                                    val.AskPrice = objStruct.fAsk.ToString();
                                }
                                if (val.BidPrice != objStruct.fBid.ToString())
                                {
                                    val.BidPrice = objStruct.fBid.ToString();
                                }
                                if (val.High != objStruct.fHigh.ToString())
                                {
                                    val.High = objStruct.fHigh.ToString();
                                }
                                if (val.Low != objStruct.fLow.ToString())
                                {
                                    val.Low = objStruct.fLow.ToString();
                                }
                                if (val.Open != objStruct.fOpen.ToString())
                                {
                                    val.Open = objStruct.fOpen.ToString();
                                }
                                if (val.PdClose != objStruct.fClose.ToString())
                                {
                                    val.PdClose = objStruct.fClose.ToString();
                                }
                                // Time is always rewritten, even when no price changed.
                                val.Time = clsLIBFunction.SecondToDateTime(objStruct.iTime).DateFormat_dd_MMM_yyyy_HH_mm_ss();
                                return val;
                            });
                        }
                        else
                        {
                            clsSpotSymbolHolder objSpotSym;
                            if (clsStatic.cDictSpotSymbolNew.TryGetValue(objStruct.iSymbolID, out objSpotSym))
                            {
                                objLiveMW = new clsLiveRateHolder();
                                objLiveMW.SymbolID = objStruct.iSymbolID;
                                objLiveMW.DayChg = (Convert.ToDouble(objStruct.fLast.ToString()) - Convert.ToDouble(objStruct.fClose.ToString())).ToString("0.##");
                                objLiveMW.LastPrice = objStruct.fLast.ToString();
                                objLiveMW.AskPrice = objStruct.fAsk.ToString();
                                objLiveMW.BidPrice = objStruct.fBid.ToString();
                                objLiveMW.High = objStruct.fHigh.ToString();
                                objLiveMW.Low = objStruct.fLow.ToString();
                                objLiveMW.Open = objStruct.fOpen.ToString();
                                objLiveMW.PdClose = objStruct.fClose.ToString();
                                objLiveMW.Time = clsLIBFunction.SecondToDateTime(objStruct.iTime).DateFormat_dd_MMM_yyyy_HH_mm_ss();
                                objLiveMW.Symbol = objSpotSym.Symbol;
                                objLiveMW.Name = objSpotSym.Desc;
                                // Expiry is parsed, reformatted, and uppercased for display.
                                objLiveMW.ExpireDate = Convert.ToDateTime(objSpotSym.ExpireDate).DateFormat_dd_MMM_yyyy().ToUpper();
                                // The dictionary stores a clone, while the first ReadPoint call
                                // below passes this local instance.
                                clsStatic.cDictSymbolWithLiveRate.TryAdd(objLiveMW.SymbolID, objLiveMW.CloneObject());
                                Android.Util.Log.Info("WELTEVIA", objLiveMW.Symbol + "   " + objLiveMW.Time);
                            }
                        }
                        ReadPoint(objLiveMW, true);
                    }
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// An ID of 0 replays the current rate of every symbol; any other ID replays just that
        /// symbol when it has a rate.
        /// </summary>
        private void ObjEvent_OnReadPoint(uint iSymbolID)
        {
            if (iSymbolID == 0)
            {
                foreach (var item in clsStatic.cDictSymbolWithLiveRate.Values)
                {
                    ReadPoint(item, false);
                }
            }
            else
            {
                clsLiveRateHolder objLiveMW;
                if (clsStatic.cDictSymbolWithLiveRate.TryGetValue(iSymbolID, out objLiveMW))
                {
                    ReadPoint(objLiveMW, false);
                }
            }
        }

        /// <summary>
        /// Raises the rate event for listeners, then recomputes net positions only for symbols that
        /// have an entry in the all-positions dictionary.
        /// </summary>
        private void ReadPoint(clsLiveRateHolder objLiveRate, bool isNew)
        {
            clsEventObjects.objEvent.RaiseBroadCastReceived(objLiveRate);
            if (clsStatic.cDictNetPositionAll.ContainsKey(objLiveRate.Symbol))
            {
                RaiseLiveNetPositionEvent(objLiveRate.Symbol);
            }
        }
        /// <summary>
        /// Recomputes the all, today and previous position books for the symbol, then raises one
        /// change event after all three.
        /// </summary>
        private void RaiseLiveNetPositionEvent(string sSymbol)
        {
            clsNetPositionManager.LiveRateNetPosition(sSymbol, clsStatic.cDictNetPositionAll, true);
            clsNetPositionManager.LiveRateNetPosition(sSymbol, clsStatic.cDictNetPositionToday, false);
            clsNetPositionManager.LiveRateNetPosition(sSymbol, clsStatic.cDictNetPositionPrev, false);
            clsEventObjects.objEvent.RaiseOnNetPositionChanged(sSymbol);
        }
        private void ObjEvents_OnEnableApplication()
        {
            DissmissReconnectiong();
        }

        private void ObjEvents_OnDisableApplication()
        {
            ShowReconnectionDialog();
        }
        /// <summary>
        /// Both show and dismiss go through the same UI handler, so they run in order; a disable
        /// followed by an enable ends with no dialog.
        /// </summary>
        private void ShowReconnectionDialog()
        {
            Android.Util.Log.Info("WELTEVIA", "***ShowReconnectionDialog");
            Java.Lang.Runnable uiRunnable = new Java.Lang.Runnable(() =>
            {
                try
                {
                    // A dialog is already showing, so repeated disable events do not stack
                    // dialogs.
                    if (pd != null)
                    {
                        return;
                    }
                    pd = new AppCompatDialog(this, Resource.Style.CustomAppCompatDialog);
                    pd.SetContentView(Resource.Layout.Connecting);
                    Display mdisp = WindowManager.DefaultDisplay;
                    DisplayMetrics mdispMetrics = new DisplayMetrics();
                    mdisp.GetMetrics(mdispMetrics);
                    // Sized in dp scaled by the stored density: at a density of 2.0 this is 640 by
                    // 200 pixels. It cannot be cancelled, so it stays until the enable event
                    // dismisses it.
                    pd.Window.SetLayout((int)(320f * clsStatic.objDensity), (int)(100f * clsStatic.objDensity));
                    pd.SetCancelable(false);
                    pd.Show();
                }
                catch (Exception ex)
                {

                    clsErrorWrite.WriteLogFiles(ex);
                }
            });
            clsStatic.mHandler.Post(uiRunnable);
        }
        private void DissmissReconnectiong()
        {
            Android.Util.Log.Info("WELTEVIA", "***DissmissReconnectiong");
            Java.Lang.Runnable uiRunnable = new Java.Lang.Runnable(() =>
            {
                if (pd != null)
                {
                    pd.Dismiss();
                    pd = null;
                }
            });
            clsStatic.mHandler.Post(uiRunnable);
        }

        /// <summary>
        /// Maps drawer items to screens, dialogs and intents; three items only show a "coming soon"
        /// toast. After any item, the item is made non-checkable and the drawer closes.
        /// </summary>
        private void NavigationView_NavigationItemSelected(object sender, NavigationView.NavigationItemSelectedEventArgs e)
        {
            try
            {
                string sMessage = "The feature is coming soon.";
                switch (e.MenuItem.ItemId)
                {
                    case Resource.Id.navNews:
                        StartActivity(new Intent(this, typeof(NewsActivity)));
                        break;
                    case Resource.Id.navChangePassword:
                        ShowChangePasswordDialog();
                        break;
                    case Resource.Id.navMessage:
                    case Resource.Id.navAlert:
                    case Resource.Id.navUpdate:
                        Toast.MakeText(this, sMessage, ToastLength.Short).Show();
                        break;
                    case Resource.Id.navLogout:
                        LoggOff();
                        break;
                    case Resource.Id.navSettings:
                        StartActivity(new Intent(this, typeof(SettingsActivity)));
                        break;
                    case Resource.Id.navAboutUs:
                        StartActivity(new Intent(this, typeof(AboutUsActivity)));
                        break;
                    case Resource.Id.navContactUs:
                        ShowContactUsDialog();
                        break;
                    case Resource.Id.navWebSite:
                        OpenUrl();
                        break;
                    case Resource.Id.navReportError:
                        ReportAnError();
                        break;
                    case Resource.Id.navRateUs:
                        // Opens the app's store page through a view intent.
                        Intent rateUsIntent = new Intent(Intent.ActionView);
                        rateUsIntent.SetData(Uri.Parse("https://play.google.com/store/apps/details?id=weltevia.app.djplspot"));
                        StartActivity(rateUsIntent);
                        break;
                }
                e.MenuItem.SetCheckable(false);
                drawerLayout.CloseDrawers();
            }
            catch (Exception ex)
            {

                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        private void NavigationView_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Emails up to the three most recently written files in the ApplicationLog folder on a
        /// background thread, using the sender, recipient and server settings in clsStatic. Success
        /// posts a toast; a failure is only logged, so the user sees just "Sending report.".
        /// </summary>
        private void ReportAnError()
        {
            Toast.MakeText(this, "Sending report.", ToastLength.Long).Show();
            Java.Lang.Thread thJoin = new Java.Lang.Thread(() =>
            {
                try
                {
                    var email = new MimeMessage();
                    email.From.Add(new MailboxAddress(clsStatic.sSpotEmailDisplayNameFrom, clsStatic.sSpotEmailFrom));
                    email.To.Add(new MailboxAddress(clsStatic.sSpotEmailDisplayNameTo, clsStatic.sSpotEmailTo));
                    email.Subject = "Error From Android Client ID :: " + clsStatic.iUserID;

                    var builder = new BodyBuilder();
                    builder.TextBody = "Error From Client ID :: " + clsStatic.iUserID + "    Name ::  " + clsStatic.objLogonResponseClient.sName;

                    var _LogPath = System.IO.Path.Combine(clsLIBGlobalVar.LogFileDirPath, "ApplicationLog");
                    var directory = new DirectoryInfo(_LogPath);
                    // Newest first, so the loop below attaches the latest logs.
                    var myFile = (from f in directory.GetFiles() orderby f.LastWriteTime descending select f).ToArray();
                    string AttachFiles = "";
                    for (int i = 0; i < myFile.Length; i++)
                    {
                        if (i >= 3)
                        {
                            break;
                        }
                        // Checked again because a file can be deleted between listing and
                        // attaching.
                        if (File.Exists(myFile[i].FullName))
                        {
                            AttachFiles = AttachFiles + myFile[i].Name + "\n";
                            builder.Attachments.Add(myFile[i].FullName);
                        }
                    }

                    email.Body = builder.ToMessageBody();

                    // The using block disposes the client even if connecting, logging in or
                    // sending throws.
                    using (var client = new SmtpClient())
                    {
                        // Port 0 with Auto leaves the port and TLS choice to MailKit.
                        client.Connect(clsStatic.sSpotEmailServerFrom, 0, SecureSocketOptions.Auto);
                        client.Authenticate(clsStatic.sSpotEmailFrom, clsStatic.sSpotEmailPasswordFrom);
                        client.Send(email);
                        client.Disconnect(true);
                    }

                    Java.Lang.Runnable uiRunnable = new Java.Lang.Runnable(() =>
                    {
                        Toast.MakeText(this, "Report sent.", ToastLength.Long).Show();
                    });
                    clsStatic.mHandler.Post(uiRunnable);
                }
                catch (Exception ex)
                {
                    clsErrorWrite.WriteLogFiles(ex);
                }
            });
            thJoin.Start();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The home button is consumed and does nothing on this screen.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
        /// <summary>
        /// Opens the vendor website in whatever app handles view intents; a failure such as no
        /// handler is logged.
        /// </summary>
        private void OpenUrl()
        {
            try
            {
                Intent i = new Intent(Intent.ActionView);
                i.SetData(Uri.Parse("http://www.vendor.example"));
                StartActivity(i);
            }
            catch (Exception ex)
            {

                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Contact dialog sized 320 by 380 dp. Each button launches a mail, phone or messaging
        /// intent and catches its own errors, so a missing handler app is logged instead of closing
        /// the dialog.
        /// </summary>
        private void ShowContactUsDialog()
        {
            try
            {
                AppCompatDialog dialog = new AppCompatDialog(this, Resource.Style.CustomAppCompatDialogAnimation);
                dialog.SetContentView(Resource.Layout.ContactUs);
                dialog.SetTitle("Contact Us");
                dialog.SetCancelable(true);
                Display mdisp = WindowManager.DefaultDisplay;
                DisplayMetrics mdispMetrics = new DisplayMetrics();
                mdisp.GetMetrics(mdispMetrics);
                dialog.Window.SetLayout((int)(320f * clsStatic.objDensity), (int)(380f * clsStatic.objDensity));
                var btnWhatsApp = dialog.FindViewById<Button>(Resource.Id.btnContactWhatsApp);
                var btnMail1 = dialog.FindViewById<Button>(Resource.Id.btnTraderMail);
                var btnMail2 = dialog.FindViewById<Button>(Resource.Id.btnSupportMail);
                var btnCall1 = dialog.FindViewById<Button>(Resource.Id.btnPhone1);
                var btnCall2 = dialog.FindViewById<Button>(Resource.Id.btnPhone2);
                var btnCall3 = dialog.FindViewById<Button>(Resource.Id.btnPhone3);

                btnMail1.Click += (b, c) =>
                {
                    try
                    {
                        Intent i = new Intent(Intent.ActionView);
                        i.SetData(Uri.Parse("mailto:info@trading.example"));
                        StartActivity(i);
                    }
                    catch (Exception ex)
                    {

                        clsErrorWrite.WriteLogFiles(ex);
                    }
                };
                btnMail2.Click += (b, c) =>
                {
                    try
                    {
                        Intent i2 = new Intent(Intent.ActionView);
                        i2.SetData(Uri.Parse("mailto:support@trading.example"));
                        StartActivity(i2);
                    }
                    catch (Exception ex)
                    {

                        clsErrorWrite.WriteLogFiles(ex);
                    }
                };

                // A view intent with a tel: address opens the dialer without placing the call.
                btnCall1.Click += (b, c) =>
                {
                    try
                    {
                        Intent i3 = new Intent(Intent.ActionView);
                        i3.SetData(Uri.Parse("tel:+910000000001"));
                        StartActivity(i3);
                    }
                    catch (Exception ex)
                    {

                        clsErrorWrite.WriteLogFiles(ex);
                    }
                };
                btnCall2.Click += (b, c) =>
                {
                    try
                    {
                        Intent i4 = new Intent(Intent.ActionView);
                        i4.SetData(Uri.Parse("tel:+910000000002"));
                        StartActivity(i4);
                    }
                    catch (Exception ex)
                    {

                        clsErrorWrite.WriteLogFiles(ex);
                    }
                };
                btnCall3.Click += (b, c) =>
                {
                    try
                    {
                        Intent i5 = new Intent(Intent.ActionView);
                        i5.SetData(Uri.Parse("tel:+910000000003"));
                        StartActivity(i5);
                    }
                    catch (Exception ex)
                    {

                        clsErrorWrite.WriteLogFiles(ex);
                    }
                };
                btnWhatsApp.Click += (b, c) =>
                {
                    try
                    {
                        Intent i5 = new Intent(Intent.ActionView);
                        i5.SetData(Uri.Parse("https://api.whatsapp.com/send?phone=" + clsStatic.sWhatsAppNo + "&text=Hi"));
                        StartActivity(i5);
                    }
                    catch (Exception ex)
                    {

                        clsErrorWrite.WriteLogFiles(ex);
                    }
                };
                dialog.Show();
            }
            catch (Exception ex)
            {

                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Password dialog sized 320 by 350 dp. Update checks the fields in order and stops at the
        /// first failure: old, new, and confirm must be non-empty, old must match the stored
        /// password, new must equal confirm, and new must be at least 4 characters after trimming
        /// ("abc" fails, "abcd" passes).
        /// </summary>
        private void ShowChangePasswordDialog()
        {
            try
            {
                AppCompatDialog dialog = new AppCompatDialog(this, Resource.Style.CustomAppCompatDialogAnimation);
                dialog.SetContentView(Resource.Layout.ChangePassword);
                dialog.SetTitle("Change Password");
                dialog.SetCancelable(true);
                Display mdisp = WindowManager.DefaultDisplay;
                DisplayMetrics mdispMetrics = new DisplayMetrics();
                mdisp.GetMetrics(mdispMetrics);
                dialog.Window.SetLayout((int)(320f * clsStatic.objDensity), (int)(350f * clsStatic.objDensity));
                Button btnUpdatePassword = dialog.FindViewById<Button>(Resource.Id.btnUpdatePassword);
                EditText txtOldChangePassword = dialog.FindViewById<EditText>(Resource.Id.txtOldChangePassword);
                EditText txtNewChangePassword = dialog.FindViewById<EditText>(Resource.Id.txtNewChangePassword);
                EditText txtConfirmChangePassword = dialog.FindViewById<EditText>(Resource.Id.txtConfirmChangePassword);

                btnUpdatePassword.Click += (b, c) =>
                {
                    try
                    {
                        txtNewChangePassword.Error = null;
                        txtConfirmChangePassword.Error = null;
                        View focusView = null;
                        // The else-if chain means only one error is shown per click; focus moves
                        // to that field.
                        if (string.IsNullOrEmpty(txtOldChangePassword.Text.Trim()))
                        {
                            txtOldChangePassword.Error = GetString(Resource.String.Error_field_required);
                            focusView = txtOldChangePassword;
                        }
                        else if (string.IsNullOrEmpty(txtNewChangePassword.Text.Trim()))
                        {
                            txtNewChangePassword.Error = GetString(Resource.String.Error_field_required);
                            focusView = txtNewChangePassword;
                        }
                        else if (string.IsNullOrEmpty(txtConfirmChangePassword.Text.Trim()))
                        {
                            txtConfirmChangePassword.Error = GetString(Resource.String.Error_field_required);
                            if (focusView == null)
                            {
                                focusView = txtConfirmChangePassword;
                            }
                        }
                        else if (txtOldChangePassword.Text.Trim() != clsStatic.sPassword)
                        {
                            txtOldChangePassword.Error = GetString(Resource.String.Error_valid_password);
                            if (focusView == null)
                            {
                                focusView = txtOldChangePassword;
                            }
                        }
                        else if (txtNewChangePassword.Text.Trim() != txtConfirmChangePassword.Text.Trim())
                        {
                            txtConfirmChangePassword.Error = GetString(Resource.String.Error_password_compare);
                            if (focusView == null)
                            {
                                focusView = txtConfirmChangePassword;
                            }
                        }
                        else if (txtNewChangePassword.Text.Trim().Length < 4)
                        {
                            txtNewChangePassword.Error = GetString(Resource.String.Error_password_length);
                            if (focusView == null)
                            {
                                focusView = txtNewChangePassword;
                            }
                        }

                        //If not successfully validated operation
                        if (focusView != null)
                        {
                            focusView.RequestFocus();
                            return;
                        }

                        // The request is sent only while the socket is connected. Otherwise the
                        // dialog stays open and shows an error box.
                        if (clsLIBGlobalVar.objTcpState.wSocket != null && clsLIBGlobalVar.objTcpState.wSocket.Connected)
                        {
                            Java.Lang.Runnable uiRunnable = new Java.Lang.Runnable(() =>
                            {
                                Toast.MakeText(this, "Changing password. Please wait...", ToastLength.Long).Show();
                            });
                            clsStatic.mHandler.Post(uiRunnable);
                            // The new password is kept until the reply, because the stored
                            // password changes only in ChangePasswordNotificationEndUser.
                            newPasswordStr = txtNewChangePassword.Text.Trim();
                            clsStructOperation.SendDynamicDataStringMessage((ushort)ClientMessageType.cmtChangePasswordNotification, txtNewChangePassword.Text.Trim(), clsLIBGlobalVar.objTcpState);
                            // The dialog closes right after sending; the result comes later as a
                            // toast.
                            dialog.Dismiss();
                        }
                        else
                        {
                            clsCommon.ShowOKMessageBox(this, "Error Message", "Unable to save data. Server is disconnected.");
                        }
                    }
                    catch (Exception ex)
                    {

                        clsErrorWrite.WriteLogFiles(ex);
                    }
                };
                dialog.Show();
            }
            catch (Exception ex)
            {

                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Handles the server's reply to a password change. The reply text is parsed as a number on
        /// the UI thread: 1 replaces the stored password with the requested one and saves the
        /// credentials, and any other number shows a failure toast.
        /// </summary>
        private void ChangePasswordNotificationEndUser(byte[] bReceivePacket)
        {
            string strUserString;

            try
            {
                strUserString = clsStructOperation.GetDynamicDataString(bReceivePacket);
                Java.Lang.Runnable uiRunnable = new Java.Lang.Runnable(() =>
                {
                    if (Convert.ToInt16(strUserString) == 1)
                    {
                        clsStatic.sPassword = newPasswordStr;
                        clsCommon.SaveCredential();
                        Toast.MakeText(this, "Password successfully changed.", ToastLength.Long).Show();
                    }
                    else
                    {
                        Toast.MakeText(this, "Unable to change password. Please try again.", ToastLength.Long).Show();

                    }
                });
                clsStatic.mHandler.Post(uiRunnable);

            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }
    }
}
