/*
 * Reads a WebRequest's whole response body as text with a fixed 30-second timeout. The body is
 * returned for HTTP error statuses too, so callers receive error payloads as ordinary strings.
 */
using System.IO;
using System.Net;

namespace Zennerio.Mobile
{
    public class WebRequester : IWebRequester
    {
        public string ReadResponseAsString(WebRequest request)
        {
            string rawResponse;
            
            try
            {
                // Milliseconds, so 30000 is 30 seconds; this replaces any timeout the caller set
                // on the request.
                request.Timeout = 30000;
                using (var response = request.GetResponse())
                {
                    using (var reader = new StreamReader(response.GetResponseStream()))
                    {
                        rawResponse = reader.ReadToEnd();
                    }
                }
            }
            catch (WebException webEx)
            {
                // ProtocolError means the server answered with an error status, so its body is
                // read and returned like a success. Timeouts, DNS and connection failures have
                // other statuses and are rethrown unchanged.
                if (webEx.Status == WebExceptionStatus.ProtocolError)
                {
                    using (var reader = new StreamReader(webEx.Response.GetResponseStream()))
                    {
                        rawResponse = reader.ReadToEnd();
                    }
                }
                else
                {
                    throw;
                }
            }

            return rawResponse;
        }
    }
}
