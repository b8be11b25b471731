/*
 * Typed REST client for country and state lookups: each method formats a relative path from its
 * ids and hands it to the inherited MakeRequest as a JSON GET.
 */
using CyraNia.F.Services.Shared;
using Zennerio.Mobile.Api.Proxy;

namespace GeneratedClient
{
	public class CountryServiceClient : RestHelper, ICountryService
	{
		public CountryServiceClient(string url) : base(url) { }
		public CountryServiceResponse GetCountries(string siteSkinId)
		{
			string url = string.Format("?ss={0}", siteSkinId);
			var result = MakeRequest<CountryServiceResponse>(url, "GET", RequestType.Json);
			return result;
		}

		public StateServiceResponse GetStates(string siteSkinId, string countryId)
		{
			// countryId goes into the path and siteSkinId into the query, e.g. "1" and "5" give
			// "1/States?ss=5". A null argument formats as an empty string, giving "1/States?ss=".
			string url = string.Format("{0}/States?ss={1}", countryId, siteSkinId);
			var result = MakeRequest<StateServiceResponse>(url, "GET", RequestType.Json);
			return result;
		}
	}
}
