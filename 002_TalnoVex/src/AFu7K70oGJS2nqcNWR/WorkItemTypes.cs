namespace GXIs1L9yxIhXD51MfD
{
    /// <summary>
    /// Declared under the name WorkItem uses, with only the members it touches.
    /// </summary>
    internal class kAMK5sura5KpHLgHM9
    {
        public byte[] M6kvyMKOkH;
        public byte[] aNOvPms6Ru;

        public int ArsapmI9Zi(wv7pp6tAUYZQW0a0N5.McabeDx0gebRhemBvZ level, bool flag)
        {
            return 0;
        }
    }
}

namespace wv7pp6tAUYZQW0a0N5
{
    internal enum McabeDx0gebRhemBvZ
    {
    }
}

namespace lt5QWZUaqIv9vIgaJw
{
    internal enum L8YmYgmqhAI7HFiM38
    {
    }
}

namespace PFOuXuqTtRT73b4LscY
{
    internal static class xxLpsqqUKDEm4nNkioY
    {
        public static void NnZB0grzutyaZ()
        {
        }
    }
}
