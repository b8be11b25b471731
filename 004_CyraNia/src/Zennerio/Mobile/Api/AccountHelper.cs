/*
 * Turns each member-facing request of the app into a call on one of seven service clients. Most
 * methods build a request object, call PopulateBaseInfo on it, set the member where one is given,
 * send it and map the reply into the app's own result types. Every public method except
 * SubmitForgotPassword passes the reply through ApiHelper.ValidateResponse before reading it. The
 * clients are built once in the constructor and shared by all calls. GetTickets is the one method
 * that chains calls: it asks for events, then for each event's ticket groups. SubmitForgotPassword
 * uses none of the clients and posts a form over plain HTTP.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using CyraNia.F.Services.Event;
using CyraNia.F.Services.Transfer;
using CyraNia.F.Services.Trade;
using CyraNia.F.Services.Utility;
using CyraNia.F.Services.Account;
using CyraNia.F.Services.Shared;
using Zennerio.Mobile.Objects;
using ListingInfo = CyraNia.F.Services.Event.ListingInfo;

namespace Zennerio.Mobile.Api
{
    /// <summary>
    /// Wraps the remote member services. Each call validates the response, so a failed reply
    /// comes back as a CyraniaException carrying the service's ErrorCode, and a transport failure
    /// as a CyraniaException with NetworkIssue or Unauthorized (from RestHelper).
    /// </summary>
    public class AccountHelper : IAccountHelper
    {
        /// <summary>
        /// TradeInfo.TradeAction codes: a plain purchase of a listing, or a seller accepting a bid.
        /// </summary>
        private const byte TradeActionBuy = 1;
        private const byte TradeActionAcceptBid = 2;

        /// <summary>
        /// Transfer action state sent as the tas query value when asking for pending transfers.
        /// </summary>
        private const string PendingTransferActionState = "Pending";

        /// <summary>
        /// OfferListingInfo.Action sent to UpdateOfferListing to take a listing off the market.
        /// </summary>
        private const string RetractListingAction = "Retract";

        /// <summary>
        /// Path of the website's password-reset form, appended to the site's base URL.
        /// </summary>
        private const string ForgotPasswordPath = "/Account/ForgotPassword";

        /// <summary>
        /// One client per remote service. They are readonly, so each instance keeps the clients its
        /// constructor set up.
        /// </summary>
        private readonly GeneratedClient.LoginServiceClient _loginServiceClient;
        private readonly GeneratedClient.MemberServiceClient _memberServiceClient;
        private readonly GeneratedClient.OfferListingServiceClient _offerListingServiceClient;
        private readonly GeneratedClient.SecretQuestionServiceClient _secretQuestionServiceClient;
        private readonly GeneratedClient.SiteSkinServiceClient _siteSkinServiceClient;
        private readonly GeneratedClient.TradeServiceClient _tradeServiceClient;
        private readonly GeneratedClient.TransferServiceClient _transferServiceClient;

        /// <summary>
        /// Each client gets its service URL and then its connection setup, one client at a time, as
        /// in InventoryHelper.
        /// </summary>
        public AccountHelper()
        {
            _loginServiceClient = new GeneratedClient.LoginServiceClient(ApiHelper.ServiceUrls(ApiHelper.Services.Login));
            ApiHelper.SetupConnection(_loginServiceClient);
            _memberServiceClient = new GeneratedClient.MemberServiceClient(ApiHelper.ServiceUrls(ApiHelper.Services.Members));
            ApiHelper.SetupConnection(_memberServiceClient);
            _offerListingServiceClient = new GeneratedClient.OfferListingServiceClient(ApiHelper.ServiceUrls(ApiHelper.Services.OfferListings));
            ApiHelper.SetupConnection(_offerListingServiceClient);
            _secretQuestionServiceClient = new GeneratedClient.SecretQuestionServiceClient(ApiHelper.ServiceUrls(ApiHelper.Services.SecretQuestions));
            ApiHelper.SetupConnection(_secretQuestionServiceClient);
            _siteSkinServiceClient = new GeneratedClient.SiteSkinServiceClient(ApiHelper.ServiceUrls(ApiHelper.Services.SiteSkins));
            ApiHelper.SetupConnection(_siteSkinServiceClient);
            _tradeServiceClient = new GeneratedClient.TradeServiceClient(ApiHelper.ServiceUrls(ApiHelper.Services.Trades));
            ApiHelper.SetupConnection(_tradeServiceClient);
            _transferServiceClient = new GeneratedClient.TransferServiceClient(ApiHelper.ServiceUrls(ApiHelper.Services.Transfers));
            ApiHelper.SetupConnection(_transferServiceClient);
        }

        public LoginResult Login(string username, string password, string mobileId = "", bool forceOverride = false)
        {
            // Any exception from building, sending or validating passes up unchanged, as in every
            // method below.
            try
            {
                var loginInfo = new LoginInfo
                                    {
                                        EmailAddress = username,
                                        Password = password,
                                        MobileIdentificationNumber = mobileId,
                                        ForceCreateMobileIdentificationNumber = forceOverride
                                    };
                loginInfo.PopulateBaseInfo();

                LoginServiceResponse response = _loginServiceClient.Login(loginInfo);
                ApiHelper.ValidateResponse(response, true);

                // A reply without a member id gives MemberId 0; the names, mobile id and token are
                // copied as received.
                return new LoginResult
                           {
                               FirstName = response.FirstName,
                               LastName = response.LastName,
                               MemberId = response.MemberId.GetValueOrDefault(),
                               MobileId = response.MobileIdentificationNumber,
                               Token = response.Token
                           };
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Signing out removes this device's mobile id from the member on the server.
        /// </summary>
        public void Logout(long memberId, string mobileId)
        {
            try
            {
                var mobileIdentifierInfo = new MobileIdentifierInfo { MobileId = mobileId };
                mobileIdentifierInfo.PopulateBaseInfo();
                // MemberId is set after PopulateBaseInfo, so the member passed in is the one sent,
                // whatever that call filled in. Every method that takes a member id keeps this
                // order.
                mobileIdentifierInfo.MemberId = memberId;

                ServiceResponse response = _memberServiceClient.DeleteMobileId(mobileIdentifierInfo);
                ApiHelper.ValidateResponse(response, true);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public List<OfferListingInfo> GetActiveListings(long memberId)
        {
            try
            {
                OfferListingServiceResponse response = _memberServiceClient.GetOfferListingsForMemberId(MemberBaseInfo(memberId));
                ApiHelper.ValidateResponse(response, true);

                // The list is returned as the reply holds it, so it can be null.
                return response.OfferListings;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public List<BuddyInfo> GetBuddies(long memberId)
        {
            try
            {
                BuddyListServiceResponse response = _memberServiceClient.GetBuddyList(MemberBaseInfo(memberId));
                ApiHelper.ValidateResponse(response, true);

                return response.BuddyList;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The excluded ticket states are joined with commas, for example "2,3,4,9".
        /// </summary>
        public List<EventConfigInfo> GetFutureEventsWithFilter(long memberId, int numberOfEvents, int[] excludeTicketStates)
        {
            try
            {
                // A null filter is sent as an empty string, the same as an empty array.
                // numberOfEvents goes as text, so 5 becomes "5".
                EventConfigServiceResponse response = _memberServiceClient.GetFutureEventConfigsForMemberIdWithFilter(MemberBaseInfo(memberId), numberOfEvents.ToString(), string.Join(",", excludeTicketStates ?? new int[0]));
                ApiHelper.ValidateResponse(response, true);

                return response.EventConfigs;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public List<EventConfigInfo> GetFutureEvents(long memberId, int numberOfEvents)
        {
            try
            {
                EventConfigServiceResponse response = _memberServiceClient.GetFutureEventConfigsForMemberId(MemberBaseInfo(memberId), numberOfEvents.ToString());
                ApiHelper.ValidateResponse(response, true);

                return response.EventConfigs;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public List<SettlementMethodInfo> GetPaymentMethods(long memberId)
        {
            try
            {
                SettlementMethodServiceResponse response = _memberServiceClient.GetPaymentSettlementMethodsForMember(MemberBaseInfo(memberId));
                ApiHelper.ValidateResponse(response, true);

                return response.SettlementMethods;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Transfers made by the member that are still pending: no transfer action id, state
        /// "Pending".
        /// </summary>
        public List<TransferInfo> GetPendingTransfers(long memberId)
        {
            try
            {
                // The site skin id comes from ApiHelper, so only transfers within the current skin
                // are asked for.
                TransferListServiceResponse response = _transferServiceClient.GetTransfers(ApiHelper.SiteSkinId.ToString(), memberId.ToString(), string.Empty, PendingTransferActionState);
                ApiHelper.ValidateResponse(response, true);

                return response.Transfers;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Every site skin: no skin id or skin type is given, and the device's coordinates go along
        /// so the server can tell which skin is near.
        /// </summary>
        public List<SiteSkinInfo> GetSkins()
        {
            try
            {
                // The invariant culture keeps the decimal point, so a device set to a decimal
                // comma still sends "40.7" rather than "40,7".
                SiteSkinServiceResponse response = _siteSkinServiceClient.GetSiteSkins(string.Empty, string.Empty,
                    Convert.ToString(ApiHelper.GeoCoordinatesLatitude, CultureInfo.InvariantCulture),
                    Convert.ToString(ApiHelper.GeoCoordinatesLongitude, CultureInfo.InvariantCulture));
                ApiHelper.ValidateResponse(response, true);

                return response.SiteSkins;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The grouped-ticket service answers for one event at a time, so this asks for the
        /// member's future events first and then for the groups of each. No states means every
        /// state. The states are sent as their numbers joined with commas, e.g. "1,5,6".
        /// </summary>
        public List<GroupedTicketInfo> GetTickets(long memberId, params TicketState[] ticketStates)
        {
            try
            {
                // A null or empty ticketStates is replaced by every value of TicketState, in
                // declaration order.
                if (ticketStates == null || ticketStates.Length == 0)
                {
                    ticketStates = (TicketState[])Enum.GetValues(typeof(TicketState));
                }
                // Each state is cast to byte before formatting, so the enum's numbers are sent,
                // not its names.
                string states = string.Join(",", ticketStates.Select(x => ((byte)x).ToString()));

                // int.MaxValue: no limit on the number of events.
                List<EventConfigInfo> events = GetFutureEvents(memberId, int.MaxValue) ?? new List<EventConfigInfo>();

                var result = new List<GroupedTicketInfo>();
                // Events without an EventConfigId are skipped. Every other event costs one
                // request, so three events make four calls in all, counting GetFutureEvents.
                foreach (var eventConfig in events.Where(x => x.EventConfigId.HasValue))
                {
                    GroupedTicketServiceResponse response = _memberServiceClient.GetGroupedTickets(MemberBaseInfo(memberId), eventConfig.EventConfigId.ToString(), states);
                    // A failed reply for any one event throws, and the groups already gathered for
                    // earlier events are not returned.
                    ApiHelper.ValidateResponse(response, true);

                    // An event that has no groups adds nothing.
                    if (response.GroupedTickets != null)
                    {
                        result.AddRange(response.GroupedTickets);
                    }
                }

                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void RecallPendingTransfer(long transferActionId)
        {
            try
            {
                ServiceResponse response = _transferServiceClient.RecallTransfer(transferActionId.ToString(), ApiHelper.SiteSkinId.ToString());
                ApiHelper.ValidateResponse(response, true);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public Trade AcceptBid(long memberId, long offerListingId, long bidId, int bidQuantity, long bidVersion)
        {
            try
            {
                // TradeAction 2 marks this trade as accepting a bid. The bid id and version say
                // which offer is taken, Quantity is the bid's count, and no settlement method or
                // security code is set.
                var tradeInfo = new TradeInfo
                                    {
                                        OfferListingId = offerListingId,
                                        Quantity = bidQuantity,
                                        TradeAction = TradeActionAcceptBid,
                                        BidId = bidId,
                                        BidVersion = bidVersion
                                    };
                tradeInfo.PopulateBaseInfo();
                tradeInfo.MemberId = memberId;

                TradeServiceResponse response = _tradeServiceClient.Trade(tradeInfo);
                ApiHelper.ValidateResponse(response, true);

                return ToTrade(response);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The card type is sent as its byte code; a type that is not a number goes as null.
        /// </summary>
        public void AddCreditCard(long memberid, CreditCard creditCard)
        {
            try
            {
                byte cardType;
                var creditCardInfo = new CreditCardInfo
                                         {
                                             FullName = creditCard.FullName,
                                             CreditCardType = byte.TryParse(creditCard.CardType, out cardType) ? cardType : (byte?)null,
                                             CreditCardNumber = creditCard.Number.ToString(CultureInfo.InvariantCulture),
                                             ExpirationMonth = creditCard.ExpirationMonth,
                                             ExpirationYear = creditCard.ExpirationYear,
                                             SecurityCode = creditCard.SecurityCode,
                                             BillingAddress1 = creditCard.Address1,
                                             BillingAddress2 = creditCard.Address2,
                                             City = creditCard.City,
                                             StateId = creditCard.StateId,
                                             ZipCode = creditCard.ZipCode,
                                             CountryId = creditCard.CountryId
                                         };
                creditCardInfo.PopulateBaseInfo();
                creditCardInfo.MemberId = memberid;

                ServiceResponse response = _memberServiceClient.AddCreditCard(creditCardInfo);
                ApiHelper.ValidateResponse(response, true);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// A purchase carries the card's security code, so it goes to the trade call with the
        /// security check.
        /// </summary>
        public Trade Buy(long memberId, long offerListingId, long settlementMethodId, int quantity, string cvv)
        {
            try
            {
                // TradeAction 1 is a plain purchase, paid with the given settlement method and
                // checked with the given security code.
                var tradeInfo = new TradeInfo
                                    {
                                        OfferListingId = offerListingId,
                                        Quantity = quantity,
                                        TradeAction = TradeActionBuy,
                                        SettlementMethodId = settlementMethodId,
                                        SecurityCode = cvv
                                    };
                tradeInfo.PopulateBaseInfo();
                tradeInfo.MemberId = memberId;

                TradeServiceResponse response = _tradeServiceClient.TradeWithSecurityCheck(tradeInfo);
                ApiHelper.ValidateResponse(response, true);

                return ToTrade(response);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The listing is updated with the retract action and no quantity left.
        /// </summary>
        public void RetractListing(long memberId, long offerListingId)
        {
            try
            {
                // Only the id, a zero quantity, the action and the member are set; all other
                // listing fields stay at their defaults.
                var offerListingInfo = new OfferListingInfo
                                           {
                                               OfferListingId = offerListingId,
                                               QuantityAvailable = 0,
                                               Action = RetractListingAction
                                           };
                offerListingInfo.PopulateBaseInfo();
                offerListingInfo.MemberId = memberId;

                OfferListingServiceResponse response = _offerListingServiceClient.UpdateOfferListing(offerListingInfo);
                ApiHelper.ValidateResponse(response, true);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Ticket ids are joined with commas, for example "1001,1002".
        /// </summary>
        public void Transfer(long memberId, string toFirst, string toLast, string toEmail, string toMessage, bool waiveFee, decimal salesTax, decimal connectionFee, List<long> tickets)
        {
            try
            {
                // The sales tax and connection fee are passed on as the caller worked them out;
                // this method does no fee arithmetic.
                var transferInfo = new TransferInfo
                                       {
                                           ToFirstName = toFirst,
                                           ToLastName = toLast,
                                           ToEmailAddress = toEmail,
                                           ToMessage = toMessage,
                                           WaiveTransferFee = waiveFee,
                                           SalesTaxOnFee = salesTax,
                                           TransferConnectionFee = connectionFee,
                                           TicketIds = string.Join(",", tickets)
                                       };
                transferInfo.PopulateBaseInfo();
                transferInfo.MemberId = memberId;

                ServiceResponse response = _transferServiceClient.Transfer(transferInfo);
                ApiHelper.ValidateResponse(response, true);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Messages holds whatever messages the service sent with a successful registration.
        /// </summary>
        public RegistrationResult CreateMember(MemberInfo memberInfo)
        {
            try
            {
                memberInfo.PopulateBaseInfo();

                RegisterServiceResponse response = _loginServiceClient.CreateMember(memberInfo);
                ApiHelper.ValidateResponse(response, true);

                return new RegistrationResult
                           {
                               First = response.FirstName,
                               Last = response.LastName,
                               MemberId = response.MemberId,
                               MobileId = response.MobileIdentificationNumber,
                               Messages = response.ErrorMessages
                           };
            }
            catch (Exception)
            {
                throw;
            }
        }

        public List<SecretQuestionInfo> GetSecretQuestions()
        {
            try
            {
                SecretQuestionServiceResponse response = _secretQuestionServiceClient.GetSecretQuestions();
                ApiHelper.ValidateResponse(response, true);

                return response.SecretQuestions;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The listing is created for the signed-in member. Returns the first listing of the reply,
        /// or null when it holds none.
        /// </summary>
        public OfferListingInfo CreateOfferlisting(ListingInfo listingInfo)
        {
            try
            {
                long memberId;
                listingInfo.PopulateBaseInfo();
                // ApiHelper.MemberId is text. When it doesn't parse as a long, MemberId keeps
                // whatever PopulateBaseInfo left in it.
                if (long.TryParse(ApiHelper.MemberId, out memberId))
                {
                    listingInfo.MemberId = memberId;
                }

                OfferListingServiceResponse response = _offerListingServiceClient.CreateOfferListing(listingInfo);
                ApiHelper.ValidateResponse(response, true);

                return response.OfferListings == null ? null : response.OfferListings.FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Posts the website's password-reset form: POST {baseSiteUrl}/Account/ForgotPassword with
        /// the form-encoded body "email=...". The HTTP status goes into SubmitResponseCode and the
        /// reply body into ResponseFromSubmit; only 200 counts as submitted. A request that gets no
        /// reply at all throws a CyraniaException with NetworkIssue.
        /// </summary>
        public PasswordResetResult SubmitForgotPassword(string baseSiteUrl, string email)
        {
            var result = new PasswordResetResult();
            HttpWebResponse response = null;
            try
            {
                // TrimEnd('/') stops a base that ends in one or more slashes from producing a
                // doubled slash before the path.
                var request = (HttpWebRequest)WebRequest.Create(baseSiteUrl.TrimEnd('/') + ForgotPasswordPath);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";

                byte[] data = Encoding.UTF8.GetBytes("email=" + Uri.EscapeDataString(email ?? string.Empty));
                // ContentLength has to be set before GetRequestStream, because HttpWebRequest
                // fixes the body length once the stream is opened.
                request.ContentLength = data.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }

                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException wex)
            {
                // An HTTP error status such as 404 or 500 also raises WebException, but it carries
                // a response. That response is kept and read below like any other, so only a 200
                // later counts as success.
                response = wex.Response as HttpWebResponse;
                if (response == null)
                {
                    throw new CyraniaException(ReturnValues.ReturnLookups.NetworkIssue, wex.Message, wex);
                }
            }

            // Disposing the response releases the connection whatever the status was.
            using (response)
            {
                result.SubmitResponseCode = (int)response.StatusCode;
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    result.ResponseFromSubmit = reader.ReadToEnd();
                }
            }

            result.IsSuccessfulSubmit = result.SubmitResponseCode == (int)HttpStatusCode.OK;
            // The form reports only whether it was accepted, so the reset flag and reset text copy
            // the submit values.
            result.IsSuccessfulReset = result.IsSuccessfulSubmit;
            result.ResponseFromResetRequest = result.ResponseFromSubmit;

            return result;
        }

        /// <summary>
        /// A BaseInfo with the device context and the given member.
        /// </summary>
        private static BaseInfo MemberBaseInfo(long memberId)
        {
            // The same order as the request objects: populate first, then set the member so it
            // isn't overwritten.
            var baseInfo = new BaseInfo();
            baseInfo.PopulateBaseInfo();
            baseInfo.MemberId = memberId;
            return baseInfo;
        }

        private static Trade ToTrade(TradeServiceResponse response)
        {
            return new Trade
                       {
                           NeighborhoodName = response.NeighborhoodName,
                           SectionName = response.SectionName,
                           RowName = response.RowName,
                           SeatName = response.SeatName,
                           TicketIds = response.TicketIds == null ? new List<long>() : response.TicketIds.ToList(),
                           TradeActionId = response.TradeActionId
                       };
        }
    }
}
