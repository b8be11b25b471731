/*
 * Bid notification choices for data contracts, numbered from 1: NextBidOnly 1, AllBids 2, NoBids
 * 3, BidThreshold 4.
 */
using System.Runtime.Serialization;

namespace CyraNia.F.Services.Event
{
    [DataContract]
    public enum BidNotification
    {
        [EnumMember]
        NextBidOnly = 1,
        [EnumMember]
        AllBids,
        [EnumMember]
        NoBids,
        [EnumMember]
        BidThreshold
    }
}
