using System;
using System.Diagnostics;

namespace WELTEVIA.APP.Classes
{
    /// <summary>
    /// Clock anchored to a value set once, usually server time. It then advances with a monotonic
    /// stopwatch.
    /// </summary>
    class MySystemTime
    {
        // Runs from the start, so a read before the first set gives the local start time plus
        // the time since.
        private static Stopwatch sw = Stopwatch.StartNew();
        private static DateTime time = DateTime.Now;

        public static DateTime DateTime
        {
            get
            {
                // For example, set to 10:00:00 and read 1500 ms later, it returns 10:00:01.5.
                return time.AddMilliseconds(sw.Elapsed.TotalMilliseconds);
            }
            set
            {
                // Each set restarts the stopwatch from zero.
                sw = new Stopwatch();
                sw.Start();

                time = value;
            }
        }
    }
}
