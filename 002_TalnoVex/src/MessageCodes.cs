/*
 * Maps the app's own enum names onto the numeric constants of clsStructMsgCode and
 * clsConnectionStatus, so message codes and login or socket states can be switched on and cast by
 * name. Each member takes its constant's value at compile time. A constant that changes carries
 * its enum member with it, and one that does not fit the enum's underlying type stops the build.
 */
namespace TalnoVex
{
    /// <summary>
    /// Names the app gives to the codes of clsStructMsgCode.
    /// </summary>
    public enum GenericMessageCode : ushort
    {
        KillApp = clsStructMsgCode.KILL_APPLICAITON_MSG_CODE,
        DualLogIn = clsStructMsgCode.DUAL_LOGIN_MSG_CODE,
        KeepAlivePacketEndUser = clsStructMsgCode.HEART_BEAT_MSG_CODE,
        ReUserLogOnRequest = clsStructMsgCode.LOGIN_RECONNECTION_CLIENT_REQ_RES,
        AccountDetailPreviousDays = clsStructMsgCode.NET_POSITION_PREV_DOWNLOAD_RES,
        AccountDetailAllDaysInterval = clsStructMsgCode.NET_POSITION_ALL_DOWNLOAD_RES,
        AccountDetailCurrentDay = clsStructMsgCode.NET_POSITION_TODAY_DOWNLOAD_RES,
        TrialBalance = clsStructMsgCode.SURVEILLANCE_DOWNLOAD
    }

    /// <summary>
    /// Codes of notices aimed at the client: password changed, trading alerts changed, orders to
    /// reload. Being ushort like the packet codes, a received code casts straight to a member.
    /// </summary>
    public enum ClientMessageType : ushort
    {
        cmtChangePasswordNotification = clsStructMsgCode.CHANGE_PASSWORD_CLIENT_MSG_CODE,
        cmtChangeTradingAlert = clsStructMsgCode.CHANGE_ALERTS_CLIENT_MSG_CODE,
        cmtReLoadOrder = clsStructMsgCode.RELOAD_ORDER_MSG_CODE
    }

    /// <summary>
    /// Codes the app sends to ask for downloads (error texts, sessions, lot sizes, symbols, orders,
    /// trades, history, charts, news). As ushort they hold the 16-bit codes of clsStructMsgCode
    /// without loss.
    /// </summary>
    public enum RequestOutCode : ushort
    {
        ErrorCodeDownloadRequest = clsStructMsgCode.ERROR_CODE_DOWNLOAD,
        TradingSessionDownloadRequest = clsStructMsgCode.TRADING_SESSION_DOWNLOAD,
        LotSizeDescDownloadRequest = clsStructMsgCode.LOTSIZE_DESC_DOWNLOAD,
        MeasurementUnitDownloadRequest = clsStructMsgCode.MEASUREMENT_UNIT_DOWNLOAD,
        BrokerageDownloadRequest = clsStructMsgCode.BROKERAGE_DOWNLOAD,
        StartDownload = clsStructMsgCode.PERMITTED_SYMBOL_CLIENT_DOWNLOAD,
        OrderEntryTodayDownloadRequest = clsStructMsgCode.ORDER_ENTRY_TODAY_DOWNLOAD,
        TradeEntryTodayDownloadRequest = clsStructMsgCode.TRADE_ENTRY_TODAY_DOWNLOAD,
        ClientLimitationNGPGetRequest = clsStructMsgCode.NET_POSITION_DOWNLOAD_ADMIN_MSG_CODE,
        HistoryDataDownloadRequest = clsStructMsgCode.TRADEHISTORY_MSG_CODE,
        AdvanceChartDataRequest = clsStructMsgCode.ADVANCECHART_MSG_CODE,
        AdvanceChartDataRequestEnd = clsStructMsgCode.ADVANCECHART_DOWNLOAD_COMPLETED_MSG_CODE,
        OrderAndTradeEntryDownloadRequest = clsStructMsgCode.TRADE_ENTRY_DOWNLOAD,
        NewsCategoryDownloadRequest = clsStructMsgCode.NEWS_CATEGORY_DOWNLOAD,
        NewsDownloadRequest = clsStructMsgCode.NEWS_DOWNLOAD
    }

    /// <summary>
    /// Names the app gives to the values of clsLIBGlobalVar.CurLoginStateVar (clsConnectionStatus).
    /// </summary>
    public enum ConnectionStatus
    {
        CONNECTED = clsConnectionStatus.CONNECTED
    }

    /// <summary>
    /// Byte-sized login state. ClientLogIn holds the same number as ConnectionStatus.CONNECTED,
    /// enumSocketStatus.Connected and LoginState.AppLogin, so a value compared or cast across these
    /// types keeps its meaning.
    /// </summary>
    public enum enumLogOnState : byte
    {
        ClientLogIn = clsConnectionStatus.CONNECTED,
        ClientLogOff = clsConnectionStatus.TERMINATE
    }

    public enum enumSocketStatus : byte
    {
        Connected = clsConnectionStatus.CONNECTED,
        Disconnected = clsConnectionStatus.DISCONNECTED
    }

    /// <summary>
    /// Plain int constant of the connected state, for code that compares against
    /// clsConnectionStatus values without an enum cast.
    /// </summary>
    public class LoginState
    {
        public const int AppLogin = clsConnectionStatus.CONNECTED;
    }
}
