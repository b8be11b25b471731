/*
 * Typed REST client that fetches states for a site skin with one JSON GET. Unlike
 * CountryServiceClient.GetStates it takes no country id, so the path is "?ss=" followed by
 * siteSkinId.
 */
using CyraNia.F.Services.Shared;
using Zennerio.Mobile.Api.Proxy;

namespace GeneratedClient
{
	public class StateServiceClient : RestHelper, IStateService
	{
		public StateServiceClient(string url) : base(url) { }
		public StateServiceResponse GetStates(string siteSkinId)
		{
			string url = string.Format("?ss={0}", siteSkinId);
			var result = MakeRequest<StateServiceResponse>(url, "GET", RequestType.Json);
			return result;
		}
	}
}
