/*
 * Converts objects to JSON bytes with Json.NET and reads a whole stream back into a typed object,
 * giving the API proxy its serializer.
 */
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Zennerio.Mobile.Api.Proxy;

namespace Cyrania
{
	public class AndroidCustomSerializer : ICustomSerializer
	{
        public byte[] Serialize(object value)
        {
            return Encoding.Default.GetBytes(JsonConvert.SerializeObject(value));
        }

        public T Deserialize<T>(Stream stream)
        {
            string jsonString;
            // Disposing the StreamReader also closes the caller's stream, so the stream cannot be
            // reused after this call.
            using (var sr = new StreamReader(stream))
                jsonString = sr.ReadToEnd();
            return JsonConvert.DeserializeObject<T>(jsonString);
        }


    }
}
