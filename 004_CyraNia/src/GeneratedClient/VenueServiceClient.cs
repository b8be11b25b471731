/*
 * Typed REST client for venues: it lists the venues of a site skin and fetches the event
 * configurations of one venue, each as a JSON GET through the inherited MakeRequest.
 */
using CyraNia.F.Services.Venue;
using Zennerio.Mobile.Api.Proxy;
using CyraNia.F.Services.Event;

namespace GeneratedClient
{
	public class VenueServiceClient : RestHelper, IVenueService
	{
		public VenueServiceClient(string url) : base(url) { }
		public VenueServiceResponse GetVenues(string siteSkinId)
		{
			string url = string.Format("?ss={0}", siteSkinId);
			var result = MakeRequest<VenueServiceResponse>(url, "GET", RequestType.Json);
			return result;
		}

		public CyraNia.F.Services.Event.EventConfigServiceResponse GetEventConfigs(string siteSkinId, string venueId, string shouldEventsHaveActiveOfferListings)
		{
			// The venue id leads the path and the other two values go into the query, e.g.
			// siteSkinId "3", venueId "12" and "false" give "12/EventConfigs?ss=3&acl=false".
			string url = string.Format("{1}/EventConfigs?ss={0}&acl={2}", siteSkinId, venueId, shouldEventsHaveActiveOfferListings);
			var result = MakeRequest<CyraNia.F.Services.Event.EventConfigServiceResponse>(url, "GET", RequestType.Json);
			return result;
		}
	}
}
