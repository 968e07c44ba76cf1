/*
 * Holds the app's process-wide state as static fields: the two main activities, market and account
 * tables keyed by symbol ID, symbol name or order number, user and session values, display
 * settings, and a handler bound to the main looper. The ConcurrentDictionary tables allow reads
 * and writes from several threads at once. The List fields are plain lists and must not change
 * while another thread reads them. Every field lives as long as the process, so values from one
 * login stay until code overwrites or clears them.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using WELTEVIA.APP.DataHolder;
using TalnoVex.DataHolder;
using TalnoVex.Network;
using static TalnoVex.StructureDataType;
using clsLotDescription = WELTEVIA.APP.DataHolder.clsLotDescription;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace WELTEVIA.APP.Classes
{
    class clsStatic
    {
        /// <summary>
        /// These static references keep their activities reachable until they are overwritten.
        /// </summary>
        public static MainActivity contextMainActivity;
        public static MDIActivity contextMDIActivity;
        /// <summary>
        /// Keyed by the spot symbol ID that clsCommon.GetSpotSymbolID returns; clsLiveRateOperation
        /// reads bid and ask prices from here.
        /// </summary>
        public static ConcurrentDictionary<uint, clsLiveRateHolder> cDictSymbolWithLiveRate = new ConcurrentDictionary<uint, clsLiveRateHolder>();
        public static ConcurrentDictionary<string, clsMeasurementUnit> cDictMeasurementUnit = new ConcurrentDictionary<string, clsMeasurementUnit>();
        /// <summary>
        /// May hold several entries per symbol; clsNetPositionManager chooses among them by
        /// StartDate while holding its own lock.
        /// </summary>
        public static List<clsLotDescription> lstLotDesc = new List<clsLotDescription>();
        public static List<clsBrokerageHolder> lstBrokerage = new List<clsBrokerageHolder>();
        public static ConcurrentDictionary<uint, clsSpotSymbolHolder> cDictSpotSymbolNew = new ConcurrentDictionary<uint, clsSpotSymbolHolder>();
        public static ConcurrentDictionary<string, clsSpotSymbolHolder> cDictSpotSymbol = new ConcurrentDictionary<string, clsSpotSymbolHolder>();
        /// <summary>
        /// clsSurvielanceManager reads and writes only index 0, so while this list is empty each of
        /// its updates throws and is logged.
        /// </summary>
        public static List<clsSurveillanceHolder> lstSurveillance = new List<clsSurveillanceHolder>();
        public static ConcurrentDictionary<UInt64, clsOrderEntryHolder> cDictOrderBook = new ConcurrentDictionary<UInt64, clsOrderEntryHolder>();
        public static ConcurrentDictionary<UInt64, clsTradeEntryHolder> cDictTradeBook = new ConcurrentDictionary<UInt64, clsTradeEntryHolder>();
        public static ConcurrentDictionary<string, clsSymbolTradingSessionHolder> cDictSymbolTradingSession = new ConcurrentDictionary<string, clsSymbolTradingSessionHolder>();
        /// <summary>
        /// All three net-position tables are keyed by symbol string, and LiveRateNetPosition
        /// accepts any of them as its dictionary. The surveillance totals sum only
        /// cDictNetPositionAll.
        /// </summary>
        public static ConcurrentDictionary<string, clsNetPositionHolder> cDictNetPositionPrev = new ConcurrentDictionary<string, clsNetPositionHolder>();
        public static ConcurrentDictionary<string, clsNetPositionHolder> cDictNetPositionAll = new ConcurrentDictionary<string, clsNetPositionHolder>();
        public static ConcurrentDictionary<string, clsNetPositionHolder> cDictNetPositionToday = new ConcurrentDictionary<string, clsNetPositionHolder>();
        public static ConcurrentDictionary<string, clsAlertSymbolListHolder> cDictAlertSymbol = new ConcurrentDictionary<string, clsAlertSymbolListHolder>();
        public static bool IsInternetDown = false;
        public static bool InitializationComplete = false;

        internal static string sAdminID;
        internal static int iActionBarTitle;
        internal static uint iUserID = 0;
        internal static string sPassword = "";
        internal static bool isTradingSwitchON = false;

        public static string ConnectedServerIP;
        /// <summary>
        /// Created on the main looper, so work posted through it runs on the UI thread whichever
        /// thread posts it.
        /// </summary>
        static public Handler mHandler = new Handler(Looper.MainLooper);
        public static bool IsForceClose = false;
        public static bool IsOrderCofirmationRequired = true;
        public static string DefaultOrderPrice = "Limit";
        public static float objDensity;
        public static bool IsOrderFormOpened = false;

        public static Android.Graphics.Typeface TypeFaceArialBold = null;
        public static Android.Graphics.Typeface TypeFaceArial = null;

        public static string sWhatsAppNo = "";
        public static Android.Graphics.Color BuyFormColor, SellFormColor;

        public static string sSpotEmailFrom, sSpotEmailDisplayNameFrom, sSpotEmailPasswordFrom, sSpotEmailServerFrom, sSpotEmailTo, sSpotEmailDisplayNameTo;
        public static clsDownload objDownload;
        /// <summary>
        /// Supplies the account name and the MTM limit percentage for the surveillance update,
        /// which throws and logs until this is set.
        /// </summary>
        public static LogonResponseClient objLogonResponseClient;
        public static bool IsTradeHistoryVisible;
        public static string sExpireDate;
        public static bool IsChartVisible, IsNewsVisible;
        internal static bool isAutoLogin;
    }
}
