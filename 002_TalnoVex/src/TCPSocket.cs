/*
 * Wraps a System.Net.Sockets socket as either a listener or a client, and turns received bytes
 * into length-framed, decompressed messages that are reported through events. Listen posts an
 * accept whose callback starts each connection's receive loop and then posts the next accept.
 * Connect and SyncConnect open an outgoing connection; the synchronous one needs
 * SyncSocketConnected to start receiving. Each receive callback copies its bytes and queues them.
 * One chained task per instance appends them to the connection's pending buffer, cuts off frames
 * that start with a 9-byte text length header, decompresses them and queues the results for a
 * second chained task that raises OnSocketDataArrival. Sends either compress a marshalled
 * structure or pass raw bytes, and most socket failures surface as OnSocketError or
 * OnSocketConnectionClosed rather than as exceptions.
 */
#region Using Directives

using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

#endregion

namespace TalnoVex
{
    public class TCPSocket
    {
        #region Events/Delegates
        /// <summary>
        /// Each Rais method below checks its event for subscribers and invokes them synchronously,
        /// so handlers run on whichever thread calls it: an I/O callback, the caller of a connect
        /// or send, or the processing task for data arrival.
        /// </summary>
        public event DelSocketConnectHandler OnSocketConnected;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RaisSocketConnected(clsTcpState state)
        {
            if (OnSocketConnected != null)
                OnSocketConnected(state);
        }

        /// <summary>
        /// Raised for failures while listening, accepting, connecting, starting a receive or
        /// disconnecting; receive and send failures go to OnSocketConnectionClosed instead.
        /// </summary>
        public event DelSocketErrorHandler OnSocketError;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RaisSocketError(Exception ex)
        {
            if (OnSocketError != null)
                OnSocketError(ex);
        }

        /// <summary>
        /// Raised from ProcessOnByteThread with the decompressed message bytes, header included,
        /// and the message code read from them.
        /// </summary>
        public event DelSocketDataArrivalHandler OnSocketDataArrival;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RaisSocketDataArrival(ushort msgCode, byte[] data, clsTcpState state)
        {
            if (OnSocketDataArrival != null)
                OnSocketDataArrival(msgCode, data, state);
        }

        /// <summary>
        /// Carries the count returned by EndSend; SendWithNoCallback never raises it.
        /// </summary>
        public event DelSocketSendCompleteHandler OnSocketSendComplete;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RaisSocketSendComplete(int bytesSent)
        {
            if (OnSocketSendComplete != null)
                OnSocketSendComplete(bytesSent);
        }

        /// <summary>
        /// Raised when the peer closes (a zero-byte receive), when a receive or send fails, or when
        /// the next receive cannot be posted.
        /// </summary>
        public event DelSocketConnectionClosedHandler OnSocketConnectionClosed;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RaisSocketConnectionClosed(clsTcpState state)
        {
            if (OnSocketConnectionClosed != null)
                OnSocketConnectionClosed(state);
        }

        public event DelSocketAliveHandler OnSocketAlive;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RaisKeepAlive(clsTcpState state)
        {
            if (OnSocketAlive != null)
                OnSocketAlive(state);
        }

        /// <summary>
        /// Raised only after the listener has posted its next accept, and only for a connection
        /// whose receive loop was started.
        /// </summary>
        public event DelSocketAcceptHandler OnSocketAccept;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RaisSocketAccept(clsTcpState state)
        {
            if (OnSocketAccept != null)
                OnSocketAccept(state);
        }

        public delegate void DelSocketConnectHandler(clsTcpState state);
        public delegate void DelSocketErrorHandler(Exception er);
        public delegate void DelSocketDataArrivalHandler(ushort msgCode, byte[] bReceivePacket, clsTcpState state);
        public delegate void DelSocketSendCompleteHandler(int bytesSent);
        public delegate void DelSocketConnectionClosedHandler(clsTcpState state);
        public delegate void DelSocketAliveHandler(clsTcpState state);
        public delegate void DelSocketAcceptHandler(clsTcpState state);
        #endregion

        #region Variables

        /// <summary>
        /// Holds the listening socket after Listen, or the outgoing socket after Connect or
        /// SyncConnect; each of these calls assigns a new socket here.
        /// </summary>
        public Socket sockMain;

        private string _IpAddress;
        private int _iPort;
        /// <summary>
        /// Reset to 0 each time ProcessOnByteThread dequeues a message; nothing in this class
        /// increments it.
        /// </summary>
        public Int32 LastLoginRecivedDurationMs;

        /// <summary>
        /// Holds {byte[] chunk, clsTcpState} pairs copied by receive callbacks and drained in
        /// arrival order by ProcessOnSocketData; one queue serves every connection of this
        /// instance.
        /// </summary>
        internal ConcurrentQueue<object[]> SocketDataAwaitingForProcess = new ConcurrentQueue<object[]>();
        /// <summary>
        /// Tail of the chain of ProcessOnSocketData passes, replaced under the queue's lock by
        /// OnByteReceived.
        /// </summary>
        private Task TaskOnSocketData;

        /// <summary>
        /// Holds {decompressed message, clsTcpState} pairs produced by ProcessData_ and drained by
        /// ProcessOnByteThread.
        /// </summary>
        internal ConcurrentQueue<object[]> DataAwaitingForProcess = new ConcurrentQueue<object[]>();
        private Task TaskOnByteThread;

        #endregion


        #region Methods
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TCPSocket()
        {
            // Replaces the shared static decompressor each time an instance is built; ProcessData_
            // decompresses every frame with whichever instance is current.
            clsLIBGlobalVar.objZipUnZip = new ZipUnZip();

        }

        /// <summary>
        /// Binds to the given address and port, queues up to 100 pending connections and posts the
        /// first accept; SocketAccept keeps accepting after that. An address that does not parse,
        /// or a failed bind, is reported through OnSocketError rather than thrown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Listen(string localIPAddress, int Port, ProtocolType P)
        {
            _IpAddress = localIPAddress;
            _iPort = Port;
            try
            {
                // Create a TCP/IP socket
                IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Parse(_IpAddress), _iPort);

                // The address family follows the parsed address, so an IPv6 address gives an IPv6
                // socket; the protocol is the caller's choice.
                sockMain = new Socket(localEndPoint.AddressFamily, SocketType.Stream, P);

                // NoDelay turns off Nagle batching so small frames go out at once; SocketAccept
                // applies the same two settings to each accepted socket.
                sockMain.NoDelay = true;
                sockMain.DontFragment = false;

                // Bind the socket to the local endpoint and listen for incoming connections.
                sockMain.Bind(localEndPoint);
                sockMain.Listen(100);

                // ASynchronous call to accept a connection request from a Client
                sockMain.BeginAccept(new AsyncCallback(SocketAccept), this);
            }
            catch (ObjectDisposedException) // Close(); called before connect completed
            {
                //Blank coding
            }
            catch (System.Exception ex)
            {
                RaisSocketError(ex);
            }
        }

        /// <summary>
        /// Connects synchronously, blocking until the connect completes or fails, and returns the
        /// new connection state, or null on any failure. It does not start receiving: the caller
        /// passes the returned state to SyncSocketConnected for that, and no OnSocketConnected is
        /// raised.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public clsTcpState SyncConnect(string localIPAddress, int Port, ProtocolType P)
        {
            try
            {
                // Changes the culture of the calling thread for the rest of its life, not only for
                // this call.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                _IpAddress = localIPAddress;
                _iPort = Port;
                clsTcpState m_state = new clsTcpState();
                // Always an IPv4 socket, so connecting to an IPv6 address fails and the method
                // returns null.
                sockMain = new Socket(AddressFamily.InterNetwork, SocketType.Stream, P);

                IPEndPoint ipe = new IPEndPoint(IPAddress.Parse(_IpAddress), _iPort);
                sockMain.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.Debug, 1);
                m_state.wSocket = sockMain;
                m_state.IP = ipe.ToString();
                m_state.wSocket.Connect(ipe);

                return m_state;
            }
            catch (ObjectDisposedException) // Close(); called before connect completed
            {
                return null;
            }
            catch (SocketException) // Handle this, the server is down or did not respond
            {
                sockMain.Close();
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Starts an asynchronous IPv4 connect and returns at once; SocketConnect finishes it.
        /// Parse and setup errors are reported through OnSocketError, and so is a connect that
        /// fails later.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Connect(string localIPAddress, int Port)
        {
            _IpAddress = localIPAddress;
            _iPort = Port;
            clsTcpState m_state = new clsTcpState();
            try
            {
                sockMain = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP);

                sockMain.NoDelay = true;
                sockMain.DontFragment = false;

                IPEndPoint ipe = new IPEndPoint(IPAddress.Parse(_IpAddress), _iPort);
                m_state.wSocket = sockMain;
                m_state.IP = ipe.ToString();


                // m_state is passed as the async state so that SocketConnect works on the same
                // socket and buffer.
                m_state.wSocket.BeginConnect(ipe, SocketConnect, m_state);
            }
            catch (ObjectDisposedException) // Close(); called before connect completed
            {
                //Blank coding
            }
            catch (System.Exception ex)
            {
                RaisSocketError(ex);
            }
        }

        /// <summary>
        /// Starts the receive loop for a state returned by SyncConnect; after that, its data flows
        /// through SocketDataArrival like the data of any other connection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SyncSocketConnected(clsTcpState state)
        {
            try
            {
                state.wSocket.BeginReceive(state.buffer, 0, state.bufferSize, SocketFlags.None, new AsyncCallback(SocketDataArrival), state);
            }
            catch (ObjectDisposedException ex) // Close(); called before connect completed
            {
                RaisSocketError(ex);
            }
            catch (Exception ex) // Handle this, the server is down or did not respond
            {
                RaisSocketError(ex);
            }
        }

        /// <summary>
        /// Completion callback for Connect: it finishes the connect, posts the first receive and
        /// only then raises OnSocketConnected, so the receive loop is already running when handlers
        /// see the state. A failed connect raises OnSocketError instead, and a socket disposed in
        /// the meantime ends silently.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SocketConnect(IAsyncResult iar)
        {
            clsTcpState m_state = (clsTcpState)iar.AsyncState;
            try
            {
                m_state.wSocket.EndConnect(iar);
                m_state.wSocket.BeginReceive(m_state.buffer, 0, m_state.bufferSize, SocketFlags.None, new AsyncCallback(SocketDataArrival), m_state);
            }
            catch (ObjectDisposedException) // Close(); called before connect completed
            {
                return;
            }
            catch (Exception ex) // Handle this, the server is down or did not respond
            {
                RaisSocketError(ex);
                return;
            }

            RaisSocketConnected(m_state);
        }

        /// <summary>
        /// Accept callback. It takes the new connection and starts its receive loop, and the
        /// finally block posts the next accept even when a catch block returns, so one failed
        /// accept does not stop the listener.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SocketAccept(IAsyncResult ar)
        {
            if (sockMain != null)
            {
                // Get the socket and handler that handle client request.
                clsTcpState m_state = new clsTcpState();
                bool blnAccepted = false;
                try
                {
                    Socket clientHandler = sockMain.EndAccept(ar);

                    clientHandler.NoDelay = true;
                    clientHandler.DontFragment = false;

                    m_state.wSocket = clientHandler;
                    m_state.IP = clientHandler.RemoteEndPoint.ToString();

                    // get the incoming data  
                    clientHandler.BeginReceive(m_state.buffer, 0, m_state.bufferSize, SocketFlags.None, new AsyncCallback(SocketDataArrival), m_state);
                    blnAccepted = true;
                }
                catch (ObjectDisposedException) // Close(); called before connect completed
                {
                    return;
                }
                catch (Exception ex) // Handle this, the server is down or did not respond
                {
                    RaisSocketError(ex);
                    return;
                }
                finally
                {
                    try
                    {
                        // The accept event shares this try with the re-post, so if posting the
                        // next accept throws, no OnSocketAccept is raised for this connection
                        // either.
                        sockMain.BeginAccept(new AsyncCallback(SocketAccept), this);
                        if (blnAccepted)
                            RaisSocketAccept(m_state);
                    }
                    catch
                    {
                        //if Listner Not started bindgin on Accept throws error
                    }
                }
            }
            else
            {
                try
                {
                    Socket clientHandler = sockMain.EndAccept(ar);
                    clientHandler.Shutdown(SocketShutdown.Both);
                    clientHandler.Close();
                }
                catch
                {
                    //Sockmain is closed and BeginAccept closing is messing up 
                }
            }
        }
        /// <summary>
        /// Send completion for both BeginSend paths: a disposed socket ends quietly, any other
        /// failure is reported as a closed connection, and success reports the byte count.
        /// </summary>
        private void SocketSend(IAsyncResult iar)
        {
            clsTcpState m_state = (clsTcpState)iar.AsyncState;
            int bytesSent = 0;
            try
            {
                bytesSent = m_state.wSocket.EndSend(iar);
            }
            catch (ObjectDisposedException)
            {
                // Stream was closed.
                return;
            }
            catch (Exception)
            {
                RaisSocketConnectionClosed(m_state);
                return;
            }
            RaisSocketSendComplete(bytesSent);
        }
        /// <summary>
        /// Sends a structure: send_ marshals it and compresses the bytes through
        /// clsStructOperation, passing its marshalled size.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Send(object objStruct, clsTcpState state)
        {
            send_(objStruct, state);
        }

        private void send_(object objStruct, clsTcpState state)
        {
            try
            {
                // A null state or a socket that is not connected makes the send a silent no-op, as
                // in the two byte-array sends below.
                if (state != null && state.wSocket.Connected)
                {
                    // Marshal.SizeOf on the boxed value gives its unmanaged layout size, so
                    // objStruct must be a type Marshal can lay out; otherwise the exception is
                    // reported as a closed connection.
                    var b = clsStructOperation.StructureToByteCompress(objStruct, Marshal.SizeOf(objStruct));

                    state.wSocket.BeginSend(b, 0, b.Length, SocketFlags.None, SocketSend, state);
                }
            }
            catch (Exception)
            {
                RaisSocketConnectionClosed(state);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Send(byte[] bSendPacket, clsTcpState state)
        {
            try
            {
                if (state != null && state.wSocket.Connected)
                {
                    state.wSocket.BeginSend(bSendPacket, 0, bSendPacket.Length, SocketFlags.None, SocketSend, state);
                }
            }
            catch (Exception)
            {
                RaisSocketConnectionClosed(state);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendWithNoCallback(byte[] bSendPacket, clsTcpState state)
        {
            try
            {
                if (state != null && state.wSocket.Connected)
                {
                    state.wSocket.Send(bSendPacket);
                }
            }
            catch (Exception)
            {
                RaisSocketConnectionClosed(state);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DisconnectClient(string sClientID)
        {
            try
            {
                clsTcpState state = null;

                if (state != null)
                {
                    state.wSocket.Shutdown(SocketShutdown.Both);
                    state.wSocket.Close();
                }
            }
            catch (ObjectDisposedException)
            {

            }
            catch (Exception ex)
            {
                RaisSocketError(ex);
            }
        }

        /// <summary>
        /// Shuts down only a connected socket, since Shutdown on an unconnected one throws, and
        /// then closes the socket in every case. The pending receive then ends in the
        /// ObjectDisposedException branch of SocketDataArrival, which returns without raising
        /// OnSocketConnectionClosed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DisconnectClient(clsTcpState state)
        {
            try
            {
                if (state != null)
                {
                    if (state.wSocket.Connected)
                        state.wSocket.Shutdown(SocketShutdown.Both);
                    state.wSocket.Close();
                }
            }
            catch (ObjectDisposedException)
            {

            }
            catch (Exception ex)
            {
                RaisSocketError(ex);
            }
        }

        /// <summary>
        /// Receive callback shared by every connection. It ends the receive, hands a copy of the
        /// received bytes to OnByteReceived and posts the next receive into the same buffer, so
        /// each connection keeps one receive in flight. A zero-byte result means the peer closed,
        /// so the loop stops there after raising OnSocketConnectionClosed.
        /// </summary>
        private void SocketDataArrival(IAsyncResult ar)
        {
            clsTcpState m_state = (clsTcpState)ar.AsyncState;

            byte[] arrBytePacket = null;

            int iEndByte = 0;
            try
            {
                iEndByte = m_state.wSocket.EndReceive(ar);
                if (iEndByte == 0)
                {
                    RaisSocketConnectionClosed(m_state);
                    return;
                }
                arrBytePacket = m_state.buffer;
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            catch (NullReferenceException)
            {
                return;
            }
            catch (SocketException ex)
            {
                // Both branches report the closed connection; only codes other than this one are
                // also written to the log.
                if (ex.ErrorCode == 10054)
                {
                    if (m_state != null)
                        RaisSocketConnectionClosed(m_state);
                }
                else
                {
                    if (m_state != null)
                        RaisSocketConnectionClosed(m_state);
                    clsErrorWrite.WriteLogFiles(ex);

                }
                return;
            }
            catch (Exception ex)
            {
                if (m_state != null)
                    RaisSocketConnectionClosed(m_state);
                clsErrorWrite.WriteLogFiles(ex);
                return;
            }
            try
            {
                m_state.LastPacketTime = DateTime.Now;
                // to remove extra data of arrBytePacket (data shows extra blank space) if received less bytes than expected
                byte[] bReceivePacket = new byte[iEndByte];
                // The copy is also what keeps the data intact, because state.buffer is handed to
                // the next BeginReceive in finally while the queued chunk waits for the processing
                // task.
                Array.Copy(arrBytePacket, bReceivePacket, iEndByte);

                OnByteReceived(bReceivePacket, m_state);
            }
            catch (Exception)
            {
            }
            finally
            {
                try
                {
                    // Runs even when processing threw, so one bad chunk does not stop the
                    // connection; if posting fails, the connection is reported closed.
                    m_state.wSocket.BeginReceive(m_state.buffer, 0, m_state.bufferSize, SocketFlags.None, new AsyncCallback(SocketDataArrival), m_state);
                }
                catch (ObjectDisposedException)
                {
                }
                catch (Exception)
                {
                    RaisSocketConnectionClosed(m_state);
                }
            }
        }

        /// <summary>
        /// Queues the chunk and appends one ProcessOnSocketData pass to the chain. A pass can find
        /// the queue already empty: with chunks A, B and C queued quickly, the first pass may
        /// dequeue all three while the next two exit at once, which does no harm.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnByteReceived(byte[] bytesReceived, clsTcpState state)
        {
            SocketDataAwaitingForProcess.Enqueue(new object[] { bytesReceived, state });
            // Receive callbacks of several connections run at once; the lock keeps one chain of
            // passes, so no two passes run together.
            lock (SocketDataAwaitingForProcess)
            {
                if (TaskOnSocketData == null)
                {
                    TaskOnSocketData = Task.Factory.StartNew(ProcessOnSocketData);
                }
                else
                {
                    TaskOnSocketData = TaskOnSocketData.ContinueWith(t => ProcessOnSocketData());
                }
            }
        }

        /// <summary>
        /// Drains the queue in FIFO order; because passes never overlap, each connection's chunks
        /// reach ProcessData_ in the order they were queued.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void ProcessOnSocketData()
        {
            object[] objData;
            while (SocketDataAwaitingForProcess.TryDequeue(out objData))
            {
                ProcessData_(objData);
            }
        }

        /// <summary>
        /// Appends the chunk to the connection's pending bytes and cuts off every complete frame. A
        /// frame is 9 bytes of UTF-8 digits giving the payload length, followed by that many
        /// compressed bytes; each payload is decompressed and, when the result is not empty, queued
        /// by Recived. An incomplete tail stays in state._dataByteSocket for the next chunk.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ProcessData_(object[] objData)
        {
            try
            {
                byte[] InBytes = (byte[])objData[0];
                clsTcpState state = (clsTcpState)objData[1];


                if (state._dataByteSocket == null)
                {
                    state._dataByteSocket = InBytes;
                }
                else
                {
                    // Grows the pending buffer and copies the new chunk onto its end, which keeps
                    // byte order across TCP reads.
                    Array.Resize(ref state._dataByteSocket, state._dataByteSocket.Length + InBytes.Length);
                    Array.Copy(InBytes, 0, state._dataByteSocket, state._dataByteSocket.Length - InBytes.Length, InBytes.Length);
                }


                // More than 9 bytes are needed, so a header on its own waits for more data.
                while (state._dataByteSocket.Length > 9)
                {

                    byte[] bPart = new byte[9];

                    Array.Copy(state._dataByteSocket, bPart, 9);

                    Int32 iPacketLength = 0;
                    // A header that is not a number leaves iPacketLength at 0, which the check
                    // below treats as a bad frame; for example, the header "000000012" gives 12.
                    Int32.TryParse(System.Text.Encoding.UTF8.GetString(bPart), out iPacketLength);

                    // The payload has not fully arrived, so everything is kept until more comes:
                    // with 15 pending bytes and a length of 12, only 6 payload bytes are present
                    // and the loop breaks.
                    if (iPacketLength > state._dataByteSocket.Length - 9)
                    {
                        break;
                    }
                    // A zero or negative length discards every pending byte of this connection,
                    // including any frames behind it, and ends the pass.
                    if (state._dataByteSocket.Length >= 9 && iPacketLength <= 0)
                    {
                        state._dataByteSocket = null;
                        return;
                    }

                    bPart = new byte[iPacketLength];

                    Array.Copy(state._dataByteSocket, 9, bPart, 0, iPacketLength);

                    // Uses the shared instance set by the constructor; an empty result is dropped.
                    byte[] bpkt = clsLIBGlobalVar.objZipUnZip.DataUncompress(bPart);

                    if (bpkt.Length != 0)
                    {
                        Recived(new object[] { bpkt, state });
                    }

                    // Whatever follows the frame becomes the new pending buffer. With 30 pending
                    // bytes and a length of 12, 30 - 21 = 9 bytes remain; that is not more than 9,
                    // so they wait for the next chunk.
                    var iRemainingLength = state._dataByteSocket.Length - (iPacketLength + 9);
                    bPart = new byte[iRemainingLength];
                    if (iRemainingLength != 0)
                    {
                        Array.Copy(state._dataByteSocket, iPacketLength + 9, bPart, 0, iRemainingLength);
                    }

                    state._dataByteSocket = bPart;


                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Queues a decompressed message and appends a ProcessOnByteThread pass. It is reached only
        /// from ProcessData_, which runs inside the single OnByteReceived chain, so
        /// TaskOnByteThread is replaced by one pass at a time without a lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Recived(object[] objfinebyte)
        {
            DataAwaitingForProcess.Enqueue(objfinebyte);
            if (TaskOnByteThread == null)
            {
                TaskOnByteThread = Task.Factory.StartNew(ProcessOnByteThread);
            }
            else
            {
                // Always chained, as in OnByteReceived: a packet queued while the running pass is
                // finishing would otherwise wait for the next packet.
                TaskOnByteThread = TaskOnByteThread.ContinueWith(t => ProcessOnByteThread());
            }
        }

        /// <summary>
        /// Delivers queued messages in order. Each one at least clsLIBConst.MESSAGE_HEADER_SIZE
        /// bytes long has its code read by clsStructOperation.GetMessageCode and is raised through
        /// OnSocketDataArrival; shorter ones are dropped without notice. Handlers run on this task,
        /// so a slow handler delays the later messages of every connection, and a handler exception
        /// is logged while the loop goes on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ProcessOnByteThread()
        {
            if (DataAwaitingForProcess.Count == 0) return;
            object[] objectData = null;
            while (DataAwaitingForProcess.TryDequeue(out objectData))
            {
                try
                {
                    LastLoginRecivedDurationMs = 0;
                    byte[] dataStream = (byte[])objectData[0];
                    if (dataStream.Length >= clsLIBConst.MESSAGE_HEADER_SIZE)
                    {
                        ushort packetCode = clsStructOperation.GetMessageCode(dataStream);
                        RaisSocketDataArrival(packetCode, dataStream, (clsTcpState)objectData[1]);
                    }
                }
                catch (Exception ex)
                {
                    clsErrorWrite.WriteLogFiles(ex);
                }
            }
        }

        #endregion
    }
}
