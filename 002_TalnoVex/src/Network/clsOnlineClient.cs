/*
 * Records a client id, an application type number and whether it is online.
 */
namespace TalnoVex.Network
{
    public class clsOnlineClient
    {
        public bool IsOnline;
        public uint ClientID;
        public uint AppType;
    }
}
