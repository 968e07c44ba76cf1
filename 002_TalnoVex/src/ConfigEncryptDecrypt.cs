using System;
using System.Security.Cryptography;
using System.Text;
using WELTEVIAZlib;

namespace TalnoVex
{
    /// <summary>
    /// The line encryption of config.ini, of the link servers' lists and of the web service's
    /// contact details: each line is AES-encrypted and written as Base64.
    /// </summary>
    public static class ConfigEncryptDecrypt
    {
        private static readonly byte[] key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("TalnoVex.ConfigEncryptDecrypt"));
        private static readonly byte[] iv = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("TalnoVex.config.ini"));

        public static string Encrypt(string plain)
        {
            if (string.IsNullOrEmpty(plain))
            {
                return "";
            }
            byte[] data = Encoding.UTF8.GetBytes(plain);
            return Convert.ToBase64String(Zip.Transform(data, key, iv, true));
        }

        public static string Decrypt(string line)
        {
            if (string.IsNullOrWhiteSpace(line))
            {
                return "";
            }
            return Encoding.UTF8.GetString(Zip.Transform(Convert.FromBase64String(line.Trim()), key, iv, false));
        }
    }
}
