using System.IO;
using System.Runtime.Serialization.Json;

namespace GarriTor
{
    public static class JsonExtensions
    {
        /// <summary>
        /// Reads a [DataContract] object as JSON from the stream's current position.
        /// </summary>
        public static T DeSerializeJson<T>(this Stream stream)
        {
            return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(stream);
        }
    }
}
