using CyraNia.F.Services.Utility;

namespace CyraNia.F.Services.Trade
{
    /// <summary>
    /// Trade service interface
    /// </summary>
    public interface ITradeService
    {
        /// <summary>
        /// Takes the same TradeInfo as TradeWithSecurityCheck; the two differ only in the extra
        /// check.
        /// </summary>
        TradeServiceResponse Trade(TradeInfo tradeInfo);

        /// <summary>
        /// Same input and response type as Trade, so callers can switch between them without other
        /// changes.
        /// </summary>
        TradeServiceResponse TradeWithSecurityCheck(TradeInfo tradeInfo);

        /// <summary>
        /// Get the fee for buying tickets.
        /// </summary>
        /// <param name="siteSkinId">Site skin ID used.</param>
        /// <param name="offerListingId">ID of the listings.</param>
        /// <param name="quantityToBuy">Quantity of tickets the buyer wants.</param>
        /// <returns>FeeCalculationsResponse object containing the buyer fees.</returns>
        FeeCalculationsResponse GetBuyerFeeCalculations(string siteSkinId, string offerListingId, string quantityToBuy);

        /// <summary>
        /// Gets the seller fee calculations.
        /// </summary>
        /// <param name="siteSkinId">The site skin id.</param>
        /// <param name="memberId">The memberId.</param>
        /// <param name="pricePerTicket">The price per ticket.</param>
        /// <param name="ticketIds">The ticket ids.</param>
        /// <returns>FeeCalculationsResponse object contains seller information.</returns>
        FeeCalculationsResponse GetSellerFeeCalculations(string siteSkinId, string memberId, string pricePerTicket, string ticketIds);       
    }
}
