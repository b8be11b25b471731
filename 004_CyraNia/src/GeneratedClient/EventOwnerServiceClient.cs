/*
 * Typed REST client that fetches event owners with one JSON GET through the inherited MakeRequest.
 */
using CyraNia.F.Services.Event;
using Zennerio.Mobile.Api.Proxy;

namespace GeneratedClient
{
	public class EventOwnerServiceClient : RestHelper, IEventOwnerService
	{
		public EventOwnerServiceClient(string url) : base(url) { }
		public CyraNia.F.Services.Event.EventOwnerServiceResponse GetEventOwners(string siteSkinId, string categoryId)
		{
			// Both filters travel in the query, e.g. siteSkinId "3" and categoryId "7" give
			// "?ss=3&ci=7".
			string url = string.Format("?ss={0}&ci={1}", siteSkinId, categoryId);
			var result = MakeRequest<CyraNia.F.Services.Event.EventOwnerServiceResponse>(url, "GET", RequestType.Json);
			return result;
		}
	}
}
