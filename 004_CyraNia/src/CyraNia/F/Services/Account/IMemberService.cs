using System.Collections.Generic;
using System.Linq;
using CyraNia.F.Services.Event;
using CyraNia.F.Services.Utility;

namespace CyraNia.F.Services.Account
{
    /// <summary>
    /// Member account, payment settlement, buddy list and upcoming-event operations.
    /// </summary>
    public interface IMemberService
    {
        #region Member Account
        /// <summary>
        /// Update Member Settings
        /// </summary>
        /// <param name="memberInfo"></param>
        /// <returns></returns>
        ServiceResponse UpdateMember(MemberInfo memberInfo);

        /// <summary>
        /// Remove a Mobile Id from the system
        /// </summary>
        /// <param name="mobileIdentifierInfo"></param>
        /// <returns></returns>
        ServiceResponse DeleteMobileId(MobileIdentifierInfo mobileIdentifierInfo);
        #endregion

        #region Settlement

        /// <summary>
        /// Get Payment Settlement Methods for Member
        /// </summary>
        /// <param name="baseInfo"></param>
        /// <returns></returns>
        SettlementMethodServiceResponse GetPaymentSettlementMethodsForMember(BaseInfo baseInfo);

        /// <summary>
        /// Add a credit card
        /// </summary>
        /// <param name="creditCardInfo"></param>
        /// <returns></returns>
        ServiceResponse AddCreditCard(CreditCardInfo creditCardInfo);
        #endregion

        #region Buddy List
        /// <summary>
        /// Get buddy list for current member.
        /// :
        /// Return BuddyInfo for each buddy member with uploaded contact information.
        /// </summary>
        /// <param name="baseInfo"></param>
        /// <returns></returns>
        BuddyListServiceResponse GetBuddyList(BaseInfo baseInfo);

        /// <summary>
        /// Used for getting member upcoming events
        /// Return list of EventConfigInfo
        /// number field for maximum number of events
        /// </summary>
        EventConfigServiceResponse GetFutureEventConfigsForMemberId(BaseInfo baseInfo, string numberOfEvents);

        /// <summary>
        /// Used for getting member upcoming events
        /// Return list of EventConfigInfo
        /// ticketStates field is a comma delimited list of Ticket states
        /// available - 1, onHold - 2, inTransfer - 3, sold - 4, invalid - 5, locked - 6, transferAccepted - 7, transferPending - 8, tradePending - 9, tradeAccepted - 10, tradeRejected - 11, refunded - 14, escrow - 15
        /// </summary>
        EventConfigServiceResponse GetFutureEventConfigsForMemberIdWithFilter(BaseInfo baseInfo, string numberOfEvents, string ticketStates);

        /// <summary>
        /// Get OfferListings for MemberId
        /// </summary>
        /// <returns></returns>
        OfferListingServiceResponse GetOfferListingsForMemberId(BaseInfo baseInfo);

        /// <summary>
        /// Get the grouped tickets for a given event.
        /// </summary>
        /// <param name="eventConfigId">The event config for which the groups are needed, a Not null and Not empty value is required</param>
        /// <param name="ticketStates">The states for the tickets (ex: 1,2,4,19), a Not null and Not empty value is required</param>
        /// <returns>List of GroupedTicketInfo</returns>
        GroupedTicketServiceResponse GetGroupedTickets(BaseInfo baseInfo, string eventConfigId, string ticketStates);

        #endregion
    }
}
