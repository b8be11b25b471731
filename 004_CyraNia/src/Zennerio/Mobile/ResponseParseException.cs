/*
 * An exception for a response that could not be parsed; it keeps the raw response text so a
 * handler can inspect or log what was actually received.
 */
using System;

using Newtonsoft.Json;

namespace Zennerio.Mobile
{
    public class ResponseParseException : Exception
    {
        /// <summary>
        /// Same as the three-argument form with no inner exception.
        /// </summary>
        public ResponseParseException(string message, string rawResponse)
            : this(message, rawResponse, null)
        {
        }

        public ResponseParseException(string message, string rawResponse, Exception innerException)
            : base(message, innerException)
        {
            RawResponse = rawResponse;
        }

        public string RawResponse { get; private set; }
    }
}
