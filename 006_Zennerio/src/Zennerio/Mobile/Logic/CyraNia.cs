using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using CyraNia.F.Services.Account;
using CyraNia.F.Services.Event;
using CyraNia.F.Services.Shared;
using CyraNia.F.Services.Transfer;
using Zennerio.Mobile.Api;
using Zennerio.Mobile.Api.Proxy;
using Zennerio.Mobile.Objects;
using static Zennerio.Mobile.Api.ReturnValues;

namespace Zennerio.Mobile.Logic
{
    /// <summary>
    /// The app's logic facade. It works through IInventoryHelper and IAccountHelper, keeps the
    /// signed-in member, the site skin, the location and the accepted-terms date in Settings (so
    /// they survive a restart) and in ApiHelper (so every request carries them). Methods are
    /// synchronous; callers run them on worker tasks. Methods returning ReturnLookups give the
    /// service's error code, NetworkIssue or Unauthorized for a transport failure, and UnknownError
    /// for anything else; where a signature has a message list, the failure's message is put in it.
    /// </summary>
    public class CyraNia
    {
        /// <summary>
        /// Settings key of the guest-list-only flag ("true"/"false"). No service contract carries
        /// it, so it is false unless stored.
        /// </summary>
        private const string GuestListOnlyKey = "GuestListOnly";

        /// <summary>
        /// Ticket states left out of the upcoming events and their tickets: listed, trade pending,
        /// transfer pending and transfer waiting (the same states as the app's common exclusion).
        /// </summary>
        private static readonly TicketState[] ExcludedUpcomingTicketStates =
            {
                TicketState.Listed, TicketState.TradePending, TicketState.TransferPending, TicketState.TransferWaiting
            };

        private readonly Settings _settings;
        private readonly IInventoryHelper _inventoryHelper;
        private readonly IAccountHelper _accountHelper;

        private List<SiteSkinInfo> _skins;
        private List<long> _sportsCategoryIds;
        private List<long> _performanceCategoryIds;

        /// <summary>
        /// Raised after a sign-in (LogIn, CreateMember) and after Logout, on the caller's thread.
        /// </summary>
        public static event EventHandler UserStatusChanged;

        /// <summary>
        /// The serializer must be set before the first CyraNia is created: Settings and the REST
        /// clients read it.
        /// </summary>
        public static void OverrideSerializer(ICustomSerializer serializer)
        {
            ApiHelper.CustomSerializer = serializer;
        }

        /// <summary>
        /// 0 until a location (site skin) has been chosen.
        /// </summary>
        public static long SiteSkinId
        {
            get { return ApiHelper.SiteSkinId; }
        }

        /// <summary>
        /// 0 when nobody is signed in.
        /// </summary>
        public static long MemberIdAsLong
        {
            get
            {
                long memberId;
                long.TryParse(ApiHelper.MemberId, out memberId);
                return memberId;
            }
        }

        public CyraNia(string url, string user, string password, string deviceId, string deviceType)
        {
            ApiHelper.BaseUrl = url;
            ApiHelper.Username = user;
            ApiHelper.Password = password;
            ApiHelper.DeviceId = deviceId;
            ApiHelper.DeviceType = deviceType;

            // Restore what the last run stored.
            _settings = new Settings();
            ApiHelper.MemberId = _settings.Get(Settings.MemberId);
            ApiHelper.MobileId = _settings.Get(Settings.MobileId);
            ApiHelper.Token = _settings.Get(Settings.Token);

            long siteSkinId;
            if (long.TryParse(_settings.Get(Settings.SiteSkinId), NumberStyles.Integer, CultureInfo.InvariantCulture, out siteSkinId))
            {
                ApiHelper.SiteSkinId = siteSkinId;
            }

            decimal latitude, longitude;
            if (decimal.TryParse(_settings.Get(Settings.Latitude), NumberStyles.Number, CultureInfo.InvariantCulture, out latitude)
                && decimal.TryParse(_settings.Get(Settings.Longitude), NumberStyles.Number, CultureInfo.InvariantCulture, out longitude))
            {
                ApiHelper.GeoCoordinatesLatitude = latitude;
                ApiHelper.GeoCoordinatesLongitude = longitude;
            }

            // The helpers' clients copy BaseUrl and the credentials now, so they come last.
            _inventoryHelper = new InventoryHelper();
            _accountHelper = new AccountHelper();
        }

        #region State

        public bool IsLoggedIn
        {
            get { return !string.IsNullOrEmpty(ApiHelper.MemberId); }
        }

        public bool GuestListOnly
        {
            get
            {
                bool guestListOnly;
                return bool.TryParse(_settings.Get(GuestListOnlyKey), out guestListOnly) && guestListOnly;
            }
        }

        public bool HasAcceptedTermsAndPrivacy
        {
            get { return !string.IsNullOrEmpty(_settings.Get(Settings.AcceptedOn)); }
        }

        public DateTime AcceptedTermsAndPrivacyPolicyOn
        {
            set { _settings.Put(Settings.AcceptedOn, value.ToString("o", CultureInfo.InvariantCulture)); }
        }

        public string EmailAddress
        {
            get { return _settings.Get(Settings.EmailAddress); }
        }

        public string FirstName
        {
            get { return _settings.Get(Settings.FirstName); }
        }

        public string LastName
        {
            get { return _settings.Get(Settings.LastName); }
        }

        /// <summary>
        /// The site skins (locations). Loaded by LoadMetaData; if that has not loaded them yet,
        /// they are asked for here. Null when they cannot be fetched.
        /// </summary>
        public List<SiteSkinInfo> Skins
        {
            get
            {
                if (_skins == null)
                {
                    try
                    {
                        _skins = _accountHelper.GetSkins();
                    }
                    catch (Exception)
                    {
                        // no server: Skins stays null
                    }
                }
                return _skins;
            }
        }

        public void ResetAcceptedTerms()
        {
            _settings.Put(Settings.AcceptedOn, string.Empty);
        }

        /// <summary>
        /// Loads the site skins and the sport and performance categories of the current skin. With
        /// no server it fails quietly and returns the failure's code.
        /// </summary>
        public ReturnLookups LoadMetaData()
        {
            try
            {
                _skins = _accountHelper.GetSkins();
                _sportsCategoryIds = CategoryIds(_inventoryHelper.GetSportEventCategories());
                _performanceCategoryIds = CategoryIds(_inventoryHelper.GetLiveEventCategories());
                return ReturnLookups.Success;
            }
            catch (Exception ex)
            {
                return ToReturnLookup(ex, null);
            }
        }

        public void SetGeoCoordinates(double latitude, double longitude)
        {
            ApiHelper.GeoCoordinatesLatitude = (decimal)latitude;
            ApiHelper.GeoCoordinatesLongitude = (decimal)longitude;
            _settings.Put(Settings.Latitude, ApiHelper.GeoCoordinatesLatitude.Value.ToString(CultureInfo.InvariantCulture));
            _settings.Put(Settings.Longitude, ApiHelper.GeoCoordinatesLongitude.Value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Categories belong to a skin, so the cached ones are dropped.
        /// </summary>
        public void SetSiteSkinId(long siteSkinId)
        {
            ApiHelper.SiteSkinId = siteSkinId;
            _settings.Put(Settings.SiteSkinId, siteSkinId.ToString(CultureInfo.InvariantCulture));
            _sportsCategoryIds = null;
            _performanceCategoryIds = null;
        }

        #endregion

        #region Account

        /// <summary>
        /// Sends this device's stored mobile id; forceLogin takes the sign-in over from another
        /// device. On success the member is stored and UserStatusChanged is raised.
        /// </summary>
        public ReturnLookups LogIn(string username, string password, bool forceLogin)
        {
            LoginResult result;
            try
            {
                result = _accountHelper.Login(username, password, _settings.Get(Settings.MobileId), forceLogin);
            }
            catch (Exception ex)
            {
                return ToReturnLookup(ex, null);
            }

            StoreMember(result.MemberId, result.MobileId, result.Token, result.FirstName, result.LastName, username);
            RaiseUserStatusChanged();
            return ReturnLookups.Success;
        }

        /// <summary>
        /// Removes this device's mobile id on the server, then forgets the member here whatever the
        /// server answered (a device that cannot reach it, or is no longer authorized, is still
        /// signed out), raises UserStatusChanged and returns the server's result.
        /// </summary>
        public ReturnLookups Logout()
        {
            ReturnLookups result = ReturnLookups.Success;
            if (IsLoggedIn)
            {
                try
                {
                    _accountHelper.Logout(MemberIdAsLong, ApiHelper.MobileId);
                }
                catch (Exception ex)
                {
                    result = ToReturnLookup(ex, null);
                }
            }

            StoreMember(0, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
            RaiseUserStatusChanged();
            return result;
        }

        /// <summary>
        /// Success when the website took the form; EmailIsNotReg when it answered 404 (no member
        /// with that e-mail); UnknownError for any other answer.
        /// </summary>
        public ReturnLookups SubmitForgotPassword(string baseSiteUrl, string email)
        {
            try
            {
                PasswordResetResult result = _accountHelper.SubmitForgotPassword(baseSiteUrl, email);
                if (result.IsSuccessfulSubmit)
                {
                    return ReturnLookups.Success;
                }
                if (result.SubmitResponseCode == (int)HttpStatusCode.NotFound)
                {
                    return ReturnLookups.EmailIsNotReg;
                }
                return ReturnLookups.UnknownError;
            }
            catch (Exception ex)
            {
                return ToReturnLookup(ex, null);
            }
        }

        /// <summary>
        /// A new member is signed in at once: stored, and UserStatusChanged raised.
        /// </summary>
        public ReturnLookups CreateMember(MemberInfo memberInfo, out List<string> messages)
        {
            messages = new List<string>();
            RegistrationResult result;
            try
            {
                result = _accountHelper.CreateMember(memberInfo);
            }
            catch (Exception ex)
            {
                return ToReturnLookup(ex, messages);
            }

            StoreMember(result.MemberId, result.MobileId, string.Empty, result.First, result.Last, memberInfo.EmailAddress);
            RaiseUserStatusChanged();
            return ReturnLookups.Success;
        }

        public ReturnLookups GetMyBuddyList(out List<BuddyInfo> buddies)
        {
            buddies = new List<BuddyInfo>();
            try
            {
                buddies = _accountHelper.GetBuddies(MemberIdAsLong) ?? buddies;
                return ReturnLookups.Success;
            }
            catch (Exception ex)
            {
                return ToReturnLookup(ex, null);
            }
        }

        /// <summary>
        /// On failure the list is left as it was.
        /// </summary>
        public ReturnLookups GetMyPendingTransfers(ref List<TransferInfo> transfers)
        {
            try
            {
                transfers = _accountHelper.GetPendingTransfers(MemberIdAsLong) ?? new List<TransferInfo>();
                return ReturnLookups.Success;
            }
            catch (Exception ex)
            {
                return ToReturnLookup(ex, null);
            }
        }

        /// <summary>
        /// On failure the list is left as it was.
        /// </summary>
        public ReturnLookups GetActiveListings(ref List<OfferListingInfo> listings)
        {
            try
            {
                listings = _accountHelper.GetActiveListings(MemberIdAsLong) ?? new List<OfferListingInfo>();
                return ReturnLookups.Success;
            }
            catch (Exception ex)
            {
                return ToReturnLookup(ex, null);
            }
        }

        /// <summary>
        /// The member's payment settlement methods (cards and account balance).
        /// </summary>
        public ReturnLookups GetCreditCards(out List<SettlementMethodInfo> creditCards)
        {
            creditCards = new List<SettlementMethodInfo>();
            try
            {
                creditCards = _accountHelper.GetPaymentMethods(MemberIdAsLong) ?? creditCards;
                return ReturnLookups.Success;
            }
            catch (Exception ex)
            {
                return ToReturnLookup(ex, null);
            }
        }

        public ReturnLookups AddCreditCard(CreditCard creditCard)
        {
            try
            {
                _accountHelper.AddCreditCard(MemberIdAsLong, creditCard);
                return ReturnLookups.Success;
            }
            catch (Exception ex)
            {
                return ToReturnLookup(ex, null);
            }
        }

        /// <summary>
        /// The member's tickets in the given states, grouped per event (no states: every state).
        /// </summary>
        public ReturnLookups GetMyTickets(out List<GroupedTicketInfo> tickets, params TicketState[] ticketStates)
        {
            tickets = new List<GroupedTicketInfo>();
            try
            {
                tickets = _accountHelper.GetTickets(MemberIdAsLong, ticketStates) ?? tickets;
                return ReturnLookups.Success;
            }
            catch (Exception ex)
            {
                return ToReturnLookup(ex, null);
            }
        }

        /// <summary>
        /// The member's upcoming events (leaving out those whose tickets are all listed or in a
        /// trade or transfer) and their ticket groups by event id. FsResponseSuccess is false when
        /// the service answers with an error; a connection failure is thrown.
        /// </summary>
        public FsResponse<Tuple<IEnumerable<EventConfigInfo>, Dictionary<long?, List<GroupedTicketInfo>>>> GetUpcomingEventsWithGroupedTickets()
        {
            var response = new FsResponse<Tuple<IEnumerable<EventConfigInfo>, Dictionary<long?, List<GroupedTicketInfo>>>>();
            try
            {
                long memberId = MemberIdAsLong;
                // int.MaxValue: no limit on the number of events.
                List<EventConfigInfo> events = _accountHelper.GetFutureEventsWithFilter(memberId, int.MaxValue,
                    ExcludedUpcomingTicketStates.Select(x => (int)x).ToArray()) ?? new List<EventConfigInfo>();
                TicketState[] ticketStates = ((TicketState[])Enum.GetValues(typeof(TicketState)))
                    .Except(ExcludedUpcomingTicketStates).ToArray();
                List<GroupedTicketInfo> groupedTickets = _accountHelper.GetTickets(memberId, ticketStates) ?? new List<GroupedTicketInfo>();

                Dictionary<long?, List<GroupedTicketInfo>> ticketsByEvent = groupedTickets
                    .Where(x => x.Event != null && x.Event.EventConfigId.HasValue)
                    .GroupBy(x => x.Event.EventConfigId)
                    .ToDictionary(x => x.Key, x => x.ToList());

                response.ResultObject = new Tuple<IEnumerable<EventConfigInfo>, Dictionary<long?, List<GroupedTicketInfo>>>(events, ticketsByEvent);
                response.FsResponseSuccess = true;
            }
            catch (CyraniaException ex)
            {
                if (ex.ErrorCode == ReturnLookups.NetworkIssue || ex.ErrorCode == ReturnLookups.Unauthorized)
                {
                    throw;
                }
                response.FsResponseSuccess = false;
            }
            return response;
        }

        /// <summary>
        /// Transfers the TransferInfo's tickets (TicketIds, or else Tickets) with the fee and tax it
        /// carries (see GetTransferFees).
        /// </summary>
        public ReturnLookups Tranfer(TransferInfo transferInfo, out List<string> messages)
        {
            messages = new List<string>();
            try
            {
                _accountHelper.Transfer(MemberIdAsLong, transferInfo.ToFirstName, transferInfo.ToLastName,
                    transferInfo.ToEmailAddress, transferInfo.ToMessage, transferInfo.WaiveTransferFee.GetValueOrDefault(),
                    transferInfo.SalesTaxOnFee.GetValueOrDefault(), transferInfo.TransferConnectionFee.GetValueOrDefault(),
                    TicketIdsOf(transferInfo));
                return ReturnLookups.Success;
            }
            catch (Exception ex)
            {
                return ToReturnLookup(ex, messages);
            }
        }

        /// <summary>
        /// Puts the quoted connection fee, its tax and the waiver into the TransferInfo (Tranfer
        /// sends them) and gives the total transfer fee as currency text.
        /// </summary>
        public ReturnLookups GetTransferFees(TransferInfo transferInfo, out string fee)
        {
            fee = null;
            try
            {
                TransferFee transferFee = _inventoryHelper.GetTransferFee(MemberIdAsLong, transferInfo.ToEmailAddress, TicketIdsOf(transferInfo));
                transferInfo.TransferConnectionFee = transferFee.TotalConnectionFee;
                transferInfo.SalesTaxOnFee = transferFee.TotalTaxOnConnectionFee;
                transferInfo.WaiveTransferFee = transferFee.IsFeeWaived;
                fee = transferFee.TotalTransferFee.ToString("C");
                return ReturnLookups.Success;
            }
            catch (Exception ex)
            {
                return ToReturnLookup(ex, null);
            }
        }

        public ReturnLookups RecallPendingTransfer(long transferActionId)
        {
            try
            {
                _accountHelper.RecallPendingTransfer(transferActionId);
                return ReturnLookups.Success;
            }
            catch (Exception ex)
            {
                return ToReturnLookup(ex, null);
            }
        }

        #endregion

        #region Selling and buying

        public ReturnLookups GetSellerFees(long memberId, double pricePerTicket, List<long> ticketIds, out Fee fee)
        {
            fee = null;
            try
            {
                fee = _inventoryHelper.GetSellerFee(memberId, pricePerTicket, ticketIds);
                return ReturnLookups.Success;
            }
            catch (Exception ex)
            {
                return ToReturnLookup(ex, null);
            }
        }

        public ReturnLookups Sell(ListingInfo listingInfo, out List<string> messages)
        {
            messages = new List<string>();
            try
            {
                _accountHelper.CreateOfferlisting(listingInfo);
                return ReturnLookups.Success;
            }
            catch (Exception ex)
            {
                return ToReturnLookup(ex, messages);
            }
        }

        public ReturnLookups RetractListing(long offerListingId)
        {
            try
            {
                _accountHelper.RetractListing(MemberIdAsLong, offerListingId);
                return ReturnLookups.Success;
            }
            catch (Exception ex)
            {
                return ToReturnLookup(ex, null);
            }
        }

        public ReturnLookups GetBuyerFees(long offerListingId, int quantity, out Fee fee)
        {
            fee = null;
            try
            {
                fee = _inventoryHelper.GetBuyerFee(offerListingId, quantity);
                return ReturnLookups.Success;
            }
            catch (Exception ex)
            {
                return ToReturnLookup(ex, null);
            }
        }

        public ReturnLookups BuyTickets(long offerListingId, long settlementMethodId, int quantity, string securityCode, out Trade trade, out List<string> messages)
        {
            trade = null;
            messages = new List<string>();
            try
            {
                trade = _accountHelper.Buy(MemberIdAsLong, offerListingId, settlementMethodId, quantity, securityCode);
                return ReturnLookups.Success;
            }
            catch (Exception ex)
            {
                return ToReturnLookup(ex, messages);
            }
        }

        /// <summary>
        /// The seller accepts a bid on one of the member's listings: the bid's tickets go to the
        /// bidder in a trade.
        /// </summary>
        public ReturnLookups AcceptBid(long offerListingId, long bidId, int bidQuantity, long bidVersion, out Trade trade, out List<string> messages)
        {
            trade = null;
            messages = new List<string>();
            try
            {
                trade = _accountHelper.AcceptBid(MemberIdAsLong, offerListingId, bidId, bidQuantity, bidVersion);
                return ReturnLookups.Success;
            }
            catch (Exception ex)
            {
                return ToReturnLookup(ex, messages);
            }
        }

        #endregion

        #region Inventory

        public ReturnLookups GetOfferListing(long offerListingId, out OfferListingInfo offerListing)
        {
            offerListing = null;
            try
            {
                offerListing = _inventoryHelper.GetOfferListing(offerListingId);
                return ReturnLookups.Success;
            }
            catch (Exception ex)
            {
                return ToReturnLookup(ex, null);
            }
        }

        /// <summary>
        /// The offer listings (tickets for sale) of an event.
        /// </summary>
        public ReturnLookups GetTickets(long eventConfigId, out IEnumerable<OfferListingInfo> listings)
        {
            listings = new List<OfferListingInfo>();
            try
            {
                listings = _inventoryHelper.GetOfferListings(eventConfigId) ?? listings;
                return ReturnLookups.Success;
            }
            catch (Exception ex)
            {
                return ToReturnLookup(ex, null);
            }
        }

        /// <summary>
        /// The current skin's events that have tickets for sale.
        /// </summary>
        public ReturnLookups GetEvents(out IEnumerable<EventConfigInfo> events)
        {
            events = new List<EventConfigInfo>();
            try
            {
                events = _inventoryHelper.GetEvents() ?? events;
                return ReturnLookups.Success;
            }
            catch (Exception ex)
            {
                return ToReturnLookup(ex, null);
            }
        }

        public ReturnLookups GetSportsCategories(out IEnumerable<long> categoryIds)
        {
            categoryIds = new List<long>();
            try
            {
                List<long> ids = _sportsCategoryIds;
                if (ids == null)
                {
                    ids = CategoryIds(_inventoryHelper.GetSportEventCategories());
                    _sportsCategoryIds = ids;
                }
                categoryIds = ids;
                return ReturnLookups.Success;
            }
            catch (Exception ex)
            {
                return ToReturnLookup(ex, null);
            }
        }

        /// <summary>
        /// Performance categories are the live-event categories.
        /// </summary>
        public ReturnLookups GetPerformanceCategories(out IEnumerable<long> categoryIds)
        {
            categoryIds = new List<long>();
            try
            {
                List<long> ids = _performanceCategoryIds;
                if (ids == null)
                {
                    ids = CategoryIds(_inventoryHelper.GetLiveEventCategories());
                    _performanceCategoryIds = ids;
                }
                categoryIds = ids;
                return ReturnLookups.Success;
            }
            catch (Exception ex)
            {
                return ToReturnLookup(ex, null);
            }
        }

        public ReturnLookups GetVenueMap(long eventConfigId, out string url)
        {
            url = null;
            try
            {
                url = _inventoryHelper.GetVenueMapUrl(eventConfigId);
                return ReturnLookups.Success;
            }
            catch (Exception ex)
            {
                return ToReturnLookup(ex, null);
            }
        }

        public ReturnLookups GetBrandingImage(long eventConfigId, int widthInPixels, out byte[] image)
        {
            image = null;
            try
            {
                image = _inventoryHelper.GetBrandingImage(eventConfigId, widthInPixels);
                return ReturnLookups.Success;
            }
            catch (Exception ex)
            {
                return ToReturnLookup(ex, null);
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// A CyraniaException carries the code (the service's, or NetworkIssue/Unauthorized from
        /// the REST client); any other WebException is a connection failure. The failure's message
        /// goes into messages when a list is given.
        /// </summary>
        private static ReturnLookups ToReturnLookup(Exception ex, List<string> messages)
        {
            if (messages != null && !string.IsNullOrWhiteSpace(ex.Message))
            {
                messages.Add(ex.Message);
            }

            var cyraniaException = ex as CyraniaException;
            if (cyraniaException != null)
            {
                return cyraniaException.ErrorCode;
            }
            if (ex is WebException)
            {
                return ReturnLookups.NetworkIssue;
            }
            return ReturnLookups.UnknownError;
        }

        private void StoreMember(long memberId, string mobileId, string token, string firstName, string lastName, string emailAddress)
        {
            string member = memberId == 0 ? string.Empty : memberId.ToString(CultureInfo.InvariantCulture);

            _settings.Put(Settings.MemberId, member);
            _settings.Put(Settings.MobileId, mobileId ?? string.Empty);
            _settings.Put(Settings.Token, token ?? string.Empty);
            _settings.Put(Settings.FirstName, firstName ?? string.Empty);
            _settings.Put(Settings.LastName, lastName ?? string.Empty);
            _settings.Put(Settings.EmailAddress, emailAddress ?? string.Empty);

            ApiHelper.MemberId = member;
            ApiHelper.MobileId = mobileId ?? string.Empty;
            ApiHelper.Token = token ?? string.Empty;
        }

        private void RaiseUserStatusChanged()
        {
            EventHandler handler = UserStatusChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private static List<long> CategoryIds(IEnumerable<CategoryInfo> categories)
        {
            return categories == null
                       ? new List<long>()
                       : categories.Where(x => x.CategoryId.HasValue).Select(x => x.CategoryId.Value).ToList();
        }

        /// <summary>
        /// The ids in TicketIds ("1001,1002"), or, when it is empty, those of Tickets.
        /// </summary>
        private static List<long> TicketIdsOf(TransferInfo transferInfo)
        {
            if (!string.IsNullOrWhiteSpace(transferInfo.TicketIds))
            {
                return transferInfo.TicketIds.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(x => long.Parse(x.Trim(), CultureInfo.InvariantCulture)).ToList();
            }
            return transferInfo.Tickets == null
                       ? new List<long>()
                       : transferInfo.Tickets.Where(x => x != null && x.TicketId.HasValue).Select(x => x.TicketId.Value).ToList();
        }

        #endregion
    }
}
