/*
 * Runs request/reply exchanges over a separate TCP download connection that the constructor opens.
 * Replies arrive on the socket's data callback, which queues them and starts or chains a worker
 * task. The worker decodes each packet by message code and fills static dictionaries and lists, or
 * the fields that the blocking methods return. The full start-up download is a chain:
 * StartDownload asks for the first item, and each reply handler sends the request for the next,
 * ending with today's trades. The trade, history and chart methods each send one request, poll
 * IsCompleted against their own time limit, and then close the connection, after which the
 * instance holds no socket.
 */
using Android.Util;

using WELTEVIA.APP.DataHolder;

using TalnoVex;
using TalnoVex.Network;
using static TalnoVex.StructureDataType;

using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;

namespace WELTEVIA.APP.Classes
{
    /// <summary>
    /// Callers watch IsCompleted and IsTimeout, which are written by the worker thread, by the
    /// socket callbacks and by the waiting loops.
    /// </summary>
    public class clsDownload
    {
        /// <summary>
        /// Socket wrapper whose events feed the worker. CloseConnection sets it to null, so after a
        /// close a request needs a new clsDownload.
        /// </summary>
        private TCPSocket? objTcpDownload;
        /// <summary>
        /// Connection state returned by SyncConnect. It is passed to every Send, and its wSocket is
        /// shut down on close. It stays null if SyncConnect returned nothing.
        /// </summary>
        private clsTcpState? objState;
        /// <summary>
        /// Holds the result of the last history reply. The chart path also writes each chart chunk
        /// here before adding it to arrChartData.
        /// </summary>
        private DataSet? dsHistory;
        /// <summary>
        /// Gets one DataSet for each AdvanceChartDataRequest reply until the end message arrives.
        /// It is replaced on each AdvanceChartDownload call.
        /// </summary>
        private ArrayList? arrChartData;
        /// <summary>
        /// Cancelling it stops new packets from being queued and stops chained worker passes that
        /// have not yet started. The data callback replaces it with a new source when it starts the
        /// first pass.
        /// </summary>
        private CancellationTokenSource ctsDownload = new CancellationTokenSource();
        /// <summary>
        /// Carries packets from the socket callback to the worker. Each entry is {packet bytes,
        /// connection state, message code} in that order, and ProcessOnDownload relies on that
        /// order when it casts them.
        /// </summary>
        private ConcurrentQueue<object[]?> cqDownload = new ConcurrentQueue<object[]?>();
        /// <summary>
        /// Tail of the chain of worker passes. It is null until the first packet arrives, and
        /// CloseConnection resets it.
        /// </summary>
        private Task? tskDownload;

        /// <summary>
        /// Connects to the server IP and download port while the object is being built and attaches
        /// the three socket handlers first. Any exception is logged and rethrown to the caller. If
        /// SyncConnect returns null, no error is raised and objState stays null.
        /// </summary>
        public clsDownload()
        {
            objTcpDownload = new TCPSocket();

            try
            {
                //Client connectivity in Download port,(8015)
                objTcpDownload.OnSocketDataArrival += ObjTcpSocket_OnSocketDataArrival;
                objTcpDownload.OnSocketError += ObjTcpSocket_OnSocketError;
                objTcpDownload.OnSocketConnectionClosed += ObjTcpSocket_OnSocketConnectionClosed;

                objState = objTcpDownload.SyncConnect(clsStatic.ConnectedServerIP, clsLIBConst.SOCKET_DOWNLOAD_PORT, ProtocolType.Tcp);
                if (objState != null)
                {
                    objTcpDownload.SyncSocketConnected(objState);

                    // This is set only when the connect returned a state. It marks this instance
                    // as not yet done for the waiting loops and callers.
                    IsCompleted = false;

                    Log.WriteLine(LogPriority.Info, "WELTEVIA", "********************Downloading*********************");
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
                throw;
            }
        }

        /// <summary>
        /// Set by the blocking download methods when their wait passes its limit: 60 s for trades,
        /// 120 s for history and charts.
        /// </summary>
        public bool IsTimeout { get; set; }

        /// <summary>
        /// Set true in four cases: the final reply of a request is handled, the socket reports an
        /// error, the socket closes, or the worker hits an exception. The waiting loops end on it.
        /// </summary>
        public bool IsCompleted { get; set; }

        /// <summary>
        /// Runs when the object is collected: it stops log writing and closes the connection.
        /// Exceptions are swallowed because one that escapes a finalizer ends the process.
        /// </summary>
        ~clsDownload()
        {
            try
            {
                clsAppInitLog.StopLogWrite();
                CloseConnection();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Download Error Code
        /// </summary>
        public void ErrroCodeDownload()
        {
            // The worker handles the reply, fills the error-code dictionary and sets IsCompleted
            // without sending any further request. This method returns at once.
            SendDownloadRequest(((ushort)RequestOutCode.ErrorCodeDownloadRequest));
        }

        public void StartDownload()
        {
            // Returns at once. IsCompleted is set only after the trade-entry reply at the end of
            // the chain, or on a socket error, close or worker exception.
            SendDownloadRequest((ushort)RequestOutCode.StartDownload);   //Start download
        }

        /// <summary>
        /// Send trade entry download request
        /// </summary>
        public void SendTradeEntryDownloadRequest(DateTime dt)
        {
            // The stopwatch starts before the send, so the 60 s limit also covers the time the
            // server takes to reply.
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            // The flags are reset before the send. If they were cleared afterwards, a reply
            // handled quickly could have its IsCompleted wiped, and the loop would run to the 60 s
            // limit.
            this.IsCompleted = false;
            this.IsTimeout = false;

            OrderAndTradeEntryDownloadRequest structReqToSend = new OrderAndTradeEntryDownloadRequest();
            structReqToSend.structHeader.structMessageHeader.shMessageSize = (ushort)Marshal.SizeOf(typeof(OrderAndTradeEntryDownloadRequest));
            structReqToSend.structHeader.structMessageHeader.shMessageCode = (ushort)RequestOutCode.OrderAndTradeEntryDownloadRequest;
            structReqToSend.structHeader.sAccessKey = clsStatic.objLogonResponseClient.sAccessKey;
            structReqToSend.structHeader.iUserID = clsStatic.iUserID;
            structReqToSend.iSymbolID = 0;
            // The date goes out as the seconds value produced by clsLIBFunction.DateTimeToSecond.
            structReqToSend.iDate = clsLIBFunction.DateTimeToSecond(dt);

            objTcpDownload.Send(structReqToSend, objState); //sending to server

            // Polls every 50 ms and ends when the worker or a socket event sets IsCompleted, or
            // when 60 s pass. With no reply, that is about 1200 polls before IsTimeout becomes
            // true.
            while (!this.IsCompleted && !this.IsTimeout)
            {
                if (stopwatch.Elapsed.TotalSeconds > 60)
                {
                    Log.WriteLine(LogPriority.Info, "WELTEVIA", "********************Trade Download Timeout*********************");
                    this.IsTimeout = true;
                    break;
                }

                Java.Lang.Thread.Sleep(50);
            }

            // Closes after success and after timeout alike. Trades that were received have already
            // been written to the trade book by the worker.
            CloseConnection();
        }

        /// <summary>
        /// Download history data
        /// </summary>
        /// <param name="iSymbolId"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public DataSet TradeHistoryDownload(uint iSymbolId, DateTime date)
        {
            // Does not reset IsCompleted or IsTimeout, so it relies on their state from
            // construction. It returns the DataSet that the worker parsed from the history reply.
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            TradeHistoryDownloadReq structReqToSend = new TradeHistoryDownloadReq();
            structReqToSend.structHeader.structMessageHeader.shMessageSize = (ushort)Marshal.SizeOf(typeof(TradeHistoryDownloadReq));
            structReqToSend.structHeader.structMessageHeader.shMessageCode = (ushort)RequestOutCode.HistoryDataDownloadRequest;
            structReqToSend.structHeader.sAccessKey = clsStatic.objLogonResponseClient.sAccessKey;
            structReqToSend.structHeader.iUserID = clsStatic.iUserID;
            structReqToSend.iSymbolID = iSymbolId;
            structReqToSend.iDate = clsLIBFunction.DateTimeToSecond(date);

            // A fresh DataSet is created before the send, so a response processed at once replaces
            // it and is what gets returned. On timeout the empty DataSet is returned.
            dsHistory = new DataSet();

            objTcpDownload.Send(structReqToSend, objState); //sending to server

            while (!this.IsCompleted && !this.IsTimeout)
            {
                if (stopwatch.Elapsed.TotalSeconds > 120)
                {
                    Log.WriteLine(LogPriority.Info, "WELTEVIA", "********************History Download Timeout*********************");
                    this.IsTimeout = true;
                    break;
                }

                Java.Lang.Thread.Sleep(80);
            }

            CloseConnection();

            // If the reply's XML fails to parse, the worker's catch sets IsCompleted and the empty
            // DataSet created before the send is returned.
            return dsHistory;
        }

        /// <summary>
        /// Download Advance chart data
        /// </summary>
        /// <param name="iSymbolId"></param>
        /// <param name="iDays"></param>
        /// <param name="sCycle"></param>
        /// <returns></returns>
        public ArrayList AdvanceChartDownload(uint iSymbolId, ushort iDays, string sCycle)
        {
            // Each chart reply adds one DataSet to the list. The loop waits for the end message,
            // not for a count of chunks, and the returned list holds every chunk processed before
            // the close. For example, three chunk replies followed by the end message give a list
            // of three DataSets.
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            // Created before the send, so chunks that are handled quickly have a list to go into.
            arrChartData = new ArrayList();

            ChartDataDownloadReq structReqToSend = new ChartDataDownloadReq();
            structReqToSend.structHeader.structMessageHeader.shMessageSize = (ushort)Marshal.SizeOf(typeof(ChartDataDownloadReq));
            structReqToSend.structHeader.structMessageHeader.shMessageCode = (ushort)RequestOutCode.AdvanceChartDataRequest;
            structReqToSend.structHeader.sAccessKey = clsStatic.objLogonResponseClient.sAccessKey;
            structReqToSend.structHeader.iUserID = clsStatic.iUserID;
            structReqToSend.iSymbolID = iSymbolId;
            structReqToSend.iDays = iDays;
            structReqToSend.sDataCycle = sCycle;

            objTcpDownload.Send(structReqToSend, objState); //sending to server

            dsHistory = new DataSet();

            // Same 120 s limit as the history download, polled every 80 ms.
            while (!this.IsCompleted && !this.IsTimeout)
            {
                if (stopwatch.Elapsed.TotalSeconds > 120)
                {
                    Log.WriteLine(LogPriority.Info, "WELTEVIA", "********************Chart Download Timeout*********************");
                    this.IsTimeout = true;
                    break;
                }

                Java.Lang.Thread.Sleep(80);
            }

            Java.Lang.Thread.Sleep(1000);

            // Closing cancels ctsDownload, so chained passes that have not started do not run and
            // later packets are not queued.
            CloseConnection();

            return arrChartData;
        }

        /// <summary>
        /// Cancels first so the data callback stops queuing. It then detaches the handlers, shuts
        /// down and closes the raw socket, and drops all references. A second call finds the nulls
        /// and only cancels the token again.
        /// </summary>
        public void CloseConnection()
        {
            ctsDownload.Cancel();

            if (objTcpDownload != null)
            {
                Log.Info("WELTEVIA", "****Download connection closed***");
                objTcpDownload.OnSocketDataArrival -= ObjTcpSocket_OnSocketDataArrival;
                objTcpDownload.OnSocketError -= ObjTcpSocket_OnSocketError;
                objTcpDownload.OnSocketConnectionClosed -= ObjTcpSocket_OnSocketConnectionClosed;
            }

            if (this.objState != null && this.objState.wSocket != null)
            {
                // The socket is shut down in both directions before Close, so neither send nor
                // receive continues on it.
                this.objState.wSocket.Shutdown(SocketShutdown.Both);
                this.objState.wSocket.Close();
            }

            // After this the instance has no socket, so another request needs a new clsDownload.
            this.objState = null;
            this.objTcpDownload = null;
            this.tskDownload = null;
        }

        /// <summary>
        /// Runs on the socket's callback and does no decoding itself; it only queues and schedules.
        /// Passes run one after another, so packets are handled one at a time in queue order.
        /// </summary>
        private void ObjTcpSocket_OnSocketDataArrival(ushort msgCode, byte[] bReceivePacket, clsTcpState state)
        {
            // Packets that arrive after CloseConnection has cancelled are dropped.
            if (!ctsDownload.IsCancellationRequested)
            {
                cqDownload.Enqueue(new object[] { bReceivePacket, state, msgCode });

                // The first packet creates a new token source and starts the worker task. Later
                // packets chain a pass after the current one, so a packet queued while the running
                // pass is finishing is not left waiting.
                if (tskDownload == null)
                {
                    ctsDownload = new CancellationTokenSource();
                    tskDownload = Task.Factory.StartNew(ProcessOnDownload, ctsDownload.Token);
                }
                else
                {
                    // Each new pass is chained after the previous one and runs whether that pass
                    // finished normally or not, so passes never overlap.
                    tskDownload = tskDownload.ContinueWith((tsk1) => { ProcessOnDownload(); }, ctsDownload.Token);
                }
            }

            bReceivePacket = null;
        }

        /// <summary>
        /// Drains the queue and dispatches each packet by its message code; codes not listed in the
        /// switch are dropped. An exception from a handler without its own catch ends the pass and
        /// marks completion. Any packets still queued are left for the next chained pass.
        /// </summary>
        private void ProcessOnDownload()
        {
            try
            {
                // Sets en-US on the pooled thread so the handlers' string-to-number and date
                // conversions read '.' as the decimal point. For example, "12.5" parses as 12.5
                // whatever the device's locale is.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");

                // The loop exits when the queue is empty; a packet enqueued after that is taken by
                // the pass chained for it.
                while (cqDownload.TryDequeue(out object[] objData))
                {
                    byte[] bReceivePacket = (byte[])objData[0];
                    clsTcpState? state = (clsTcpState?)objData[1];
                    // The callback boxed the code as a ushort, and Convert.ToUInt16 unboxes it.
                    ushort msgCode = Convert.ToUInt16(objData[2]);

                    switch (msgCode)
                    {
                        // The error-code reply ends its request; nothing further is sent.
                        case (ushort)RequestOutCode.ErrorCodeDownloadRequest:
                            ErrorCodeDownload(ref bReceivePacket);
                            IsCompleted = true;
                            Log.WriteLine(LogPriority.Info, "WELTEVIA", ((ushort)RequestOutCode.ErrorCodeDownloadRequest).ToString());
                            break;

                        // First link of the chain: it stores the permitted symbols and then
                        // requests trading sessions. The order is symbols, trading sessions, lot
                        // sizes, measurement units, brokerage, news categories, news, today's
                        // orders and then today's trades, with each case requesting the next item.
                        case (ushort)RequestOutCode.StartDownload:
                            PermittedSymbolofClientDownload(ref bReceivePacket);
                            SendDownloadRequest((ushort)RequestOutCode.TradingSessionDownloadRequest);  //Trading session download
                            Log.WriteLine(LogPriority.Info, "WELTEVIA", ((ushort)RequestOutCode.StartDownload).ToString());
                            break;

                        case (ushort)RequestOutCode.TradingSessionDownloadRequest:
                            TradingSessionDownload(ref bReceivePacket);
                            SendDownloadRequest((ushort)RequestOutCode.LotSizeDescDownloadRequest);
                            Log.WriteLine(LogPriority.Info, "WELTEVIA", ((ushort)RequestOutCode.TradingSessionDownloadRequest).ToString());
                            break;

                        case (ushort)RequestOutCode.LotSizeDescDownloadRequest:
                            LotSizeDescDownload(ref bReceivePacket);
                            SendDownloadRequest((ushort)RequestOutCode.MeasurementUnitDownloadRequest);
                            Log.WriteLine(LogPriority.Info, "WELTEVIA", ((ushort)RequestOutCode.LotSizeDescDownloadRequest).ToString());
                            break;

                        case (ushort)RequestOutCode.MeasurementUnitDownloadRequest:
                            MeasurementUnitDownload(ref bReceivePacket);
                            SendDownloadRequest((ushort)RequestOutCode.BrokerageDownloadRequest);
                            Log.WriteLine(LogPriority.Info, "WELTEVIA", ((ushort)RequestOutCode.MeasurementUnitDownloadRequest).ToString());
                            break;

                        case (ushort)RequestOutCode.BrokerageDownloadRequest:
                            BrokerageDownload(ref bReceivePacket);
                            SendDownloadRequest((ushort)RequestOutCode.NewsCategoryDownloadRequest);
                            Log.WriteLine(LogPriority.Info, "WELTEVIA", ((ushort)RequestOutCode.BrokerageDownloadRequest).ToString());
                            break;

                        case (ushort)RequestOutCode.NewsCategoryDownloadRequest:
                            NewsCategoryDownload(ref bReceivePacket);
                            SendDownloadRequest((ushort)RequestOutCode.NewsDownloadRequest);
                            Log.WriteLine(LogPriority.Info, "WELTEVIA", ((ushort)RequestOutCode.NewsCategoryDownloadRequest).ToString());
                            break;

                        case (ushort)RequestOutCode.NewsDownloadRequest:
                            NewsDownload(ref bReceivePacket);
                            SendDownloadRequest((ushort)RequestOutCode.OrderEntryTodayDownloadRequest);
                            Log.WriteLine(LogPriority.Info, "WELTEVIA", ((ushort)RequestOutCode.NewsDownloadRequest).ToString());
                            break;

                        case (ushort)RequestOutCode.OrderEntryTodayDownloadRequest:
                            OrderEntryTodayDownload(ref bReceivePacket);
                            SendDownloadRequest((ushort)RequestOutCode.TradeEntryTodayDownloadRequest);
                            Log.WriteLine(LogPriority.Info, "WELTEVIA", ((ushort)RequestOutCode.OrderEntryTodayDownloadRequest).ToString());
                            break;

                        // Last link of the chain. The trade book is cleared before it is filled,
                        // so trades from an earlier download do not remain. The client limitation
                        // request goes through clsStructOperation, not through this class's
                        // sender, and then IsCompleted is set.
                        case (ushort)RequestOutCode.TradeEntryTodayDownloadRequest:
                            clsStatic.cDictTradeBook.Clear();
                            TradeEntryDownload(ref bReceivePacket);
                            Log.WriteLine(LogPriority.Info, "WELTEVIA", ((ushort)RequestOutCode.TradeEntryTodayDownloadRequest).ToString());
                            clsStructOperation.SendDownloadRequest((ushort)RequestOutCode.ClientLimitationNGPGetRequest, clsStatic.iUserID);
                            Log.WriteLine(LogPriority.Info, "WELTEVIA", "********************Download Complete*********************");
                            IsCompleted = true;
                            break;

                        // Uses the same parsing as today's trades, but the trade book is not
                        // cleared, so rows whose order numbers are already present are skipped.
                        case (ushort)RequestOutCode.OrderAndTradeEntryDownloadRequest:
                            TradeEntryDownload(ref bReceivePacket);
                            Log.WriteLine(LogPriority.Info, "WELTEVIA", ((ushort)RequestOutCode.OrderAndTradeEntryDownloadRequest).ToString());
                            IsCompleted = true;
                            break;

                        // Replaces dsHistory with the parsed reply that TradeHistoryDownload
                        // returns.
                        case (ushort)RequestOutCode.HistoryDataDownloadRequest:
                            dsHistory = GetDataSet(ref bReceivePacket);
                            Log.WriteLine(LogPriority.Info, "WELTEVIA", "********************History Download Complete*********************");
                            IsCompleted = true;
                            break;

                        // Chart data can arrive in several packets and each one is kept.
                        // Completion waits for AdvanceChartDataRequestEnd.
                        case (ushort)RequestOutCode.AdvanceChartDataRequest:
                            dsHistory = GetDataSet(ref bReceivePacket);
                            arrChartData.Add(dsHistory);
                            break;

                        case (ushort)RequestOutCode.AdvanceChartDataRequestEnd:
                            Log.WriteLine(LogPriority.Info, "WELTEVIA", "********************Chart Download Complete*********************");
                            IsCompleted = true;
                            break;
                    }
                    bReceivePacket = null;
                }
            }
            catch (Exception ex)
            {
                // Marks completion so a waiting loop returns at once instead of running to its
                // timeout.
                IsCompleted = true;
                Log.Error("WELTEVIA", "Download complete with error " + ex.ToString());
            }
            // Logged at the end of every pass, whether the pass finished normally or failed.
            Log.WriteLine(LogPriority.Info, "WELTEVIA", "Task complete");
        }

        /// <summary>
        /// Send download request
        /// </summary>
        private void SendDownloadRequest(ushort msgCode)
        {
            // Sends a request that holds only a header: the message size from the struct's
            // marshalled size, the given code, and the access key and user ID from the logon
            // response. The public starters use it, and the worker uses it to advance the chain.
            DownloadRequest structReqToSend = new DownloadRequest();
            structReqToSend.structHeader.structMessageHeader.shMessageSize = (ushort)Marshal.SizeOf(typeof(DownloadRequest));
            structReqToSend.structHeader.structMessageHeader.shMessageCode = msgCode;
            structReqToSend.structHeader.sAccessKey = clsStatic.objLogonResponseClient.sAccessKey;
            structReqToSend.structHeader.iUserID = clsStatic.iUserID;

            objTcpDownload.Send(structReqToSend, this.objState); //sending to server
        }

        /// <summary>
        /// ERROR event in socket
        /// </summary>
        /// <param name="er"></param>
        private void ObjTcpSocket_OnSocketError(Exception er)
        {
            // Marks completion on any socket error so waiting loops stop before their timeout.
            // Nothing else is cleaned up here.
            IsCompleted = true;
        }

        /// <summary>
        /// Connection closed here
        /// </summary>
        private void ObjTcpSocket_OnSocketConnectionClosed(clsTcpState state)
        {
            // Same as for an error. A chained start-up download stops at whichever step was
            // pending.
            IsCompleted = true;
        }

        /// <summary>
        /// Reads the packet payload as an XML string into a new DataSet whose tables and columns
        /// come from the XML. DTDs are ignored and no resolver is set, so external resources
        /// referenced in the XML are not loaded. A null string or malformed XML throws to the
        /// caller; otherwise the result is a DataSet, not null.
        /// </summary>
        private DataSet? GetDataSet(ref byte[] bReceivePacket)
        {
            string? xmlString = clsStructOperation.GetDynamicDataString(bReceivePacket);
            DataSet ds = new DataSet();
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
            using (XmlReader reader = XmlReader.Create(new StringReader(xmlString), settings))
            {
                ds.ReadXml(reader);
            }
            return ds;
        }

        /// <summary>
        /// Error Code Download
        /// </summary>
        private void ErrorCodeDownload(ref byte[] bReceivePacket)
        {
            try
            {
                // Cleared first so the dictionary reflects only this reply. If deserializing fails
                // after this, the dictionary stays empty and the error is logged.
                clsLIBGlobalVar.cDictErrorCode.Clear();

                byte[] bEncryptedData = clsStructOperation.GetDynamicDataBytes(bReceivePacket);
                // The payload bytes are deserialized as a JSON list through JsonClone.
                List<clsErrorCode> lstErrorCode = JsonClone.Deserialize<List<clsErrorCode>>(bEncryptedData);

                foreach (clsErrorCode item in lstErrorCode)
                {
                    // When a code repeats, TryAdd keeps the first entry.
                    clsLIBGlobalVar.cDictErrorCode.TryAdd(item.Code, item);
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// News categories are added without clearing, so entries from an earlier download stay,
        /// and a repeated CategoryID keeps its first item.
        /// </summary>
        private void NewsCategoryDownload(ref byte[] bReceivePacket)
        {
            try
            {
                byte[] bEncryptedData = clsStructOperation.GetDynamicDataBytes(bReceivePacket);
                List<clsNewsCategory> lstNewsCategory = JsonClone.Deserialize<List<clsNewsCategory>>(bEncryptedData);

                foreach (clsNewsCategory item in lstNewsCategory)
                {
                    clsLIBGlobalVar.cDictNewsCateory.TryAdd(item.CategoryID, item);
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        private void NewsDownload(ref byte[] bReceivePacket)
        {
            try
            {
                byte[] bEncryptedData = clsStructOperation.GetDynamicDataBytes(bReceivePacket);
                List<clsNews> lstNews = JsonClone.Deserialize<List<clsNews>>(bEncryptedData);

                foreach (clsNews item in lstNews)
                {
                    // Keyed by NewsID with the same first-wins rule and no clearing.
                    clsLIBGlobalVar.cDictNews.TryAdd(item.NewsID, item);
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Download permited symbols for the client
        /// </summary>
        private void PermittedSymbolofClientDownload(ref byte[] bReceivePacket)
        {
            try
            {
                // Both symbol dictionaries are cleared together so they are filled from the same
                // reply.
                clsStatic.cDictSpotSymbol.Clear();
                clsStatic.cDictSpotSymbolNew.Clear();

                DataSet? ds = GetDataSet(ref bReceivePacket);

                // A reply with no tables leaves both dictionaries empty.
                if (ds != null && ds.Tables.Count > 0)
                {
                    // The catch is outside the loop, so a row that fails conversion stops the
                    // remaining rows. Rows before it stay added.
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // Keyed by symbol text; TryAdd keeps the first row when a symbol repeats.
                        // When DAPP is 'V', the expiry is the current MySystemTime plus VD days as
                        // text, so VD 2 gives two days from now. Otherwise EXP is used as it is.
                        clsStatic.cDictSpotSymbol.TryAdd(dr["Sym"].ToString(), new clsSpotSymbolHolder()
                        {
                            SymbolID = Convert.ToUInt32(dr["SymID"]),
                            Symbol = dr["Sym"].ToString(),
                            Desc = dr["Desc"].ToString(),
                            ReadOnly = Convert.ToBoolean(dr["RO"]),
                            ValueDate = Convert.ToInt16(dr["VD"]),
                            EffectiveDate = Convert.ToChar(dr["DAPP"]),
                            ExpireDate = (Convert.ToChar(dr["DAPP"]).Equals('V')) ? (MySystemTime.DateTime.AddDays(Convert.ToDouble(dr["VD"].ToString())).ToString()) : (dr["EXP"].ToString()),
                            MaxLotSize = Convert.ToInt16(dr["MLA"]),
                            IncDec = Convert.ToDouble(dr["IncDec"].ToString()),
                            MarginLot = Convert.ToDouble(dr["ML"].ToString()),
                            MarginPercent = Convert.ToDouble(dr["MP"].ToString()),
                            EffectiveMargin = Convert.ToChar(dr["MAPP"]),
                            MarginTypeOfClient = Convert.ToChar(dr["MT"]),
                            MarginValueOfClient = Convert.ToDouble(dr["MV"].ToString()),
                            BrokerageTypeOfClient = Convert.ToChar(dr["BT"]),
                            BrokerageValueOfClient = Convert.ToDouble(dr["BV"].ToString()),
                            EffectiveBrokerage = Convert.ToChar(dr["BAPP"]),
                            DPR = Convert.ToDouble(dr["DPR"].ToString()),
                            IPR = Convert.ToDouble(dr["IPR"].ToString())
                        });

                        // The same fields go into a separate holder object keyed by SymID, so
                        // changing one dictionary's entry does not change the other.
                        clsStatic.cDictSpotSymbolNew.TryAdd(Convert.ToUInt32(dr["SymID"].ToString()), new clsSpotSymbolHolder()
                        {
                            SymbolID = Convert.ToUInt32(dr["SymID"]),
                            Symbol = dr["Sym"].ToString(),
                            Desc = dr["Desc"].ToString(),
                            ReadOnly = Convert.ToBoolean(dr["RO"]),
                            ValueDate = Convert.ToInt16(dr["VD"]),
                            EffectiveDate = Convert.ToChar(dr["DAPP"]),
                            ExpireDate = (Convert.ToChar(dr["DAPP"]).Equals('V')) ? (MySystemTime.DateTime.AddDays(Convert.ToDouble(dr["VD"].ToString())).ToString()) : (dr["EXP"].ToString()),
                            MaxLotSize = Convert.ToInt16(dr["MLA"]),
                            IncDec = Convert.ToDouble(dr["IncDec"].ToString()),
                            MarginLot = Convert.ToDouble(dr["ML"].ToString()),
                            MarginPercent = Convert.ToDouble(dr["MP"].ToString()),
                            EffectiveMargin = Convert.ToChar(dr["MAPP"]),
                            MarginTypeOfClient = Convert.ToChar(dr["MT"]),
                            MarginValueOfClient = Convert.ToDouble(dr["MV"].ToString()),
                            BrokerageTypeOfClient = Convert.ToChar(dr["BT"]),
                            BrokerageValueOfClient = Convert.ToDouble(dr["BV"].ToString()),
                            EffectiveBrokerage = Convert.ToChar(dr["BAPP"]),
                            DPR = Convert.ToDouble(dr["DPR"].ToString()),
                            IPR = Convert.ToDouble(dr["IPR"].ToString())
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Download trading session
        /// </summary>
        private void TradingSessionDownload(ref byte[] bReceivePacket)
        {
            // Cleared outside the try, so a failed parse leaves the dictionary empty rather than
            // holding older sessions.
            clsStatic.cDictSymbolTradingSession.Clear();

            try
            {
                byte[] bEncryptedData = clsStructOperation.GetDynamicDataBytes(bReceivePacket);
                List<clsSymbolTradingSession> lstMarketTimings = JsonClone.Deserialize<List<clsSymbolTradingSession>>(bEncryptedData);

                foreach (clsSymbolTradingSession item in lstMarketTimings)
                {
                    // Symbol names come from SymbolID through clsCommon.GetSpotSymbolName. In the
                    // chain this reply is handled after the permitted-symbol reply.
                    clsSymbolTradingSessionHolder objSymbolTradingSessionHolder = new clsSymbolTradingSessionHolder()
                    {
                        Symbol = clsCommon.GetSpotSymbolName(item.SymbolID),
                        Day = Convert.ToInt16(item.Day),
                        IsStarted = item.IsStart,
                        StartTime = item.StartTime,
                        EndTime = item.EndTime
                    };

                    // The key is built from the symbol name and the day. A repeated pair
                    // overwrites the existing holder's fields in place instead of adding a second
                    // entry.
                    clsStatic.cDictSymbolTradingSession.AddOrUpdate(clsLIBFunction.BuildKey(clsCommon.GetSpotSymbolName(item.SymbolID), item.Day), objSymbolTradingSessionHolder,
                        (key, val) => {
                            val.Symbol = clsCommon.GetSpotSymbolName(item.SymbolID);
                            val.Day = Convert.ToInt16(item.Day);
                            val.IsStarted = item.IsStart;
                            val.StartTime = item.StartTime;
                            val.EndTime = item.EndTime;
                            return val;
                        });
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Download lot size description data
        /// </summary>
        private void LotSizeDescDownload(ref byte[] bReceivePacket)
        {
            // Cleared before parsing. Entries are appended in reply order, so duplicates are kept.
            clsStatic.lstLotDesc.Clear();

            try
            {
                byte[] bEncryptedData = clsStructOperation.GetDynamicDataBytes(bReceivePacket);
                // Full namespaces separate the wire type from the DataHolder type of the same
                // name.
                List<TalnoVex.Network.clsLotDescription> lstLotDesc = JsonClone.Deserialize<List<TalnoVex.Network.clsLotDescription>>(bEncryptedData);

                foreach (TalnoVex.Network.clsLotDescription item in lstLotDesc)
                {
                    clsStatic.lstLotDesc.Add(new DataHolder.clsLotDescription
                    {
                        Symbol = clsCommon.GetSpotSymbolName(item.SymbolID),
                        StartDate = item.StartDate,
                        LotSize = item.LotSize,
                        LotSizeUnit = item.LotSizeUnit,
                        PriceQuo = item.PriceQuo,
                        PriceQuoUnit = item.PriceQuoUnit
                    });
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Download measurement unit
        /// </summary>
        private void MeasurementUnitDownload(ref byte[] bReceivePacket)
        {
            clsStatic.cDictMeasurementUnit.Clear();

            // The payload is extracted outside the try, so a failure there reaches
            // ProcessOnDownload's catch. That catch marks completion, and the chain stops at this
            // step.
            byte[] bEncryptedData = clsStructOperation.GetDynamicDataBytes(bReceivePacket);

            try
            {
                List<clsMeasurementUnit> lstMeasUnit = JsonClone.Deserialize<List<clsMeasurementUnit>>(bEncryptedData);

                foreach (clsMeasurementUnit item in lstMeasUnit)
                {
                    // Keyed by Unit; the first entry wins when a unit repeats.
                    clsStatic.cDictMeasurementUnit.TryAdd(item.Unit, item);
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Download brokerage plan
        /// </summary>
        private void BrokerageDownload(ref byte[] bReceivePacket)
        {
            // Cleared, then appended in reply order, with each item's SymbolID replaced by its
            // name.
            clsStatic.lstBrokerage.Clear();

            try
            {
                byte[] bEncryptedData = clsStructOperation.GetDynamicDataBytes(bReceivePacket);
                List<clsBrokerage> lstBrokerage = JsonClone.Deserialize<List<clsBrokerage>>(bEncryptedData);

                foreach (clsBrokerage item in lstBrokerage)
                {
                    clsStatic.lstBrokerage.Add(new clsBrokerageHolder
                    {
                        Symbol = clsCommon.GetSpotSymbolName(item.SymbolID),
                        BrokerageType = item.BrokerageType,
                        TradeType = item.TradeType,
                        StartDate = item.StartDate,
                        Amount = Convert.ToDouble(item.Amount.ToString())
                    });
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Download order entry for today
        /// </summary>
        private void OrderEntryTodayDownload(ref byte[] bReceivePacket)
        {
            try
            {
                // The order book is rebuilt from this reply, keyed by OrderNo; a repeated number
                // keeps its first entry. clsLIBFunction turns the type, side and status codes into
                // display text.
                clsStatic.cDictOrderBook.Clear();

                byte[] bEncryptedData = clsStructOperation.GetDynamicDataBytes(bReceivePacket);
                List<clsOrderEntry> lstTodayOrder = JsonClone.Deserialize<List<clsOrderEntry>>(bEncryptedData);

                foreach (clsOrderEntry item in lstTodayOrder)
                {
                    clsStatic.cDictOrderBook.TryAdd(item.OrderNo, new clsOrderEntryHolder()
                    {
                        OrderNo = item.OrderNo,
                        OrderType = clsLIBFunction.GetOrderTypeFull(item.OrderType),
                        Symbol = clsCommon.GetSpotSymbolName(item.SymbolID),
                        Qty = item.Qty,
                        Price = Convert.ToDouble(item.Price.ToString()),
                        BuyOrSell = clsLIBFunction.GetBuyOrSellFull(item.BuyOrSell),
                        SubmissionTime = clsLIBFunction.DateFormat_dd_MMM_yyyy_HH_mm_ss(item.SubmissionTime),
                        UpdateTime = clsLIBFunction.DateFormat_dd_MMM_yyyy_HH_mm_ss(item.UpdateTime),
                        Status = clsLIBFunction.GetOrderAndTradeStatusFull(item.Status),
                        Remark = item.Remark,
                        Reason = clsCommon.GetErrorOrResonMessage(item.ReasonCode),
                        ExpireDate = clsCommon.GetSpotSymbolValueDateOrExpireDate(item.SymbolID, item.SubmissionTime)
                    });
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Download trade entry
        /// </summary>
        private void TradeEntryDownload(ref byte[] bReceivePacket)
        {
            try
            {
                // Rows come from XML with short column names. Convert.ToDateTime reads OUT under
                // the worker's en-US culture.
                DataSet? ds = GetDataSet(ref bReceivePacket);

                if (ds != null && ds.Tables.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // The book is keyed by the order number ON, so a second row with the same
                        // ON is skipped even when its trade number TN differs.
                        if (!clsStatic.cDictTradeBook.ContainsKey(Convert.ToUInt64(dr["ON"])))
                        {
                            clsStatic.cDictTradeBook.TryAdd(Convert.ToUInt64(dr["ON"]), new clsTradeEntryHolder()
                            {
                                TradeNo = Convert.ToUInt32(dr["TN"]),
                                OrderNo = Convert.ToUInt64(dr["ON"]),
                                OrderType = clsLIBFunction.GetOrderTypeFull(dr["OT"]),
                                Symbol = clsCommon.GetSpotSymbolName(Convert.ToUInt32(dr["SymID"].ToString())),
                                Qty = Convert.ToInt32(dr["Qty"]),
                                Price = Convert.ToDouble(dr["PRI"].ToString()),
                                BuyOrSell = clsLIBFunction.GetBuyOrSellFull(dr["BOS"]),
                                SubmissionTime = clsLIBFunction.DateFormat_dd_MMM_yyyy_HH_mm_ss(dr["OST"]),
                                UpdateTime = clsLIBFunction.DateFormat_dd_MMM_yyyy_HH_mm_ss(dr["OUT"]),
                                Remark = dr["Rem"].ToString(),
                                ExpireDate = clsCommon.GetSpotSymbolValueDateOrExpireDate(Convert.ToUInt32(dr["SymID"].ToString()), Convert.ToDateTime(dr["OUT"])),
                                Brokerage = Convert.ToDouble(dr["BROK"].ToString())
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A bad row ends the loop, and rows added before it stay in the trade book.
                clsErrorWrite.WriteLogFiles(ex);
            }
        }
    }
}
