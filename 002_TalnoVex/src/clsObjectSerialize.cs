using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace TalnoVex
{
    public class clsObjectSerialize
    {
        public static byte[] ObjectToByteArray(object obj)
        {
            if (obj == null)
            {
                return null;
            }

            var bf = new BinaryFormatter();
            var ms = new MemoryStream();
            bf.Serialize(ms, obj);
            var bytarr = ms.ToArray();

            ms.Close();
            ms.Dispose();
            return bytarr;
        }

        public static Object ByteArrayToObject(byte[] arrBytes)
        {
            var memStream = new MemoryStream();
            var binForm = new BinaryFormatter();
            memStream.Write(arrBytes, 0, arrBytes.Length);
            memStream.Seek(0, SeekOrigin.Begin);
            var obj = binForm.Deserialize(memStream);

            memStream.Close();
            memStream.Dispose();
            return obj;
        }
    }
}
