using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;

namespace WELTEVIAZlib
{
    /// <summary>
    /// Deflates a packet and encrypts it with a key made from the password; DataUncompress undoes
    /// both and gives an empty array for bytes it can't read.
    /// </summary>
    public class Zip
    {
        private static readonly byte[] salt = { 0x57, 0x45, 0x4c, 0x54, 0x45, 0x56, 0x49, 0x41 };
        private readonly byte[] key;
        private readonly byte[] iv;

        public Zip(string password)
        {
            using (var derive = new Rfc2898DeriveBytes(password, salt, 1000))
            {
                key = derive.GetBytes(32);
                iv = derive.GetBytes(16);
            }
        }

        public byte[] DataCompress(byte[] plain)
        {
            var packed = new MemoryStream();
            using (var deflate = new DeflateStream(packed, CompressionMode.Compress))
            {
                deflate.Write(plain, 0, plain.Length);
            }
            return Transform(packed.ToArray(), key, iv, true);
        }

        public byte[] DataUncompress(byte[] body)
        {
            try
            {
                var plain = new MemoryStream();
                using (var deflate = new DeflateStream(new MemoryStream(Transform(body, key, iv, false)), CompressionMode.Decompress))
                {
                    deflate.CopyTo(plain);
                }
                return plain.ToArray();
            }
            catch (Exception)
            {
                return new byte[0];
            }
        }

        /// <summary>
        /// AES over the whole array with the given key; also the line encryption of ConfigEncryptDecrypt.
        /// </summary>
        internal static byte[] Transform(byte[] data, byte[] key, byte[] iv, bool encrypt)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = key;
                aes.IV = iv;
                using (var crypto = encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor())
                {
                    return crypto.TransformFinalBlock(data, 0, data.Length);
                }
            }
        }
    }
}
