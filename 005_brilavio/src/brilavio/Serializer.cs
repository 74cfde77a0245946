/*
 * Wraps Newtonsoft.Json to turn objects into indented JSON files or compact JSON strings and back.
 * The file helpers read or write the whole file in one call.
 */
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization.Formatters.Binary;


namespace Util
{
    public static class Serializer
    {
        /// <summary>
        /// Declared as an extension method, so callers write obj.Serialize(path); File.WriteAllText
        /// replaces any existing file.
        /// </summary>
        internal static void Serialize<T>(this T arg, string fileName)
        {
            var json2 = JsonConvert.SerializeObject(arg, Formatting.Indented);
            File.WriteAllText(fileName, json2);
        }
        internal static T Deserialize<T>(string fileName)
        {
            string json2 = File.ReadAllText(fileName);
            T value = JsonConvert.DeserializeObject<T>(json2);
            return value;
        }
        /// <summary>
        /// Uses default formatting, unlike the indented file output, so the result is a single
        /// line.
        /// </summary>
        internal static string SerializeValue<T>(this T arg)
        {
            return JsonConvert.SerializeObject(arg);
        }
        internal static T DeserializeValue<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
        public static T DeSerialize<T>(byte[] b) where T : class
        {
            try
            {
                using (MemoryStream ms = new MemoryStream(b))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    return bf.Deserialize(ms) as T;
                }
            }
            catch { }

            return null;
        }
    }
}
