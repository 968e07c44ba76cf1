//Ref:  https://github.com/sta/websocket-sharp

using Android.OS;
using Java.Lang;
using System;
using WebSocketSharp;

namespace WELTEVIA.APP.Classes
{
    public class clsQUADELIOSocket : Java.Lang.Object, Android.OS.IParcelable, Android.Runtime.IJavaObject, System.IDisposable, Android.OS.IParcelableCreator
    {
        private int mData;

        /// <summary>
        /// The endpoint is a static field built once per process, so every instance here connects
        /// with the same generated key until the process restarts.
        /// </summary>
        private WebSocket ws = new WebSocket(_endPoint);

        public clsQUADELIOSocket(Parcel ini)
        {
            mData = ini.ReadInt();
        }

        public int DescribeContents()
        {
            // Zero means the parcel holds no file descriptors.
            return 0; // Can be 1 if contains any fds (FileDescriptors) 
        }

        public void WriteToParcel(Parcel dest, [Android.Runtime.GeneratedEnum] ParcelableWriteFlags flags)
        {
            dest.WriteInt(mData);
        }

        //Since we implement the IParcelableCreator interface, we need to 
        //override the CreateFromParcel method which returns the 
        //Java.Lang.Object (which represents the Parcelable object).
        public Java.Lang.Object CreateFromParcel(Parcel source)
        {
            return new clsQUADELIOSocket(source);
        }

        //Since we implement the IParcelableCreator interface, we need to 
        //override the NewArray method which returns the 
        //Java.Lang.Object array (which represents the Parcelable object array).
        public Java.Lang.Object[] NewArray(int size)
        {
            return new clsQUADELIOSocket[size];
        }

        public clsQUADELIOSocket()
        {

        }

        public event WSOpen OnWSOpen;

        public event WSMessage OnWSMessage;

        public event WSError OnWSError;

        public event WSClose OnWSClose;

        /// <summary>
        /// store endpoint
        /// </summary>
        private static string _endPoint = (System.Environment.GetEnvironmentVariable("WELTEVIA_FEED_URL") ?? "wss://feed.example/ws.ashx") + "?key=" + Guid.NewGuid().ToString();

        /// <summary>
        /// Any exception while reading the state counts as not connected.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                try
                {
                    if (ws != null)
                        return ws.IsAlive;
                }
                catch (System.Exception)
                {

                }
                return false;
            }
        }

        /// <summary>
        /// delegate open
        /// </summary>
        /// <param name="text"></param>
        public delegate void WSOpen(string text);
        /// <summary>
        /// delegate message
        /// </summary>
        /// <param name="message"></param>
        public delegate void WSMessage(string message);
        /// <summary>
        /// delegate error
        /// </summary>
        /// <param name="text"></param>
        public delegate void WSError(string text);
        /// <summary>
        /// deletgate close
        /// </summary>
        /// <param name="text"></param>
        public delegate void WSClose(string text);

        /// <summary>
        /// Call this once before connecting; every call adds another set of handlers, and each
        /// event would then fire more than once. Every handler calls its event without a null
        /// check, so all four events need a subscriber first.
        /// </summary>
        public void SetWebSocketSharpEvents()
        {
            ws.EmitOnPing = false;
            ws.OnOpen += (sender, e) =>
            {
                OnWSOpen("Connection Status :: Connected *********");
            };
            ws.OnMessage += (sender, e) =>
            {
                // Pings come through as messages because EmitOnPing is off here.
                if (e.IsPing)
                    OnWSMessage("ping received");
                else
                    OnWSMessage(e.Data);
            };
            // After reporting the error, the socket is closed only while it is still alive, so an
            // error on a dead socket does not trigger a second close.
            ws.OnError += (sender, e) =>
            {
                OnWSError(e.Message);
                if (ws.IsAlive)
                    ws.Close();
            };
            // Codes 1006 and 1002 are passed up as bare numbers so listeners can tell them apart
            // from a normal disconnect, which gets a timestamped text.
            ws.OnClose += (sender, e) =>
            {
                if (e.Code == 1006)
                    OnWSClose("1006");
                else if (e.Code == 1002)
                    OnWSClose("1002");
                else
                    OnWSClose(string.Format("[{0}]: Disconnected from Websocket feed", DateTime.Now.ToString()));
                if (ws.IsAlive)
                    ws.Close();
            };
        }

        /// <summary>
        /// connect to the uri
        /// </summary>
        public bool ConnectSync()
        {
            if (ws.IsAlive == false)
            {
                ws.Connect();
                return true;
            }
            else
            {
                return false;
            }
        }

        public void Send(string msg)
        {
            ws.Send(msg);
        }

        public void CloseWebsocketConnection()
        {
            if (ws.IsAlive)
                ws.Close();
        }
    }
}
