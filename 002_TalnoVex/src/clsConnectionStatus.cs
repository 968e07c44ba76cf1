/*
 * Defines integer connection-state codes and stores a chosen state into the shared
 * clsLIBGlobalVar.CurLoginStateVar.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace TalnoVex
{
    // Status values of connections
    public class clsConnectionStatus
    {
        public const int CONNECTED = 1;
        public const int TERMINATE = 2;
        public const int CONNECTING = 3;
        public const int DISCONNECTED = 4;

        public class TcpStates
        {
            public const int Disconnected = DISCONNECTED;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetTcpSocketState(int state)
        {
            // Interlocked.Exchange makes the store atomic and visible to other threads.
            Interlocked.Exchange(ref clsLIBGlobalVar.CurLoginStateVar, state);
        }
    }
}
