/*
 * Typed REST client for site skins and their event configurations. Both methods build a relative
 * path from string arguments and issue a JSON GET through the inherited MakeRequest.
 */
using CyraNia.F.Services.Shared;
using CyraNia.F.Services.Event;
using CyraNia.F.Services.Venue;
using CyraNia.F.Services.Account;
using Zennerio.Mobile.Api.Proxy;

namespace GeneratedClient
{
	public class SiteSkinServiceClient : RestHelper, ISiteSkinService
	{
		public SiteSkinServiceClient(string url) : base(url) { }

		public SiteSkinServiceResponse GetSiteSkins(string siteSkinId, string siteSkinType, string latitude, string longitude)
		{
			// All four values go into the query as given, and latitude and longitude are already
			// strings, so their number format is whatever the caller produced, e.g.
			// "?ss=1&st=2&ml=40.7&mg=-74.0".
			string url = string.Format("?ss={0}&st={1}&ml={2}&mg={3}", siteSkinId, siteSkinType, latitude, longitude);
			var result = MakeRequest<SiteSkinServiceResponse>(url, "GET", RequestType.Json);
			return result;
		}

		public CyraNia.F.Services.Event.EventConfigServiceResponse GetEventConfigs(string siteSkinId, string shouldEventsHaveActiveOfferListings)
		{
			// Here the site skin id sits in the path and no ss parameter is sent, e.g.
			// "5/EventConfigs?acl=true". VenueServiceClient.GetEventConfigs instead puts the venue
			// id in the path and sends ss in the query.
			string url = string.Format("{0}/EventConfigs?acl={1}", siteSkinId, shouldEventsHaveActiveOfferListings);
			var result = MakeRequest<CyraNia.F.Services.Event.EventConfigServiceResponse>(url, "GET", RequestType.Json);
			return result;
		}
	}
}
