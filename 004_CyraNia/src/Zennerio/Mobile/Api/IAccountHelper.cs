/*
 * Groups the mobile client's member-facing operations: signing in and out, reading a member's
 * listings, buddies, upcoming events, payment methods, pending transfers and tickets, and acting
 * on them through bids, purchases, listing retraction, ticket transfers and card storage. Most
 * calls take the member's numeric ID, and results come back as CyraNia service types or
 * Zennerio.Mobile.Objects types.
 */
using System.Collections.Generic;
using CyraNia.F.Services.Account;
using CyraNia.F.Services.Event;
using CyraNia.F.Services.Shared;
using CyraNia.F.Services.Social;
using CyraNia.F.Services.Transfer;
using Zennerio.Mobile.Objects;
using ListingInfo = CyraNia.F.Services.Event.ListingInfo;

namespace Zennerio.Mobile.Api
{
    public interface IAccountHelper
    {
        /// <summary>
        /// Default parameter values are compiled into each caller, so a change to them here reaches
        /// callers only when they are rebuilt.
        /// </summary>
        LoginResult Login(string username, string password, string mobileId= "", bool forceOverride = false);
        void Logout(long memberId, string mobileId);

        List<OfferListingInfo> GetActiveListings(long memberId);
        List<BuddyInfo> GetBuddies(long memberId);
        List<EventConfigInfo> GetFutureEventsWithFilter(long memberId, int numberOfEvents, int[] excludeTicketStates);
        List<EventConfigInfo> GetFutureEvents(long memberId, int numberOfEvents);
        List<SettlementMethodInfo> GetPaymentMethods(long memberId);
        List<TransferInfo> GetPendingTransfers(long memberId);
        List<SiteSkinInfo> GetSkins();
        /// <summary>
        /// Because of params, callers may list states as separate arguments or pass none, in which
        /// case ticketStates is an empty array.
        /// </summary>
        List<GroupedTicketInfo> GetTickets(long memberId, params TicketState[] ticketStates);
        void RecallPendingTransfer(long transferActionId);

        Trade AcceptBid(long memberId, long offerListingId, long bidId, int bidQuantity, long bidVersion);
        void AddCreditCard(long memberid, CreditCard creditCard);
        Trade Buy(long memberId, long offerListingId, long settlementMethodId, int quantity, string cvv);
        void RetractListing(long memberId, long offerListingId);
        void Transfer(long memberId, string toFirst, string toLast, string toEmail, string toMessage, bool waiveFee, decimal salesTax, decimal connectionFee, List<long> tickets);

        RegistrationResult CreateMember(MemberInfo memberInfo);

        List<SecretQuestionInfo> GetSecretQuestions();

        OfferListingInfo CreateOfferlisting(ListingInfo listingInfo);

        PasswordResetResult SubmitForgotPassword(string baseSiteUrl, string email);

    }
}
