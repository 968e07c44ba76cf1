// Stand-in for the trading server: the TalnoVex wire format on its side of the socket (nine ASCII length
// digits and a Zip body; a packet starts with MessageHeader; J = JSON and B = BinaryFormatter payloads).
using System;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using TalnoVex;

namespace Servers
{
    public static class Wire
    {
        private static readonly ZipUnZip zip = new ZipUnZip();

        /// <summary>
        /// Reads one frame and gives the plain packet; null when the peer has closed or sent no frame.
        /// </summary>
        public static byte[] ReadPacket(Stream s)
        {
            while (true)
            {
                byte[] prefix = ReadExactly(s, 9);
                if (prefix == null)
                {
                    return null;
                }
                int length;
                if (!int.TryParse(System.Text.Encoding.ASCII.GetString(prefix), out length) || length <= 0)
                {
                    return null;
                }
                byte[] body = ReadExactly(s, length);
                if (body == null)
                {
                    return null;
                }
                byte[] plain = zip.DataUncompress(body);
                if (plain.Length >= 6)
                {
                    return plain;
                }
            }
        }

        private static byte[] ReadExactly(Stream s, int count)
        {
            byte[] buffer = new byte[count];
            int done = 0;
            while (done < count)
            {
                int n = s.Read(buffer, done, count - done);
                if (n <= 0)
                {
                    return null;
                }
                done += n;
            }
            return buffer;
        }

        public static byte[] Frame(byte[] plain)
        {
            return zip.DataCompress(plain);
        }

        public static T ToStruct<T>(byte[] packet) where T : struct
        {
            byte[] buffer = new byte[Math.Max(packet.Length, Marshal.SizeOf(typeof(T)))];
            Array.Copy(packet, buffer, packet.Length);
            GCHandle handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            try
            {
                return (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
            }
            finally
            {
                handle.Free();
            }
        }

        public static byte[] FromStruct(object structure)
        {
            return clsStructOperation.StructureToByteOnly(structure, Marshal.SizeOf(structure));
        }

        public static StructureDataType.MessageHeader Header(ushort code, Type structType)
        {
            return new StructureDataType.MessageHeader { shMessageCode = code, shMessageSize = (ushort)Marshal.SizeOf(structType) };
        }

        public static byte[] HeaderOnly(ushort code, ushort errorCode = 0)
        {
            var h = new StructureDataType.HeaderOnly();
            h.structMessageHeader = Header(code, typeof(StructureDataType.HeaderOnly));
            h.structMessageHeader.shErrorCode = errorCode;
            return FromStruct(h);
        }

        /// <summary>
        /// A fixed struct followed by bytes (the struct's own length field already set by the caller).
        /// </summary>
        public static byte[] WithTail(object structure, byte[] tail)
        {
            byte[] head = FromStruct(structure);
            byte[] packet = new byte[head.Length + tail.Length];
            Array.Copy(head, packet, head.Length);
            Array.Copy(tail, 0, packet, head.Length, tail.Length);
            return packet;
        }

        public static byte[] Dynamic(ushort code, byte[] data)
        {
            var d = new StructureDataType.DynamincDataLength();
            d.structMessageHeader = Header(code, typeof(StructureDataType.DynamincDataLength));
            d.iDataLength = (uint)data.Length;
            return WithTail(d, data);
        }

        public static byte[] Json(ushort code, object value)
        {
            return Dynamic(code, JsonClone.Serialize(value));
        }

        public static byte[] Binary(ushort code, object value)
        {
            return Dynamic(code, clsObjectSerialize.ObjectToByteArray(value));
        }

        /// <summary>
        /// A DataSet written as XML without schema, so every column reads back as a string.
        /// </summary>
        public static string Xml(DataSet ds)
        {
            return ds.GetXml();
        }

        public static DataTable Table(DataSet ds, string name, params string[] columns)
        {
            DataTable t = ds.Tables.Add(name);
            foreach (string c in columns)
            {
                t.Columns.Add(c, typeof(string));
            }
            return t;
        }

        public static uint Seconds(DateTime time)
        {
            return clsLIBFunction.DateTimeToSecond(time);
        }
    }
}
