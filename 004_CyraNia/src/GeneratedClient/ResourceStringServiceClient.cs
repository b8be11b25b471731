/*
 * Typed REST client that looks up one resource string value by name with a JSON GET through the
 * inherited MakeRequest.
 */
using CyraNia.F.Services.Shared;
using Zennerio.Mobile.Api.Proxy;

namespace GeneratedClient
{
	public class ResourceStringServiceClient : RestHelper, IResourceStringService
	{
		public ResourceStringServiceClient(string url) : base(url) { }

		public ResourceStringServiceResponse GetResourceStringValue(string siteSkinId, string resourceStringName)
		{
			// The name leads the path and a slash comes before the query, e.g. name "Title" and
			// siteSkinId "4" give "Title/?ss=4".
			string url = string.Format("{1}/?ss={0}", siteSkinId, resourceStringName);
			var result = MakeRequest<ResourceStringServiceResponse>(url, "GET", RequestType.Json);
			return result;
		}
	}
}
