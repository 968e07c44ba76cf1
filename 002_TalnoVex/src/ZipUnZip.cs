using System;
using System.Linq;
using System.Text;
using WELTEVIAZlib;

namespace TalnoVex
{
    /// <summary>
    /// Compresses outgoing data through the Zip wrapper and puts a nine-digit ASCII length in front
    /// of the result.
    /// </summary>
    public class ZipUnZip
    {
        // Password for encryption-decryption.
        private readonly Zip cs_Zlib;

        // Strip(prefix in first 9 bytes ob data).
        private readonly string strpad = "";

        /// <summary>
        /// Builds the custom format "000000000", which zero-pads the length to nine digits.
        /// </summary>
        public ZipUnZip()
        {
            for (int i = 0; i < 9; i++)
                strpad += "0";

            cs_Zlib = new Zip("ZIP_PASSWORD_PLACEHOLDER");
        }

        /// <summary>
        /// compress (Zip) input byte array and encrypt them.
        /// </summary>
        /// <param name="objData">byte array to be compressed and encrypted.</param>
        /// <returns>byte array of compressed and encrypted data.</returns>
        public byte[] DataCompress(byte[] objData)
        {
            // The output layout is nine length digits followed by the compressed bytes. For 1234
            // compressed bytes the prefix is "000001234", and the total is 1243 bytes.
            try
            {
                byte[] cipherTextBytes = cs_Zlib.DataCompress(objData);

                // The nine extra bytes hold the text prefix.
                byte[] objDataWithLength = new byte[cipherTextBytes.Length + 9];

                // The prefix counts only the compressed bytes, not itself.
                int StrieplLength = cipherTextBytes.Length;
                //convert the StripLength to byte(Text format).
                byte[] temp = Encoding.UTF8.GetBytes(StrieplLength.ToString(strpad));

                //Copy the StripLength to first 9 bytes of objDataWithLength.
                Array.Copy(temp, objDataWithLength, 9);

                //Copy the Complete data to objDataWithLength from 9th(9) byte.
                Array.Copy(cipherTextBytes, 0, objDataWithLength, 9, cipherTextBytes.Length);

                return objDataWithLength;
            }
            catch (Exception)
            {
                // On any failure the caller gets an empty array instead of an exception, so a zero
                // length has to be checked.
                return new byte[0];
            }
        }

        /// <summary>
        /// Decompress input byte array using cs_Zlib dll.
        /// </summary>
        /// <param name="cipherTextBytes">byte array to be decompress.</param>
        /// <returns>decompress byte array.</returns>
        public byte[] DataUncompress(byte[] cipherTextBytes)
        {
            // This passes the input straight to the wrapper and neither reads nor strips the
            // nine-byte prefix.
            return cs_Zlib.DataUncompress(cipherTextBytes);

        }
    }
}
