/*
 * Converts objects to and from BinaryFormatter bytes. Writing accepts any serializable object, but
 * reading goes through PayloadTypeBinder, so a type other than string or List<uint> named in the
 * stream raises SerializationException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace TalnoVex
{
    public class clsObjectSerialize
    {
        public static byte[] ObjectToByteArray(object obj)
        {
            // A null object yields null rather than an empty array.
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
            binForm.Binder = new PayloadTypeBinder();
            // A null arrBytes throws here when its Length is read.
            memStream.Write(arrBytes, 0, arrBytes.Length);
            memStream.Seek(0, SeekOrigin.Begin);
            var obj = binForm.Deserialize(memStream);

            memStream.Close();
            memStream.Dispose();
            return obj;
        }

        /// <summary>
        /// The payloads read from the socket carry a string (texts, DataSet XML) or the list of
        /// registered symbol ids; any other type in the stream is refused.
        /// </summary>
        private sealed class PayloadTypeBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                foreach (Type t in new[] { typeof(string), typeof(List<uint>) })
                {
                    // Matches on the full type name and the simple assembly name only, so the
                    // version and public key token recorded in the stream are not compared.
                    if (t.FullName == typeName && t.Assembly.GetName().Name == new System.Reflection.AssemblyName(assemblyName).Name)
                        return t;
                }
                throw new SerializationException("Payload type not allowed: " + typeName);
            }
        }
    }
}
