/*
 * Deep-copies objects by a Newtonsoft.Json round trip, and turns objects into compact UTF-8 JSON
 * bytes and back.
 */
using System.Text;
using Newtonsoft.Json;

namespace TalnoVex
{
    public static class JsonClone
    {
        public static T CloneObject<T>(this T source)
        {
            if (source == null)
            {
                return default(T);
            }

            string _data = JsonConvert.SerializeObject(source);

            return JsonConvert.DeserializeObject<T>(_data);
        }

        public static byte[] Serialize(object source)
        {
            var _data = JsonConvert.SerializeObject(source, Formatting.None);
            return Encoding.UTF8.GetBytes(_data);
        }

        public static T Deserialize<T>(object source)
        {
            // The source must be a byte array holding UTF-8 JSON, such as Serialize returns; any
            // other type fails the cast.
            var _data = Encoding.UTF8.GetString((byte[])source);
            return JsonConvert.DeserializeObject<T>(_data);
        }


    }
}
