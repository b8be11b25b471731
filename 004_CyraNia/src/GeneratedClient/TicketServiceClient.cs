/*
 * Typed REST client that fetches one ticket with a JSON GET through the inherited MakeRequest.
 */
using CyraNia.F.Services.Event;
using Zennerio.Mobile.Api.Proxy;

namespace GeneratedClient
{
	public class TicketServiceClient : RestHelper, ITicketService
	{
		public TicketServiceClient(string url) : base(url) { }

		public TicketServiceResponse GetTicket(string siteSkinId, string ticketId)
		{
			// The ticket id leads the path, e.g. siteSkinId "2" and ticketId "15" give "15?ss=2".
			string url = string.Format("{1}?ss={0}", siteSkinId, ticketId);
			var result = MakeRequest<TicketServiceResponse>(url, "GET", RequestType.Json);
			return result;
		}
	}
}
