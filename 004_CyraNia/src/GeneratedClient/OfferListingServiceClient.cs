/*
 * Typed REST client for offer listings: one JSON GET reads a listing, and two JSON POSTs update or
 * create one. All three return OfferListingServiceResponse through the inherited MakeRequest.
 */
using CyraNia.F.Services.Event;
using Zennerio.Mobile.Api.Proxy;

namespace GeneratedClient
{
	public class OfferListingServiceClient : RestHelper, IOfferListingService
	{
		public OfferListingServiceClient(string url) : base(url) { }
		public OfferListingServiceResponse GetOfferListing(string siteSkinId, string offerListingId)
		{
			// The placeholders run out of argument order so that the listing id leads the path,
			// e.g. siteSkinId "2" and offerListingId "90" give "90?ss=2".
			string url = string.Format("{1}?ss={0}", siteSkinId, offerListingId);
			var result = MakeRequest<OfferListingServiceResponse>(url, "GET", RequestType.Json);
			return result;
		}

		public OfferListingServiceResponse UpdateOfferListing(OfferListingInfo offerListingInfo)
		{
			string url = string.Format("UpdateOfferListing");
			var result = MakeRequest<OfferListingInfo, OfferListingServiceResponse>(url, "POST", RequestType.Json, offerListingInfo);
			return result;
		}

		/// <summary>
		/// Create takes a ListingInfo body while update takes OfferListingInfo, yet both come back
		/// as the same response type.
		/// </summary>
		public OfferListingServiceResponse CreateOfferListing(ListingInfo info)
		{
			string url = string.Format("CreateOfferListing");
			var result = MakeRequest<ListingInfo, OfferListingServiceResponse>(url, "POST", RequestType.Json, info);
			return result;
		}
	}
}
