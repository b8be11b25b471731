/*
 * Typed REST client for trading. Two POST methods send a TradeInfo body and return
 * TradeServiceResponse, and two GET methods return buyer or seller fee breakdowns as
 * FeeCalculationsResponse, all through the inherited MakeRequest.
 */
using CyraNia.F.Services.Trade;
using Zennerio.Mobile.Api.Proxy;

namespace GeneratedClient
{
	public class TradeServiceClient : RestHelper, ITradeService
	{
		public TradeServiceClient(string url) : base(url) { }
		public TradeServiceResponse Trade(TradeInfo tradeInfo)
		{
			// The empty format string gives an empty relative path, whereas TradeWithSecurityCheck
			// posts the same body to "v2_trade".
			string url = string.Format("");
			var result = MakeRequest<TradeInfo, TradeServiceResponse>(url, "POST", RequestType.Json, tradeInfo);
			return result;
		}

		public TradeServiceResponse TradeWithSecurityCheck(TradeInfo tradeInfo)
		{
			string url = string.Format("v2_trade");
			var result = MakeRequest<TradeInfo, TradeServiceResponse>(url, "POST", RequestType.Json, tradeInfo);
			return result;
		}

		public FeeCalculationsResponse GetBuyerFeeCalculations(string siteSkinId, string offerListingId, string quantityToBuy)
		{
			// e.g. siteSkinId "1", offerListingId "9" and quantityToBuy "2" give
			// "BuyerFeeCalculations?ss=1&ol=9&qtb=2".
			string url = string.Format("BuyerFeeCalculations?ss={0}&ol={1}&qtb={2}", siteSkinId, offerListingId, quantityToBuy);
			var result = MakeRequest<FeeCalculationsResponse>(url, "GET", RequestType.Json);
			return result;
		}

		public FeeCalculationsResponse GetSellerFeeCalculations(string siteSkinId, string memberId, string pricePerTicket, string ticketIds)
		{
			// ticketIds is a single string placed whole in the tics parameter, so a caller with
			// several ids must first join them into that one string.
			string url = string.Format("SellerFeeCalculations?ss={0}&mid={1}&ppt={2}&tics={3}", siteSkinId, memberId, pricePerTicket, ticketIds);
			var result = MakeRequest<FeeCalculationsResponse>(url, "GET", RequestType.Json);
			return result;
		}
	}
}
