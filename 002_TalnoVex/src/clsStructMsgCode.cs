/*
 * Defines the ushort message codes as compile-time constants in three ranges: 100 to 166, download
 * codes 1001 to 1027, and notifications 10001 to 10015. Every value is distinct and fits in a
 * ushort, so the codes can appear side by side as switch case labels. Because they are const, each
 * value is copied into the calling code at compile time, so changing one requires rebuilding its
 * callers.
 */
namespace TalnoVex
{
    /// <summary>
    /// The class holds only constants, so callers reference them as clsStructMsgCode.NAME without
    /// creating an instance.
    /// </summary>
    public class clsStructMsgCode
    {
        /// <summary>
        /// Listed first, but its value 150 fills the gap between ADD_UPDATE_CITY_ADMIN_MSG_CODE
        /// (149) and DELETE_CITY_ADMIN_MSG_CODE (151); a new code must not reuse it.
        /// </summary>
        public const ushort LOGIN_REQ_MSG_CODE = 150;
        /// <summary>
        /// ERROR takes 100, and 101 is left unassigned.
        /// </summary>
        public const ushort ERROR = 100;
        /// <summary>
        /// From here the values rise by one in listing order up to 128.
        /// </summary>
        public const ushort LOGIN_RES_MSG_CODE = 102;
        public const ushort EDIT_ORDER_CONFIRMATION_ADMIN_MSG_CODE = 103;
        public const ushort ADD_UPDATE_CLIENT_INFO_MSG_CODE = 104;
        public const ushort LOGOUT_ADMIN_MSG_CODE = 105;
        public const ushort KILL_APPLICAITON_MSG_CODE = 106;
        public const ushort LOGIN_RECONNECTION_REQ_RES = 107;
        public const ushort ADD_UPDATE_SPOT_SYMBOL_REQ_ADMIN_MSG_CODE = 108;
        public const ushort EXEC_NON_QUERY_RES_MSG_CODE = 109;
        public const ushort UPDATE_SYMBOL_BROKERAGE_REQ_ADMIN_MSG_CODE = 110;
        public const ushort ORDER_SUBMISSION_REQ_MSG_CODE = 111;
        public const ushort UPDATE_CONFIGURATION_ADMIN_MSG_CODE = 112;
        public const ushort DELETE_SPOT_SYMBOL_REQ_ADMIN_MSG_CODE = 113;
        public const ushort DELETE_NON_QUERY_RES_MSG_CODE = 114;
        public const ushort UPDATE_SPOT_SYMBOL_FORMULA_REQ_ADMIN_MSG_CODE = 115;
        public const ushort UPDATE_FORMULA_NON_QUERY_RES_MSG_CODE = 116;
        public const ushort UPDATE_ACCOUNT_REQ_ADMIN_MSG_CODE = 117;
        public const ushort DUAL_LOGIN_MSG_CODE = 118;
        public const ushort KILL_ALL_CLIENT_MSG_CODE = 119;
        public const ushort UPDATE_ACCOUNT_CLIENT_MSG_CODE = 120;
        public const ushort ORDER_CONFIRMATION_ACCEPT_ADMIN_MSG_CODE = 121;
        public const ushort ORDER_CONFIRMATION_DECLINE_ADMIN_MSG_CODE = 122;
        public const ushort UPDATE_TRADE_REMARK_MSG_CODE = 123;
        public const ushort MARKET_TRADE_CONFIRMATION_ADMIN_MSG_CODE = 124;
        public const ushort MARKET_TRADE_ACCEPT_ADMIN_MSG_CODE = 125;
        public const ushort MARKET_TRADE_DECLINE_ADMIN_MSG_CODE = 126;
        public const ushort MARKET_TRADE_EXECUTION_CLIENT_RES_MSG_CODE = 127;
        public const ushort ADD_UPDATE_UNIT_ADMIN_MSG_CODE = 128;
        /// <summary>
        /// 129 is skipped; the values rise by one again from 130 through 149.
        /// </summary>
        public const ushort MULTI_TRADE_ACCEPT_ADMIN_MSG_CODE = 130;
        public const ushort MULTI_TRADE_DECLINE_ADMIN_MSG_CODE = 131;
        public const ushort GET_TRADE_ENTRY_CLIENT_MSG_CODE = 132;
        public const ushort CANCEL_ORDER_MSG_CODE = 133;
        public const ushort EDIT_PENDING_ORDER_MSG_CODE = 134;
        public const ushort GET_ORDER_ENTRY_REQ_RES_ADMIN_MSG_CODE = 135;
        public const ushort GET_TRADE_ENTRY_REQ_RES_ADMIN_MSG_CODE = 136;
        public const ushort RESET_PASSWORD_SMS_MSG_CODE = 137;
        public const ushort RESET_PASSWORD_SMS_NOT_SENT_MSG_CODE = 138;
        public const ushort HEART_BEAT_MSG_CODE = 139;
        public const ushort SOCKET_SERVER_CLOSED_MSG_CODE = 140;
        public const ushort TRADING_MARKET_OPEN_BY_ADMIN_MSG_CODE = 141;
        public const ushort TRADING_MARKET_CLOSE_BY_ADMIN_MSG_CODE = 142;
        public const ushort CHANGE_PASSWORD_CLIENT_MSG_CODE = 143;
        public const ushort CHANGE_ALERTS_CLIENT_MSG_CODE = 144;
        public const ushort CHANGE_ALERTS_PERMISSION_ADMIN_MSG_CODE = 145;
        public const ushort ADD_UPDATE_FORMULA_GROUP_ADMIN_MSG_CODE = 146;
        public const ushort UPDATE_TRADE_MSG_CODE = 147;
        public const ushort DELETE_TRADE_MSG_CODE = 148;
        public const ushort ADD_UPDATE_CITY_ADMIN_MSG_CODE = 149;
        public const ushort DELETE_CITY_ADMIN_MSG_CODE = 151;
        /// <summary>
        /// Values continue by one from 151 through 166.
        /// </summary>
        public const ushort LIVE_RATE_MSG_CODE = 152;
        public const ushort LOGIN_CLIENT_REQ_MSG_CODE = 153;
        public const ushort LOGIN_RECONNECTION_CLIENT_REQ_RES = 154;
        public const ushort REGISTER_SYMBOL_MSG_CODE = 155;
        public const ushort All_CACHE_LIVE_RATE_MSG_CODE = 156;
        public const ushort DELETE_UNIT_ADMIN_MSG_CODE = 157;
        public const ushort DELETE_FORMULA_GROUP_ADMIN_MSG_CODE = 158;
        public const ushort CHANGE_PASSWORD_ADMIN_MSG_CODE = 159;
        public const ushort CANCEL_MULTI_ORDER_MSG_CODE = 160;
        public const ushort MULTI_ORDER_ACCEPT_ADMIN_MSG_CODE = 161;
        public const ushort MULTI_ORDER_DECLINE_ADMIN_MSG_CODE = 162;
        public const ushort RELOAD_ORDER_MSG_CODE = 163;
        public const ushort RELOAD_TRADE_MSG_CODE = 164;
        public const ushort SEND_NEWS_MSG_CODE = 165;
        /// <summary>
        /// 166 is the highest value in the first range, so 167 is the next unused code there.
        /// </summary>
        public const ushort SEND_MESSAGE_MSG_CODE = 166;

        /// <summary>
        /// Notification codes start at 10001, far above the other ranges, and run without gaps to
        /// 10015; the next one would be 10016.
        /// </summary>
        public const ushort FORMULA_GROUP_CHANGED_NOTIFICATION = 10001;
        public const ushort FORMULA_GROUP_DELETED_NOTIFICATION = 10002;
        public const ushort CITY_CHANGED_NOTIFICATION = 10003;
        public const ushort CITY_DELETED_NOTIFICATION = 10004;
        public const ushort UNIT_CHANGED_NOTIFICATION = 10005;
        public const ushort UNIT_DELETED_NOTIFICATION = 10006;
        public const ushort ACCOUNT_CHANGED_NOTIFICATION = 10007;
        public const ushort CLIENT_INFO_CHANGED_NOTIFICATION = 10008;
        public const ushort SYMBOL_INFO_CHANGED_NOTIFICATION = 10009;
        public const ushort FORMULA_CHANGED_NOTIFICATION = 10010;
        public const ushort BROKERAGE_CHANGED_NOTIFICATION = 10011;
        public const ushort TRADE_ENTRY_CHANGED_NOTIFICATION = 10012;
        public const ushort TRADE_ENTRY_DELETED_NOTIFICATION = 10013;
        public const ushort UPDATE_CONFIGURATION_NOTIFICATION = 10014;
        public const ushort VIEWER_START_STOP_NOTIFICATION = 10015;





        /// <summary>
        /// Download codes run without gaps from 1001; new ones must stay clear of both the 100 to
        /// 166 block and the 10001 block.
        /// </summary>
        public const ushort ERROR_CODE_DOWNLOAD = 1001;
        public const ushort CITY_INFO_DOWNLOAD = 1002;
        public const ushort PERMITTED_SYMBOL_ADMIN_DOWNLOAD = 1003;
        public const ushort TRADING_SESSION_DOWNLOAD = 1004;
        public const ushort LOTSIZE_DESC_DOWNLOAD = 1005;
        public const ushort MEASUREMENT_UNIT_DOWNLOAD = 1006;
        public const ushort BROKERAGE_DOWNLOAD = 1007;
        public const ushort FORMULA_GROUP_DOWNLOAD = 1008;
        public const ushort SPOT_SYMBOL_OF_ADMIN_DOWNLOAD = 1009;
        public const ushort PERMITTED_SYMBOL_CLIENT_DOWNLOAD = 1010;
        public const ushort CLIENT_INFO_DOWNLOAD = 1011;
        public const ushort ORDER_ENTRY_TODAY_DOWNLOAD = 1012;
        public const ushort TRADE_ENTRY_TODAY_DOWNLOAD = 1013;
        public const ushort ACCOUNT_ENTRY_DOWNLOAD = 1014;
        /// <summary>
        /// The net-position group takes 1015 to 1018 in order, although the names mix _MSG_CODE and
        /// _RES endings.
        /// </summary>
        public const ushort NET_POSITION_DOWNLOAD_ADMIN_MSG_CODE = 1015;
        public const ushort NET_POSITION_PREV_DOWNLOAD_RES = 1016;
        public const ushort NET_POSITION_ALL_DOWNLOAD_RES = 1017;
        public const ushort NET_POSITION_TODAY_DOWNLOAD_RES = 1018;
        public const ushort SURVEILLANCE_DOWNLOAD = 1019;
        public const ushort TRADEHISTORY_MSG_CODE = 1020;

        /// <summary>
        /// After the blank line the sequence continues at 1021 with no gap, and
        /// ORDER_ENTRY_DOWNLOAD at 1027 is the highest download code.
        /// </summary>
        public const ushort ADVANCECHART_MSG_CODE = 1021;
        public const ushort ADVANCECHART_DOWNLOAD_COMPLETED_MSG_CODE = 1022;
        public const ushort TRADE_ENTRY_DOWNLOAD = 1023;
        public const ushort ONLINE_CLIENT_DOWNLOAD = 1024;
        public const ushort NEWS_CATEGORY_DOWNLOAD = 1025;
        public const ushort NEWS_DOWNLOAD = 1026;
        public const ushort ORDER_ENTRY_DOWNLOAD = 1027;
    }
}
