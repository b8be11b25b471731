/*
 * Expiry choices for data contracts, numbered from 1, so each later member takes the next value:
 * CUSTOM is 7 and HourAfterEventStart is 9. EnumMember marks each one for serialization, which
 * writes members by name.
 */
using System.Runtime.Serialization;

namespace CyraNia.F.Services.Event
{
    [DataContract]
    public enum ExpiryFormat
    {
        [EnumMember]
        OneDayFromNow = 1,
        [EnumMember]
        TwoDaysFromNow,
        [EnumMember]
        ThreeDaysFromNow,
        [EnumMember]
        OneWeekFromNow,
        [EnumMember]
        DayBeforeEvent,
        [EnumMember]
        HourBeforeEvent,
        [EnumMember]
        CUSTOM,
        [EnumMember]
        AtEventStart,
        [EnumMember]
        HourAfterEventStart
    }
}
