/*
 * Log severity for data-contract serialization, numbered Debug 0, Info 1, Error 2.
 */
using System.Runtime.Serialization;

namespace Api
{
    [DataContract]
    public enum LogLevel
    {
        [EnumMember]
        Debug = 0,
        [EnumMember]
        Info,
        [EnumMember]
        Error
    }
}
