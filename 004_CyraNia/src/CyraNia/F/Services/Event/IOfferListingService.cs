/*
 * Declares fetching an offer listing by skin and ID, updating one, and creating one from a
 * ListingInfo, each returning an OfferListingServiceResponse.
 */
using CyraNia.F.Services.Utility;
using System.Runtime.Serialization;

namespace CyraNia.F.Services.Event
{
    /// <summary>
    /// Values start at 1, so a default (zero) SplitFormat matches no named member.
    /// </summary>
    [DataContract]
    public enum SplitFormat
    {
        [EnumMember]
        All = 1,
        [EnumMember]
        Pairs = 2,
        [EnumMember]
        MinimumSize = 3,
        [EnumMember]
        Any = 4
    }
	  
	public interface IOfferListingService
	{
        OfferListingServiceResponse GetOfferListing(string siteSkinId, string offerListingId);
        
        OfferListingServiceResponse UpdateOfferListing(OfferListingInfo offerListingInfo);

        OfferListingServiceResponse CreateOfferListing(ListingInfo info);
    }
}
