// Stands in for Xamarin.Essentials' SecureStorage (the calls the app makes: SetAsync, GetAsync). On a device each value
// is encrypted with an AES key that the Android Keystore holds outside the app's data, and the encrypted text is kept in
// the shared preferences file "xamarinessentials". Here the key store is the folder $ANDROID_DATA/misc/keystore.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Android.Content;

namespace Xamarin.Essentials
{
    public static class SecureStorage
    {
        static readonly object keyLock = new object();

        static byte[] Key()
        {
            string dir = Path.Combine(AndroidHost.Device.DataDir, "misc", "keystore");
            string file = Path.Combine(dir, "xamarinessentials.key");
            lock (keyLock)
            {
                if (!File.Exists(file))
                {
                    Directory.CreateDirectory(dir);
                    byte[] key = new byte[32];
                    using (var random = RandomNumberGenerator.Create()) random.GetBytes(key);
                    File.WriteAllBytes(file, key);
                }
                return File.ReadAllBytes(file);
            }
        }

        public static Task SetAsync(string key, string value)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key();
                aes.GenerateIV();
                byte[] plain = Encoding.UTF8.GetBytes(value);
                byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
                SharedPreferences.Get("xamarinessentials").Edit()
                    .PutString(key, Convert.ToBase64String(aes.IV) + ":" + Convert.ToBase64String(cipher)).Commit();
            }
            return Task.CompletedTask;
        }

        /// <summary>The value stored under key, or null when there is none.</summary>
        public static Task<string> GetAsync(string key)
        {
            string stored = SharedPreferences.Get("xamarinessentials").GetString(key, null);
            if (stored == null) return Task.FromResult<string>(null);
            string[] parts = stored.Split(':');
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key();
                aes.IV = Convert.FromBase64String(parts[0]);
                byte[] cipher = Convert.FromBase64String(parts[1]);
                return Task.FromResult(Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length)));
            }
        }
    }
}
