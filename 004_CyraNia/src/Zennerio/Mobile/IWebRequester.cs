/*
 * Reads a WebRequest's response and returns it as a string.
 */
using System.Net;

namespace Zennerio.Mobile
{
    public interface IWebRequester
    {
        string ReadResponseAsString(WebRequest request);
    }
}
