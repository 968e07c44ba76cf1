/*
 * Holds shared constant values for the app: a workspace folder name, names of the files that store
 * workspace, order, trade, position, surveillance and news data, screen titles, a debug flag, font
 * sizes with matching display labels, and two adapter delay values.
 */
using System;

namespace WELTEVIA.APP.Classes
{
    /// <summary>
    /// With no access modifier this class is internal, so only code in this assembly can use its
    /// members, always through the type name.
    /// </summary>
    class clsConstant
    {
        public const string WS_DIR = "WorkSpace";
        public const string LOG_TAG = "WELTEVIA";

        public const string CONFIG_FILE = "config.ini";
        public const string WORKSPACE_FILE = "ws.xml";
        public const string ORDER_BOOK_FILE = "ob.xml";
        public const string TRADE_BOOK_FILE = "tb.xml";
        public const string NET_POSITION_FILE = "np.xml";
        public const string SURVEILLANCE_FILE = "su.xml";
        public const string NEWS_FILE = "news.xml";

        //Page Title
        public const String Form_Name_MarketWatch = "Market Watch";
        public const String Form_Name_Alert = "Alert";
        public const String Form_Name_AddChangeAlert = "Add Change Alert";
        public const String Form_Name_News = "News";
        public const String Form_Name_CustomCalculator = "Custom Calculator";
        public const String Form_Name_FormulaCalculator = "Formula";
        public const String Form_Name_Chart = "Chart";
        public const String Form_Name_Chart_View = "Chart View";
        public const String Form_Name_TradeHistory = "Trade History";
        public const String Form_Name_AboutUs = "About Us";
        public const String Form_Name_LogOff = "LogOff";
        public const String Form_Name_Home = "Home";
        public const String Form_Name_ContractInfo = "Contract Info";
        public const String Form_Name_ChangePassword = "Change Password";
        public const String Form_Name_AppSettings = "App Settings";
        /// <summary>
        /// This is a mutable static field, not a const, so any code can change it at run time and
        /// all later readers see the new value.
        /// </summary>
        public static bool ISDBUG = true;

        //Font size
        public const int FontSizeTiny = 7;
        /// <summary>
        /// Each numeric size pairs with the label of the same position below, for example
        /// FontSizeSmall 9 with "Small".
        /// </summary>
        public const int FontSizeSmall = 9;
        public const int FontSizeMediam = 11;
        public const int FontSizeLarge = 13;
        public const int FontSizeXLarge = 15;
        public const int FontSizeHuge = 18;

        //Font size String
        public const String FontSizeTinyStr = "Tiny";
        public const String FontSizeSmallStr = "Small";
        public const String FontSizeMediamStr = "Mediam";
        public const String FontSizeLargeStr = "Large";
        public const String FontSizeXLargeStr = "X-Large";
        public const String FontSizeHugeStr = "Huge";

        /// <summary>
        /// The header delay is twice the row delay, 4000 against 2000.
        /// </summary>
        public const int HEADER_ADAPTER_SLEEP = 4000;
        public const int ROW_ADAPTER_SLEEP = 2000;
    }
}
