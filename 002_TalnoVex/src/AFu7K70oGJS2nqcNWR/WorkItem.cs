/*
 * Pairs two byte arrays with a compressor object that holds references to both, plus integer
 * fields for index, ordinal, checksum and byte counts.
 */
using System;
using System.Runtime.CompilerServices;

namespace AFu7K70oGJS2nqcNWR
{
    internal class WorkItem
    {
        public byte[] Buffer;
        public byte[] Compressed;
        public int Crc;
        public int Index;
        public int Ordinal;
        public int InputBytesAvailable;
        public int CompressedBytesAvailable;
        public GXIs1L9yxIhXD51MfD.kAMK5sura5KpHLgHM9 Compressor;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkItem(int size, wv7pp6tAUYZQW0a0N5.McabeDx0gebRhemBvZ level, lt5QWZUaqIv9vIgaJw.L8YmYgmqhAI7HFiM38 strategy, int index)
        {
            PFOuXuqTtRT73b4LscY.xxLpsqqUKDEm4nNkioY.NnZB0grzutyaZ();
            this.Buffer = new byte[size];
            // Adds ten bytes per started 32768-byte block to the input size, so for a size of
            // 65536 the array is 65536 + 3 * 10 = 65566 bytes.
            this.Compressed = new byte[size + (size / 32768 + 1) * 5 * 2];
            this.Compressor = new GXIs1L9yxIhXD51MfD.kAMK5sura5KpHLgHM9();
            this.Compressor.ArsapmI9Zi(level, false);
            // Assigns array references, not copies, so writes through the compressor show up in
            // this item's arrays.
            this.Compressor.M6kvyMKOkH = Compressed;
            this.Compressor.aNOvPms6Ru = this.Buffer;
            this.Index = index;
        }
    }
}
