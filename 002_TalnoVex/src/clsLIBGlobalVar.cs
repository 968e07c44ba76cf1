/*
 * Holds process-wide static state: the connection objects, the primary admin's id and name, the
 * log directory and the lookup tables. Login state starts at TERMINATE. The concurrent
 * dictionaries let several threads read and write them, and cDictErrorCode feeds
 * GetErrorOrResonMessage.
 */
using System;
using System.Collections.Concurrent;
using TalnoVex.Network;

namespace TalnoVex
{
    public class clsLIBGlobalVar
    {
        public static int CurLoginStateVar = clsConnectionStatus.TERMINATE;
        public static ZipUnZip objZipUnZip;
        public static TCPSocket objTcpSocket;
        public static clsTcpState objTcpState;
        public static UInt32 PrimaryAdminID;
        public static String PrimaryAdminName;
        public static string LogFileDirPath = "";

        public static ConcurrentDictionary<ushort, clsErrorCode> cDictErrorCode = new ConcurrentDictionary<ushort, clsErrorCode>();
        public static ConcurrentDictionary<UInt32, clsNewsCategory> cDictNewsCateory = new ConcurrentDictionary<UInt32, clsNewsCategory>();
        public static ConcurrentDictionary<UInt32, clsNews> cDictNews = new ConcurrentDictionary<UInt32, clsNews>();
    }
}
