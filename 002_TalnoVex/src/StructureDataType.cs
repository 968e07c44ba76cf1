/*
 * Declares the fixed binary layouts of a message protocol: logon and re-logon, configuration,
 * master data such as cities, units, formulas, symbols and clients, and orders, trades, alerts,
 * live rates and download requests. Every message struct except MessageHeader itself begins with
 * MessageHeader or with MessageHeaderDownload, which starts with it, so the first six bytes of any
 * of these messages share one shape. Each field has a MarshalAs type that fixes its unmanaged
 * width, and strings are fixed-size byte buffers. The order and size of the fields therefore are
 * the wire layout. The types hold no logic; they are plain data for the interop marshaller.
 */
using System;
using System.Runtime.InteropServices;

namespace TalnoVex
{
    /// <summary>
    /// A container for the nested types, with no fields or methods of its own. None of the nested
    /// structs carries a StructLayout attribute, so C# gives them sequential layout with default
    /// packing and the ANSI character set. When marshalled, each field is aligned to its natural
    /// size and padding bytes are inserted between fields. Any peer that reads or writes these
    /// bytes must use the same alignment.
    /// </summary>
    public class StructureDataType
    {
        /// <summary>
        /// The ushort underlying type matches the width of MessageHeader.shMessageCode, so a member
        /// can be cast straight into that field. The values come from clsStructMsgCode, so those
        /// must be compile-time constants that fit in 16 bits.
        /// </summary>
        public enum MessageType : ushort
        {
            ORDERBOOK_CLIENT = clsStructMsgCode.ORDER_SUBMISSION_REQ_MSG_CODE,
            EDIT_ORDER_ENTRY_CLIENT_REQ = clsStructMsgCode.EDIT_PENDING_ORDER_MSG_CODE,
            MSG_TRADING_ALERT_REQ = clsStructMsgCode.CHANGE_ALERTS_CLIENT_MSG_CODE
        }

        /// <summary>
        /// Three unsigned 16-bit values, six bytes in all with no inner padding. Embedded in
        /// another struct, its alignment is two. A four-byte field that follows it therefore starts
        /// at offset 8, after two pad bytes, not at offset 6.
        /// </summary>
        public struct MessageHeader
        {

            /// <summary>
            /// Identifies which layout the rest of the message has; the MessageType members are
            /// some of these codes.
            /// </summary>
            [MarshalAs(UnmanagedType.U2)]
            public ushort shMessageCode;
            /// <summary>
            /// Held in 16 bits, so the largest size this field can express is 65535.
            /// </summary>
            [MarshalAs(UnmanagedType.U2)]
            public ushort shMessageSize;
            [MarshalAs(UnmanagedType.U2)]
            public ushort shErrorCode;
        }
        /// <summary>
        /// ByValTStr buffers keep at most SizeConst minus one characters plus a terminating null,
        /// and longer strings are cut short. Here that means 8 password characters, 10 for sAdminID
        /// and 50 for sDeviceInfo.
        /// </summary>
        public struct LogonRequestClient //1
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U4)]
            public uint iUserID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
            public string sPassword;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
            public string sAdminID;
            /// <summary>
            /// A four-byte IEEE single, so a version number stored here keeps only about seven
            /// significant digits.
            /// </summary>
            [MarshalAs(UnmanagedType.R4)]
            public float fApplicationVersion;
            [MarshalAs(UnmanagedType.U2)]
            public ushort iAppType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 51)]
            public string sDeviceInfo;
        }

        /// <summary>
        /// Under the default layout this marshals to 28 bytes. The header takes 0–5, two pad bytes
        /// follow, iUserID takes 8–11 and the 9-byte password 12–20. Three pad bytes then put the
        /// float at 24–27.
        /// </summary>
        public struct LogonRequestAdmin //2
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U4)]
            public uint iUserID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
            public string sPassword;
            [MarshalAs(UnmanagedType.R4)]
            public float fApplicationVersion;

        }

        /// <summary>
        /// The access key buffer here is 40 bytes, or 39 characters. LogonResponseClient and
        /// LogonResponseAdmin use 45 bytes and MessageHeaderDownload uses 38. A key moved from a
        /// larger buffer into a smaller one is truncated to the smaller capacity.
        /// </summary>
        public struct ReLogonRequestClient //3
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U4)]
            public uint iUserID;
            [MarshalAs(UnmanagedType.U4)]
            public uint iExpireDate;
            [MarshalAs(UnmanagedType.U4)]
            public uint iLoginTime;
            [MarshalAs(UnmanagedType.U4)]
            public uint iOrderUpdateTime;
            /// <summary>
            /// iAppType sits between the time fields and the key, so this struct's sAccessKey
            /// starts at offset 26.
            /// </summary>
            [MarshalAs(UnmanagedType.U2)]
            public ushort iAppType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
            public string sAccessKey;


        }

        /// <summary>
        /// Has the same fields as ReLogonRequestClient without iAppType, so the key here starts at
        /// offset 24 instead of 26. The two layouts line up only through iOrderUpdateTime.
        /// </summary>
        public struct ReLogonRequestAdmin //4
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U4)]
            public uint iUserID;
            [MarshalAs(UnmanagedType.U4)]
            public uint iExpireDate;
            [MarshalAs(UnmanagedType.U4)]
            public uint iLoginTime;
            [MarshalAs(UnmanagedType.U4)]
            public uint iOrderUpdateTime;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
            public string sAccessKey;
        }

        /// <summary>
        /// Under the default layout this marshals to 168 bytes. The 30-byte name covers 6–35 and
        /// the float 36–39. The 45-byte key covers 42–86, so iExpireDate is padded to 88. The nine
        /// trailing one-byte flags cover 108–116, and sBlockMessage covers 117–167.
        /// </summary>
        public struct LogonResponseClient //5
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
            public string sName;
            [MarshalAs(UnmanagedType.R4)]
            public float fMTMLimit;
            [MarshalAs(UnmanagedType.U2)]
            public ushort shReasonCode;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 45)]
            public string sAccessKey;
            [MarshalAs(UnmanagedType.U4)]
            public uint iExpireDate;
            [MarshalAs(UnmanagedType.U2)]
            public ushort shDaysLeft;
            [MarshalAs(UnmanagedType.U2)]
            public ushort shLogonStatus;
            /// <summary>
            /// I1 makes each bool a single byte: true is written as 1, and any nonzero byte reads
            /// back as true.
            /// </summary>
            [MarshalAs(UnmanagedType.I1)]
            public bool bDDEAllowed;
            [MarshalAs(UnmanagedType.I1)]
            public bool bTradeHistoryAllowed;
            [MarshalAs(UnmanagedType.I1)]
            public bool bChartAllowed;
            [MarshalAs(UnmanagedType.I1)]
            public bool bNewsAllowed;
            [MarshalAs(UnmanagedType.R4)]
            public float fAppVersion;
            [MarshalAs(UnmanagedType.U4)]
            public uint iLoginTime;
            [MarshalAs(UnmanagedType.I1)]
            public bool bIsTradingMarketStatus;
            [MarshalAs(UnmanagedType.I1)]
            public bool bIsSmsAlertOn;
            [MarshalAs(UnmanagedType.I1)]
            public bool bIsVoiceAlertOn;
            [MarshalAs(UnmanagedType.I1)]
            public bool bIsEmailAlertOn;
            [MarshalAs(UnmanagedType.I1)]
            public bool bIsSmsAlertAllowed;
            [MarshalAs(UnmanagedType.I1)]
            public bool bIsVoiceAlertAllowed;
            [MarshalAs(UnmanagedType.I1)]
            public bool bIsEmailAlertAllowed;
            [MarshalAs(UnmanagedType.I1)]
            public bool bIsResetPassword;
            [MarshalAs(UnmanagedType.I1)]
            public bool bIsBlocked;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 51)]
            public string sBlockMessage;
        }

        /// <summary>
        /// Reuses the 45-byte access key size of LogonResponseClient, but the admin name buffer is
        /// only 11 bytes, or 10 characters.
        /// </summary>
        public struct LogonResponseAdmin //6
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U4)]
            public uint iPrimaryAdmin;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
            public string sPrimaryAdminName;
            [MarshalAs(UnmanagedType.U2)]
            public ushort shReasonCode;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 45)]
            public string sAccessKey;
            [MarshalAs(UnmanagedType.U4)]
            public uint iExpireDate;
            [MarshalAs(UnmanagedType.U2)]
            public ushort shLogonStatus;
            [MarshalAs(UnmanagedType.U4)]
            public uint LoginTime;
            [MarshalAs(UnmanagedType.R4)]
            public float fAppVersion;
            /// <summary>
            /// Embeds a whole UpdateConfiguration, including that struct's own MessageHeader. The
            /// configuration block inside this response therefore begins with a second six-byte
            /// header.
            /// </summary>
            [MarshalAs(UnmanagedType.Struct)]
            public UpdateConfiguration structUpdateConfiguration;


        }
        /// <summary>
        /// Marshals to 12 bytes: the header, two pad bytes, and the float at offset 8.
        /// </summary>
        public struct AccountUpdateClient //24
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.R4)]
            public float fAmount;
        }
        /// <summary>
        /// Holds only a 32-bit count and no payload array, so any bytes this count describes lie
        /// outside the struct's marshalled size of 12 bytes.
        /// </summary>
        public struct DynamincDataLength //17
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U4)]
            public uint iDataLength;

        }

        public struct ViewerReqRes
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U4)]
            public uint iClientID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string sConnectIP;
            [MarshalAs(UnmanagedType.U2)]
            public ushort iPort;
            /// <summary>
            /// A one-byte flag, so the struct ends at offset 24. After padding to four-byte
            /// alignment it marshals to 28 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.I1)]
            public bool bIsStart;
        }

        /// <summary>
        /// Extends the common header with a user id and a 38-byte key, 37 characters. Marshalled,
        /// the header takes 0–5, iUserID 8–11 and the key 12–49, padded to 52 bytes in all.
        /// Download requests embed this struct where other messages embed MessageHeader.
        /// </summary>
        public struct MessageHeaderDownload
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U4)]
            public uint iUserID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 38)]
            public string sAccessKey;
        }

        /// <summary>
        /// Made of the download header alone, so it marshals to the same 52 bytes as
        /// MessageHeaderDownload.
        /// </summary>
        public struct DownloadRequest //29
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeaderDownload structHeader;
        }

        /// <summary>
        /// iDate follows the embedded download header at offset 52, after that header's trailing
        /// padding, for a total of 56 bytes.
        /// </summary>
        public struct AccountDownloadRequest //25
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeaderDownload structHeader;
            [MarshalAs(UnmanagedType.U4)]
            public uint iDate;

        }

        /// <summary>
        /// The 9-byte password buffer, 8 characters, has the same size as those in both logon
        /// requests.
        /// </summary>
        public struct ChangePasswordNotificationToAdmin //28
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U4)]
            public uint iUserID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
            public string sPassword;
        }

        /// <summary>
        /// Mixes one-byte bools and chars with 16- and 32-bit fields, so the marshaller inserts
        /// several single pad bytes between them. Reordering or resizing any field moves every
        /// later offset. The same layout travels alone and embedded in LogonResponseAdmin.
        /// </summary>
        public struct UpdateConfiguration //30
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.I1)]
            public bool bIsMarketStarted;
            [MarshalAs(UnmanagedType.I1)]
            public bool bIsOrderConfirmRequired;
            [MarshalAs(UnmanagedType.I1)]
            public bool bIsAutoOrderConfirmaionAcceptDefault;
            /// <summary>
            /// Seconds are held in 16 bits, up to 65535; iAutoTradeConfirmationAfterSecond and
            /// iOffQuoteTimeSecond have the same range.
            /// </summary>
            [MarshalAs(UnmanagedType.U2)]
            public ushort iAutoOrderConfirmationAfterSecond;
            [MarshalAs(UnmanagedType.I1)]
            public bool bIsTradeConfirmRequired;
            [MarshalAs(UnmanagedType.I1)]
            public bool bIsAutoTradeConfirmaionAcceptDefault;
            [MarshalAs(UnmanagedType.U2)]
            public ushort iAutoTradeConfirmationAfterSecond;
            /// <summary>
            /// 7 bytes, so at most 6 characters.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
            public string sOrderPriceMethod;
            /// <summary>
            /// A managed char marshalled as U1 takes one byte, so only characters that fit in a
            /// single ANSI byte come through.
            /// </summary>
            [MarshalAs(UnmanagedType.U1)]
            public char cBuyOrderPriceField;
            [MarshalAs(UnmanagedType.U1)]
            public char cSellOrderPriceField;
            [MarshalAs(UnmanagedType.U2)]
            public ushort iBuyOrderTick;
            [MarshalAs(UnmanagedType.U2)]
            public ushort iSellOrderTick;
            [MarshalAs(UnmanagedType.I1)]
            public bool bIsOffQuoteChecked;
            [MarshalAs(UnmanagedType.U2)]
            public ushort iOffQuoteTimeSecond;
            /// <summary>
            /// Milliseconds held in 32 bits, wider than the 16-bit second counts in this struct.
            /// </summary>
            [MarshalAs(UnmanagedType.U4)]
            public uint iMarketTradeWaitMS;
            [MarshalAs(UnmanagedType.I1)]
            public bool bIsSmsAlertAllowed;
            [MarshalAs(UnmanagedType.I1)]
            public bool bIsVoiceAlertAllowed;
            [MarshalAs(UnmanagedType.I1)]
            public bool bIsEmailAlertAllowed;
            [MarshalAs(UnmanagedType.U2)]
            public ushort iOrderReasonCode;
            [MarshalAs(UnmanagedType.U2)]
            public ushort iTradeReasonCode;
            /// <summary>
            /// Only a count; no array follows inside the struct, so counted bytes are not part of
            /// its marshalled size.
            /// </summary>
            [MarshalAs(UnmanagedType.U2)]
            public ushort iDataLength;


        }

        /// <summary>
        /// Unlike the uint symbol and client ids elsewhere, the city id is a signed Int32, and
        /// AddEditCity and AddChangeClientInfo also carry it that way. The three prices are
        /// four-byte floats.
        /// </summary>
        public struct AddEditFormulaGorup //31
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.I4)]
            public Int32 iCityId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string sGroupName;
            [MarshalAs(UnmanagedType.R4)]
            public float fLast;
            [MarshalAs(UnmanagedType.R4)]
            public float fBid;
            [MarshalAs(UnmanagedType.R4)]
            public float fAsk;
            [MarshalAs(UnmanagedType.I1)]
            public bool IsUseAskAsLast;
            [MarshalAs(UnmanagedType.I1)]
            public bool IsAdd;
            

        }

        /// <summary>
        /// The three formula buffers are 200 bytes each, 199 characters, and take 600 bytes.
        /// Marshalled, iSymbolID covers 8–11, the formulas 12–611 and the three rounding values
        /// 612–617. Padding then brings the struct to 620 bytes.
        /// </summary>
        public struct UpdateFourmula //32
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U4)]
            public uint iSymbolID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 200)]
            public string sLastFormula;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 200)]
            public string sBidFormula;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 200)]
            public string sAskFormula;
            [MarshalAs(UnmanagedType.U2)]
            public ushort shLastRound;
            [MarshalAs(UnmanagedType.U2)]
            public ushort shBidRound;
            [MarshalAs(UnmanagedType.U2)]
            public ushort shAskRound;

        }

        /// <summary>
        /// City names get 26 bytes, 25 characters, the same buffer size as symbol names in
        /// AddChangeSpotSymbol.
        /// </summary>
        public struct AddEditCity //33
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.I4)]
            public Int32 iCityId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 26)]
            public string sCityName;

        }

        /// <summary>
        /// The new and old unit names are separate 20-byte buffers of 19 characters each, carried
        /// in the same message.
        /// </summary>
        public struct AddEditUnit //34
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string sNewUnit;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string sOldUnit;
        }

        /// <summary>
        /// Its string buffers alone take 9+30+150+13+13+50+50+25+51 = 391 bytes, and each holds one
        /// character fewer than its size. Strings past those limits are truncated when marshalled.
        /// </summary>
        public struct AddChangeClientInfo //35
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U4)]
            public uint iClientID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
            public string sPassword;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
            public string sName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 150)]
            public string sAddress;
            [MarshalAs(UnmanagedType.I4)]
            public Int32 iCityId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
            public string sMobile;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
            public string sPhone;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string sEmail;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string sCompany;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
            public string sContactPerson;
            [MarshalAs(UnmanagedType.U4)]
            public uint iExpireDate;
            /// <summary>
            /// A 16-bit count stored in the record; no symbol list is part of this struct.
            /// </summary>
            [MarshalAs(UnmanagedType.U2)]
            public ushort shUserSymbolsLength;
            [MarshalAs(UnmanagedType.R4)]
            public float fMTMLimit;
            [MarshalAs(UnmanagedType.I1)]
            public bool bIsAdd;
            [MarshalAs(UnmanagedType.I1)]
            public bool bIsKillUser;
            [MarshalAs(UnmanagedType.I1)]
            public bool bIsSmsAlertAllowed;
            [MarshalAs(UnmanagedType.I1)]
            public bool bIsVoiceAlertAllowed;
            [MarshalAs(UnmanagedType.I1)]
            public bool bIsEmailAlertAllowed;
            [MarshalAs(UnmanagedType.I1)]
            public bool bIsResetPassword;
            [MarshalAs(UnmanagedType.I1)]
            public bool bIsBlock;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 51)]
            public string sBlockMessage;
        }

        /// <summary>
        /// Under the default layout this marshals to 180 bytes. The 26-byte symbol and 100-byte
        /// description cover 6–131, and shValueDate covers 132–133. The one-byte chars at 140 and
        /// 160 are each followed by padding before the next aligned field. iDynamicDataLength lands
        /// at 176.
        /// </summary>
        public struct AddChangeSpotSymbol //36
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 26)]
            public string sSymbol;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
            public string sDesc;
            [MarshalAs(UnmanagedType.U2)]
            public ushort shValueDate;
            [MarshalAs(UnmanagedType.U4)]
            public uint iExpireDate;
            /// <summary>
            /// cDateApply and cMarginApply are one-byte characters, as with the char fields in
            /// UpdateConfiguration.
            /// </summary>
            [MarshalAs(UnmanagedType.U1)]
            public char cDateApply;
            [MarshalAs(UnmanagedType.U2)]
            public ushort shMaxLotSize;
            [MarshalAs(UnmanagedType.U4)]
            public uint iSymbolID;
            [MarshalAs(UnmanagedType.R4)]
            public float fIncDec;
            [MarshalAs(UnmanagedType.R4)]
            public float fMarginLot;
            [MarshalAs(UnmanagedType.R4)]
            public float fMarginPercent;
            [MarshalAs(UnmanagedType.U1)]
            public char cMarginApply;
            [MarshalAs(UnmanagedType.R4)]
            public float fDPR;
            [MarshalAs(UnmanagedType.R4)]
            public float fIPR;
            [MarshalAs(UnmanagedType.I1)]
            public bool bIsAdd;
            [MarshalAs(UnmanagedType.U4)]
            public uint iDynamicDataLength;
        }

        /// <summary>
        /// A message with no fields past the header marshals to exactly six bytes through this
        /// struct.
        /// </summary>
        public struct HeaderOnly
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;

        }

        /// <summary>
        /// The three ids follow the 52-byte download header at offsets 52, 56 and 60, for 64 bytes
        /// in all.
        /// </summary>
        public struct OrderAndTradeEntryDownloadRequest  //37
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeaderDownload structHeader;
            [MarshalAs(UnmanagedType.U4)]
            public uint iDate;
            [MarshalAs(UnmanagedType.U4)]
            public uint iSymbolID;
            [MarshalAs(UnmanagedType.U4)]
            public uint iClientID;
        }

        public struct UpdateBrokerage //38
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U4)]
            public uint iSymbolID;
            /// <summary>
            /// A one-byte char like the other U1 char fields, so its value range is 0–255.
            /// </summary>
            [MarshalAs(UnmanagedType.U1)] //ref to BrokerageTYpe enum.
            public char sEffectiveBrokerage;
            /// <summary>
            /// A 32-bit count only; the struct contains no brokerage array.
            /// </summary>
            [MarshalAs(UnmanagedType.U4)]
            public uint iBrokerageLength;
        }

        /// <summary>
        /// Under the default layout this marshals to 64 bytes. cOrderType sits at 6 and iSymbolID
        /// at 8–11, then iQty, fPrice and the 41-byte remark at 20–60. cBuyOrSell sits at 61, and
        /// two pad bytes round the size to a multiple of four.
        /// </summary>
        public struct OrderEntry //7
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U1)]
            public char cOrderType;
            [MarshalAs(UnmanagedType.U4)]
            public uint iSymbolID;
            [MarshalAs(UnmanagedType.I4)]
            public Int32 iQty;
            [MarshalAs(UnmanagedType.R4)]
            public float fPrice;
            /// <summary>
            /// 41 bytes, 40 characters. Every order and trade struct in this file uses the same
            /// remark size.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public string sRemark;
            [MarshalAs(UnmanagedType.U1)]
            public char cBuyOrSell;

        }

        /// <summary>
        /// Same body as OrderEntry with iClientID inserted right after the header. That moves
        /// cOrderType from offset 6 to 12 and iSymbolID from 8 to 16, and the struct marshals to 72
        /// bytes.
        /// </summary>
        public struct OrderEntryByAdmin //18
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U4)]
            public uint iClientID;
            [MarshalAs(UnmanagedType.U1)]
            public char cOrderType;
            [MarshalAs(UnmanagedType.U4)]
            public uint iSymbolID;
            [MarshalAs(UnmanagedType.I4)]
            public Int32 iQty;
            [MarshalAs(UnmanagedType.R4)]
            public float fPrice;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public string sRemark;
            [MarshalAs(UnmanagedType.U1)]
            public char cBuyOrSell;

        }

        /// <summary>
        /// ulOrderNo is a 64-bit U8, which default packing aligns to eight bytes. It sits at 8–15,
        /// and the struct's size rounds up to a multiple of eight: 89 bytes of fields and padding
        /// become 96.
        /// </summary>
        public struct OrderEntryResponse //8
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ulOrderNo;
            [MarshalAs(UnmanagedType.U1)]
            public char cOrderType;
            [MarshalAs(UnmanagedType.U4)]
            public uint iSymbolID;
            [MarshalAs(UnmanagedType.I4)]
            public Int32 iQty;
            [MarshalAs(UnmanagedType.R4)]
            public float fPrice;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public string sRemark;
            [MarshalAs(UnmanagedType.U2)]
            public ushort shReasonCode;
            [MarshalAs(UnmanagedType.U1)]
            public char cBuyOrSell;
            [MarshalAs(UnmanagedType.U4)]
            public uint iSubmissionTime;
            [MarshalAs(UnmanagedType.U4)]
            public uint iUpdateTime;
            [MarshalAs(UnmanagedType.U1)]
            public char cStatus;
        }

        /// <summary>
        /// Matches OrderEntryResponse field for field through cStatus, with iClientID appended at
        /// offset 92. Both structs marshal to 96 bytes, and the shared fields sit at the same
        /// offsets.
        /// </summary>
        public struct OrderEntryResponseAdmin //9
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ulOrderNo;
            [MarshalAs(UnmanagedType.U1)]
            public char cOrderType;
            [MarshalAs(UnmanagedType.U4)]
            public uint iSymbolID;
            [MarshalAs(UnmanagedType.I4)]
            public Int32 iQty;
            [MarshalAs(UnmanagedType.R4)]
            public float fPrice;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public string sRemark;
            [MarshalAs(UnmanagedType.U2)]
            public ushort shReasonCode;
            [MarshalAs(UnmanagedType.U1)]
            public char cBuyOrSell;
            [MarshalAs(UnmanagedType.U4)]
            public uint iSubmissionTime;
            [MarshalAs(UnmanagedType.U4)]
            public uint iUpdateTime;
            [MarshalAs(UnmanagedType.U1)]
            public char cStatus;
            [MarshalAs(UnmanagedType.U4)]
            public uint iClientID;
        }

        /// <summary>
        /// Field order differs from OrderEntryResponse: iClientID comes right after the order
        /// number, and the two one-byte chars are adjacent. Offsets therefore cannot be shared with
        /// the other order structs. It carries two 41-byte strings.
        /// </summary>
        public struct OrderConfirmation //10
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ulOrderNo;
            [MarshalAs(UnmanagedType.U4)]
            public uint iClientID;
            [MarshalAs(UnmanagedType.U4)]
            public uint iSymbolID;
            [MarshalAs(UnmanagedType.U1)]
            public char cOrderType;
            [MarshalAs(UnmanagedType.U1)]
            public char cBuyOrSell;
            [MarshalAs(UnmanagedType.I4)]
            public Int32 iQty;
            [MarshalAs(UnmanagedType.R4)]
            public float fPrice;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public string sRemark;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public string sCustomReason;
        }

        /// <summary>
        /// Lines up with OrderEntryResponse only through sRemark. There is no shReasonCode before
        /// cBuyOrSell and no cStatus, and iTradeNo and fBrokerage are added at the end.
        /// </summary>
        public struct TradeEntryResponse //11
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ulOrderNo;
            [MarshalAs(UnmanagedType.U1)]
            public char cOrderType;
            [MarshalAs(UnmanagedType.U4)]
            public uint iSymbolID;
            [MarshalAs(UnmanagedType.I4)]
            public Int32 iQty;
            [MarshalAs(UnmanagedType.R4)]
            public float fPrice;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public string sRemark;
            [MarshalAs(UnmanagedType.U1)]
            public char cBuyOrSell;
            [MarshalAs(UnmanagedType.U4)]
            public uint iSubmissionTime;
            [MarshalAs(UnmanagedType.U4)]
            public uint iUpdateTime;
            [MarshalAs(UnmanagedType.U4)]
            public uint iTradeNo;
            [MarshalAs(UnmanagedType.R4)]
            public float fBrokerage;
        }

        /// <summary>
        /// Places iClientID between iTradeNo and fBrokerage, not at the end as in
        /// OrderEntryResponseAdmin. Its fBrokerage offset therefore differs from
        /// TradeEntryResponse.
        /// </summary>
        public struct TradeEntryResponseAdmin //12
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ulOrderNo;
            [MarshalAs(UnmanagedType.U1)]
            public char cOrderType;
            [MarshalAs(UnmanagedType.U4)]
            public uint iSymbolID;
            [MarshalAs(UnmanagedType.I4)]
            public Int32 iQty;
            [MarshalAs(UnmanagedType.R4)]
            public float fPrice;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public string sRemark;
            [MarshalAs(UnmanagedType.U1)]
            public char cBuyOrSell;
            [MarshalAs(UnmanagedType.U4)]
            public uint iSubmissionTime;
            [MarshalAs(UnmanagedType.U4)]
            public uint iUpdateTime;
            [MarshalAs(UnmanagedType.U4)]
            public uint iTradeNo;
            [MarshalAs(UnmanagedType.U4)]
            public uint iClientID;
            [MarshalAs(UnmanagedType.R4)]
            public float fBrokerage;
        }

        /// <summary>
        /// The order number is at 8–15 and iClientID at 16–19, for 24 bytes after padding to eight.
        /// </summary>
        public struct DeleteTradeReq //39
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ulOrderNo;
            [MarshalAs(UnmanagedType.U4)]
            public uint iClientID;
        }

        /// <summary>
        /// The header, two pad bytes and the eight-byte-aligned order number at 8–15 make 16 bytes.
        /// </summary>
        public struct DeleteTradeRes //40
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ulOrderNo;
        }

        /// <summary>
        /// Names the order by ulOrderNo alone, with no symbol or client id, and carries the new
        /// quantity, price and remark.
        /// </summary>
        public struct EditOrderEntryReq //41
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ulOrderNo;
            [MarshalAs(UnmanagedType.I4)]
            public Int32 iQty;
            [MarshalAs(UnmanagedType.R4)]
            public float fPrice;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public string sRemark;
        }

        /// <summary>
        /// cBuyOrSell sits at offset 36, and three pad bytes put ulOrderNo at 40–47 on its
        /// eight-byte boundary. The remark follows at 48–88, and the struct marshals to 96 bytes.
        /// Both new and old quantity and price are carried.
        /// </summary>
        public struct EditOrderEntryReqAdmin //42
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U4)]
            public uint iClientID;
            [MarshalAs(UnmanagedType.U1)]
            public char cOrderType;
            [MarshalAs(UnmanagedType.U4)]
            public uint iSymbolID;
            [MarshalAs(UnmanagedType.I4)]
            public Int32 iQty;
            [MarshalAs(UnmanagedType.I4)]
            public Int32 iOldQty;
            [MarshalAs(UnmanagedType.R4)]
            public float fPrice;
            [MarshalAs(UnmanagedType.R4)]
            public float fOldPrice;
            [MarshalAs(UnmanagedType.U1)]
            public char cBuyOrSell;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ulOrderNo;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public string sRemark;
        }

        /// <summary>
        /// Adds the update time, reason code and one-byte status after the edited fields. The
        /// trailing char ends the data at offset 40, which padding brings to 48.
        /// </summary>
        public struct EditOrderEntryRes //26
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ulOrderNo;
            [MarshalAs(UnmanagedType.I4)]
            public Int32 iQty;
            [MarshalAs(UnmanagedType.R4)]
            public float fPrice;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public string sRemark;
            [MarshalAs(UnmanagedType.U4)]
            public uint iUpdateTime;
            [MarshalAs(UnmanagedType.U2)]
            public ushort shReasonCode;
            [MarshalAs(UnmanagedType.U1)]
            public char cStatus;
        }

        /// <summary>
        /// Only the order number and a 40-character remark.
        /// </summary>
        public struct EditTradeRemark
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ulOrderNo;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public string sRemark;
        }

        /// <summary>
        /// Puts iClientID at the end, after the remark, unlike DeleteTradeReq, where it follows the
        /// order number directly.
        /// </summary>
        public struct EditTradeReq
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ulOrderNo;
            [MarshalAs(UnmanagedType.I4)]
            public Int32 iQty;
            [MarshalAs(UnmanagedType.R4)]
            public float fPrice;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public string sRemark;
            [MarshalAs(UnmanagedType.U4)]
            public uint iClientID;
        }

        /// <summary>
        /// The same fields as EditTradeReq without iClientID.
        /// </summary>
        public struct EditTradeRes
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ulOrderNo;
            [MarshalAs(UnmanagedType.I4)]
            public Int32 iQty;
            [MarshalAs(UnmanagedType.R4)]
            public float fPrice;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public string sRemark;
        }

        /// <summary>
        /// The header plus an eight-byte-aligned order number, 16 bytes.
        /// </summary>
        public struct OrderCacelationReq //13
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ulOrderNo;

        }

        /// <summary>
        /// Marshals to 24 bytes: order number 8–15, iUpdateTime 16–19, reason code 20–21, status
        /// byte 22, then one pad byte.
        /// </summary>
        public struct OrderCacelationRes //14
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ulOrderNo;
            [MarshalAs(UnmanagedType.U4)]
            public uint iUpdateTime;
            [MarshalAs(UnmanagedType.U2)]
            public ushort shReasonCode;
            [MarshalAs(UnmanagedType.U1)]
            public char cStatus;
        }

        /// <summary>
        /// iClientID at 8–11 comes before the eight-byte order number, so four pad bytes at 12–15
        /// put ulOrderNo at 16–23. The two prices are separate four-byte floats.
        /// </summary>
        public struct TradeConfirmation //15
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U4)]
            public uint iClientID;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ulOrderNo;
            [MarshalAs(UnmanagedType.U4)]
            public uint iSymbolID;
            [MarshalAs(UnmanagedType.I4)]
            public Int32 iQty;
            [MarshalAs(UnmanagedType.R4)]
            public float fRequestPrice;
            [MarshalAs(UnmanagedType.R4)]
            public float fOfferingPrice;
            [MarshalAs(UnmanagedType.U1)]
            public char cBuyOrSell;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
            public string sCustomReason;
            /// <summary>
            /// A 16-bit count; as with the other length fields, the struct holds no data array.
            /// </summary>
            [MarshalAs(UnmanagedType.U2)]
            public ushort iDataLength;
        }

        public struct ReLoadOrderEntry //19
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U4)]
            public uint iClientID;
            [MarshalAs(UnmanagedType.U4)]
            public uint iOrderUpdateTime;
        }

        /// <summary>
        /// Two 32-bit trade numbers at offsets 8 and 12, 16 bytes in all.
        /// </summary>
        public struct ReLoadTradeEntry //20
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U4)]
            public uint iMinTradeNo;
            [MarshalAs(UnmanagedType.U4)]
            public uint iMaxTradeNo;

        }

        /// <summary>
        /// bValue uses UnmanagedType.Bool, a four-byte value, not the one-byte I1 used by every
        /// other bool in this file. Marshalled: header 0–5, shAlertType 6–7, bValue 8–11, 12 bytes.
        /// </summary>
        public struct TradingAlertNotificationClient //16
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U2)]
            public ushort shAlertType;
            [MarshalAs(UnmanagedType.Bool)]
            public bool bValue;
        }

        /// <summary>
        /// The added iUserID at 8–11 pushes shAlertType to 12–13. The four-byte Bool is then
        /// aligned to 16–19, for 20 bytes.
        /// </summary>
        public struct TradingAlertNotificationAdmin //16a
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U4)]
            public uint iUserID;
            [MarshalAs(UnmanagedType.U2)]
            public ushort shAlertType;
            [MarshalAs(UnmanagedType.Bool)]
            public bool bValue;
        }

        public struct ResetPasswordSMS //21
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U4)]
            public uint iUserID;
            /// <summary>
            /// 11 bytes, 10 characters, narrower than the 13-byte sMobile buffer in
            /// AddChangeClientInfo.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
            public string sMobileNo;
        }

        /// <summary>
        /// Seven four-byte floats follow iSymbolID at 12–39, and iTime ends the struct at 40–43,
        /// for 44 bytes.
        /// </summary>
        public struct LiveRate //22
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeader structMessageHeader;
            [MarshalAs(UnmanagedType.U4)]
            public uint iSymbolID;
            [MarshalAs(UnmanagedType.R4)]
            public float fLast;
            [MarshalAs(UnmanagedType.R4)]
            public float fBid;
            [MarshalAs(UnmanagedType.R4)]
            public float fAsk;
            [MarshalAs(UnmanagedType.R4)]
            public float fHigh;
            [MarshalAs(UnmanagedType.R4)]
            public float fLow;
            [MarshalAs(UnmanagedType.R4)]
            public float fOpen;
            [MarshalAs(UnmanagedType.R4)]
            public float fClose;
            [MarshalAs(UnmanagedType.U4)]
            public uint iTime;
        }

        /// <summary>
        /// The symbol id and date follow the 52-byte download header at offsets 52 and 56.
        /// </summary>
        public struct TradeHistoryDownloadReq //27
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeaderDownload structHeader;
            [MarshalAs(UnmanagedType.U4)]
            public uint iSymbolID;
            [MarshalAs(UnmanagedType.U4)]
            public uint iDate;
        }

        public struct ChartDataDownloadReq //23
        {
            [MarshalAs(UnmanagedType.Struct)]
            public MessageHeaderDownload structHeader;
            [MarshalAs(UnmanagedType.U4)]
            public uint iSymbolID;
            /// <summary>
            /// 9 bytes, so at most 8 characters.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
            public string sDataCycle;
            /// <summary>
            /// A 16-bit day count, at most 65535.
            /// </summary>
            [MarshalAs(UnmanagedType.U2)]
            public ushort iDays;

        }

    }

}
