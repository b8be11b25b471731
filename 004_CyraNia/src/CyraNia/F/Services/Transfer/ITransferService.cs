using System.Collections.Generic;
using CyraNia.F.Services.Utility;

namespace CyraNia.F.Services.Transfer
{
    /// <summary>
    /// Transfer service interface.
    /// </summary>
    public interface ITransferService
    {
        /// <summary>
        /// Processes a transfer.
        /// </summary>
        /// <param name="transferInfo">TransferInfo of the information required for the transfer.</param>
        /// <returns>ServiceResponse</returns>
        ServiceResponse Transfer(TransferInfo transferInfo);

        /// <summary>
        /// Gets the transfers.
        /// </summary>
        /// <param name="siteSkinId">The site skin id.</param>
        /// <param name="memberId">The member id.</param>
        /// <param name="transferActionId">The transfer action id.</param>
        /// <param name="transferActionState">State of the transfer action.</param>
        /// <returns>List of transfers.</returns>
        TransferListServiceResponse GetTransfers(string siteSkinId, string memberId, string transferActionId, string transferActionState);


        /// <summary>
        /// Gets a list of transfers made to a specified member.
        /// </summary>
        /// <param name="siteSkinId">The site skin id.</param>
        /// <param name="memberId">ID of the member that the transfers were made to.</param>
        /// <param name="transferActionState">State of the transfer action.</param>
        /// <param name="beginUpdateDatetime">Start of time period to get transfers from.</param>
        /// <param name="endUpdateDatetime">End of time period to get transfers from.</param>
        /// <returns>A TransferListServiceResponse object.</returns>
        TransferListServiceResponse GetTransfersTo(string siteSkinId, string memberId, string transferActionState,
            string beginUpdateDatetime, string endUpdateDatetime);

        /// <summary>
        /// Gets the transfer fee calculations.
        /// </summary>
        /// <param name="siteSkinId">The site skin id.</param>
        /// <param name="fromMemberId">From member id.</param>
        /// <param name="toEmailAddress">The email address of the member we're transferring to.</param>
        /// <param name="ticketIds">The ticket ids.</param>
        /// <returns>TransferFeeCalculationsResponse object containing transfer fees.</returns>
        TransferFeeCalculationsResponse GetTransferFeeCalculations(string siteSkinId, string fromMemberId,
            string toEmailAddress, string ticketIds);

        /// <summary>
        /// Recalls the transfer.
        /// </summary>
        /// <param name="transferActionId">The transfer action id.</param>
        /// <param name="siteSkinId">The site skin id.</param>
        ServiceResponse RecallTransfer(string transferActionId, string siteSkinId);
    }
}
