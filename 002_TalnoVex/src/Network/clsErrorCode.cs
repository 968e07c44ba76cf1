/*
 * Pairs a 16-bit numeric code (0 to 65535) with its message text.
 */
namespace TalnoVex.Network
{
    public class clsErrorCode
    {
        public ushort Code;
        public string Message;
    }
}
