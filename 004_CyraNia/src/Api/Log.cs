using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Api
{
    /// <summary>
    /// Log entry sent to the service. Level is Api.LogLevel.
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
