/*
 * Holds per-connection data for a socket peer: the socket, a fixed receive buffer, bytes received
 * but not yet taken as a packet, user and timing details, and a concurrent symbol map. Most
 * property setters raise PropertyChanged with the property's name so subscribers learn which value
 * changed.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Net.Sockets;

namespace TalnoVex
{
    public class clsTcpState : System.ComponentModel.INotifyPropertyChanged
    {
        public byte[] buffer;
        /// <summary>
        /// Field initializers run before the constructor body, so this already holds 256000 when
        /// the constructor allocates buffer; being readonly, it never changes afterward.
        /// </summary>
        public readonly int bufferSize = 256000;
        private uint _UserID;
        private bool _IsAdmin;
        private bool _IsPrimary;
        private string _IP;
        public Socket wSocket;
        private DateTime _LastLoginTime;
        private DateTime _ReconnectionTime;
        private ushort _AppType;
        private DateTime _LastPacketTime;
        /// <summary>
        /// Bytes of this connection received and not yet taken as a whole packet.
        /// </summary>
        internal byte[] _dataByteSocket;

        /// <summary>
        /// Key is Symbol ID and Value is FTID
        /// </summary>
        public ConcurrentDictionary<uint, uint> lstSymbols;

        /// <summary>
        /// User ID
        /// </summary>
        public uint UserID
        {
            get { return _UserID; }
            // Unlike the other setters, setting UserID raises no PropertyChanged event.
            set { _UserID = value; }
        }

        /// <summary>
        /// User Admin Status
        /// </summary>
        public bool IsAdmin
        {
            get { return _IsAdmin; }
            set { _IsAdmin = value; OnChanged(this, "IsAdmin"); }
        }

        public bool IsPrimary
        {
            get
            {
                return _IsPrimary;
            }
            set
            {
                _IsPrimary = value;
                OnChanged(this, "IsPrimary");
            }
        }

        /// <summary>
        /// IP Address Of User
        /// </summary>
        public string IP
        {
            get { return _IP; }
            set { _IP = value; OnChanged(this, "IP"); }
        }

        /// <summary>
        /// Last Login Time
        /// </summary>
        public DateTime LastLoginTime
        {
            get { return _LastLoginTime; }
            set { _LastLoginTime = value; OnChanged(this, "LastLoginTime"); }
        }

        public DateTime ReconnectionTime
        {
            get { return _ReconnectionTime; }
            set { _ReconnectionTime = value; OnChanged(this, "ReconnectionTime"); }
        }

        public ushort AppType
        {
            get
            {
                return _AppType;
            }

            set
            {
                _AppType = value; OnChanged(this, "AppType");
            }
        }

        public DateTime LastPacketTime
        {
            get
            {
                return _LastPacketTime;
            }

            set
            {
                _LastPacketTime = value;
                OnChanged(this, "LastPacketTime");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnChanged(object sender, string changed)
        {
            // Nothing is raised while no handler is attached, and every call passes this instance
            // as sender.
            if (PropertyChanged != null)
            {
                PropertyChanged(sender, new PropertyChangedEventArgs(changed));
            }
        }

        public clsTcpState()
        {
            buffer = new byte[bufferSize];
            _IP = string.Empty;
            // AppType starts at 1 and IP at an empty string; the other fields keep default values,
            // so wSocket and _dataByteSocket stay null until assigned.
            _AppType = 1;
            lstSymbols = new ConcurrentDictionary<uint, uint>();
        }
    }
}
