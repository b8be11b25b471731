/*
 * Converts objects to bytes and reads typed values back from streams.
 */
using System.IO;

namespace Zennerio.Mobile.Api.Proxy
{
    public interface ICustomSerializer
    {
        byte[] Serialize(object value);
        T Deserialize<T>(Stream stream);
    }
}
