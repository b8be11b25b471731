using System.Runtime.Serialization;
using Newtonsoft.Json;
using Zennerio.Mobile.Objects.Android;

namespace Api
{
    /// <summary>
    /// Log entry sent to the service. LogLevel comes from the imported Android objects namespace.
    /// </summary>
    [DataContract()]
    public class Log
    {
        [DataMember()]
        public string Category { get; set; }
        [DataMember()]
        public LogLevel Level { get; set; }
        [DataMember()]
        public string Message { get; set; }
    }
}
