/*
 * Typed REST client that fetches the image of one venue seating map with a JSON GET.
 */
using CyraNia.F.Services.Venue;
using Zennerio.Mobile.Api.Proxy;

namespace GeneratedClient
{
	public class VenueSeatingMapServiceClient : RestHelper, IVenueSeatingMapService
	{
		public VenueSeatingMapServiceClient(string url) : base(url) { }

		public string GetVenueSeatingMapImage(string siteSkinId, string venueSeatingMapId)
		{
			string url = string.Format("{1}?ss={0}", siteSkinId, venueSeatingMapId);
			// The image comes back as whatever string MakeRequest yields for a string result, with
			// no decoding here. For example, siteSkinId "2" and venueSeatingMapId "8" request
			// "8?ss=2".
			var result = MakeRequest<string>(url, "GET", RequestType.Json);
			return result;
		}
	}
}
