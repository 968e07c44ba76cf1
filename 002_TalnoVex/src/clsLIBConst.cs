using System;
using System.Linq;

namespace TalnoVex
{
    public class clsLIBConst
    {

        /// <summary>
        /// Server ip binding port
        /// </summary>
        public const int SOCKET_PORT = 8014;


        /// <summary>
        /// Server ip binding port for sending Big Size data like file as file download
        /// </summary>
        public const int SOCKET_DOWNLOAD_PORT = 8015;


        /// <summary>
        /// Message Header size
        /// </summary>
        public const UInt16 MESSAGE_HEADER_SIZE = 6;

        /// <summary>
        /// The Minimum message size to be compressed
        /// </summary>
        public const UInt16 MIN_COMPRESS_SIZE = 9;


        /// <summary>
        /// Keep Packet send timer interval in miliseconds
        /// </summary>
        public const int KEEP_ALIVE_TIMER_INTERVAL = 7000;

        /// <summary>
        /// Last Packet Receive Timeout in miliseconds
        /// </summary>
        public const int LAST_PACKET_RECIEVE_TIMEOUT_MS = 22000;



        /// <summary>
        /// Reconnection Timer Interval in miliseconds
        /// </summary>
        public const int RECONNECTION_TIMER_INTERVAL = 5000;


        /// <summary>
        /// Custom error code range
        /// </summary>
        public const int CUSTOM_ERROR_CODE_START = 10000;
        /// <summary>
        /// Custom error codes are meant to lie within 10000 to 32000.
        /// </summary>
        public const int CUSTOM_ERROR_CODE_END = 32000;


        /// <summary>
        /// Config file name
        /// </summary>
        public const string CONFIG_FILE = "config.ini";


        /// <summary>
        /// Order process by form flag from here
        /// </summary>
        public const string ENTER_BY_ADMIN = "Entered by admin";
        /// <summary>
        /// Texts that mark an order as entered or modified from the admin form.
        /// </summary>
        public const string MODIFY_BY_ADMIN = "Modifiyed by admin";


        /// <summary>
        /// No live for place order
        /// </summary>
        public const UInt64 PLACED_ORDER_NO = 999999999999999;

        /// <summary>
        /// Fixed display texts for server state and order price type.
        /// </summary>
        public const string TRADING_SERVER_OPEN_TEXT = "Trading Server Open";
        public const string TRADING_SERVER_CLOSED_TEXT = "Trading Server Closed";
        public const string ORDER_PRICE_LIMIT_TEXT = "Limit";
        public const string ORDER_PRICE_MARKET_TEXT = "MKT";

    }
}
