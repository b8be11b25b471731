/*
 * Wraps a set of REST endpoints as typed service clients. Each class derives from RestHelper,
 * takes its endpoint URL in the constructor, and implements one service interface by turning every
 * method into a single MakeRequest call. A call builds a relative path, often with query
 * parameters filled in by string.Format, then picks an HTTP verb and a request type. Calls that
 * carry data also pass an info object as the body. The typed result of MakeRequest is returned as
 * is. The classes declare no fields of their own, so the base holds all of a client's state.
 */
namespace GeneratedClient {
    /// <summary>
    /// Implements ICategoryService over REST. The constructor's URL goes to the RestHelper base,
    /// and each method supplies a relative path with its query, an HTTP verb and the request type;
    /// the create and update calls also send the CategoryInfo as the body.
    /// </summary>
    public class CategoryServiceClient : Zennerio.Mobile.Api.Proxy.RestHelper, CyraNia.F.Services.Event.ICategoryService {
        
        /// <summary>
        /// The URL is the service root that every relative path below is resolved against by the
        /// base, so it must point at the category service rather than the site root.
        /// </summary>
        public CategoryServiceClient(string url) : 
                base(url) {
        }
        
        /// <summary>
        /// An empty path before the query means the request targets the root URL itself. Because
        /// string.Format turns a null argument into an empty string, a null parentCategoryId yields
        /// "?ss=7&amp;pc=" instead of failing.
        /// </summary>
        public CyraNia.F.Services.Event.CategoryServiceResponse GetCategories(string siteSkinId, string parentCategoryId) {
            return this.MakeRequest<CyraNia.F.Services.Event.CategoryServiceResponse>(string.Format("?ss={0}&pc={1}", siteSkinId, parentCategoryId), "GET", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json);
        }
        
        /// <summary>
        /// The only difference from GetCategories is the ".json" suffix placed ahead of the query,
        /// which forms a path such as ".json?ss=7&amp;pc=3" next to the root.
        /// </summary>
        public CyraNia.F.Services.Event.CategoryServiceResponse GetCategoriesJson(string siteSkinId, string parentCategoryId) {
            return this.MakeRequest<CyraNia.F.Services.Event.CategoryServiceResponse>(string.Format(".json?ss={0}&pc={1}", siteSkinId, parentCategoryId), "GET", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json);
        }
        
        /// <summary>
        /// The ".xml" suffix changes only the path, while the request type passed to MakeRequest
        /// stays the same as in the other variants.
        /// </summary>
        public CyraNia.F.Services.Event.CategoryServiceResponse GetCategoriesXml(string siteSkinId, string parentCategoryId) {
            return this.MakeRequest<CyraNia.F.Services.Event.CategoryServiceResponse>(string.Format(".xml?ss={0}&pc={1}", siteSkinId, parentCategoryId), "GET", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json);
        }
        
        /// <summary>
        /// The placeholders are out of argument order. For example, siteSkinId "7", categoryId "12"
        /// and flag "true" give "12/EventConfigs?ss=7&amp;acl=true", so the category id becomes a
        /// path segment and the flag travels as a string.
        /// </summary>
        public CyraNia.F.Services.Event.EventConfigServiceResponse GetEventConfigs(string siteSkinId, string categoryId, string shouldEventsHaveActiveOfferListings) {
            return this.MakeRequest<CyraNia.F.Services.Event.EventConfigServiceResponse>(string.Format("{1}/EventConfigs?ss={0}&acl={2}", siteSkinId, categoryId, shouldEventsHaveActiveOfferListings), "GET", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json);
        }
        
        /// <summary>
        /// Uses the two-type overload of MakeRequest: CategoryInfo is the request body type and
        /// CategoryServiceResponse the expected reply. The path is a fixed action name with no
        /// query.
        /// </summary>
        public CyraNia.F.Services.Event.CategoryServiceResponse CreateCategory(CyraNia.F.Services.Event.CategoryInfo categoryInfo) {
            return this.MakeRequest<CyraNia.F.Services.Event.CategoryInfo, CyraNia.F.Services.Event.CategoryServiceResponse>("CreateCategory", "POST", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json, categoryInfo);
        }
        
        /// <summary>
        /// Same body and verb as CreateCategory; only the fixed path gains a ".json" suffix.
        /// </summary>
        public CyraNia.F.Services.Event.CategoryServiceResponse CreateCategoryJson(CyraNia.F.Services.Event.CategoryInfo categoryInfo) {
            return this.MakeRequest<CyraNia.F.Services.Event.CategoryInfo, CyraNia.F.Services.Event.CategoryServiceResponse>("CreateCategory.json", "POST", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json, categoryInfo);
        }
        
        public CyraNia.F.Services.Event.CategoryServiceResponse CreateCategoryXml(CyraNia.F.Services.Event.CategoryInfo categoryInfo) {
            return this.MakeRequest<CyraNia.F.Services.Event.CategoryInfo, CyraNia.F.Services.Event.CategoryServiceResponse>("CreateCategory.xml", "POST", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json, categoryInfo);
        }
        
        /// <summary>
        /// The path is empty, so the PUT goes to the root URL, and categoryInfo is the only data
        /// sent; the categoryId parameter is not used in the request.
        /// </summary>
        public CyraNia.F.Services.Event.CategoryServiceResponse UpdateCategory(string categoryId, CyraNia.F.Services.Event.CategoryInfo categoryInfo) {
            return this.MakeRequest<CyraNia.F.Services.Event.CategoryInfo, CyraNia.F.Services.Event.CategoryServiceResponse>("", "PUT", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json, categoryInfo);
        }
        
        public CyraNia.F.Services.Event.CategoryServiceResponse UpdateCategoryJson(string categoryId, CyraNia.F.Services.Event.CategoryInfo categoryInfo) {
            return this.MakeRequest<CyraNia.F.Services.Event.CategoryInfo, CyraNia.F.Services.Event.CategoryServiceResponse>("UpdateCategory.json", "PUT", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json, categoryInfo);
        }
        
        public CyraNia.F.Services.Event.CategoryServiceResponse UpdateCategoryXml(string categoryId, CyraNia.F.Services.Event.CategoryInfo categoryInfo) {
            return this.MakeRequest<CyraNia.F.Services.Event.CategoryInfo, CyraNia.F.Services.Event.CategoryServiceResponse>("UpdateCategory.xml", "PUT", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json, categoryInfo);
        }
    }
    
    /// <summary>
    /// Every member call except UpdateMember posts an info object as the body to a named sub-path,
    /// so identification data travels in the body rather than the query.
    /// </summary>
    public class MemberServiceClient : Zennerio.Mobile.Api.Proxy.RestHelper, CyraNia.F.Services.Account.IMemberService {
        
        public MemberServiceClient(string url) : 
                base(url) {
        }
        
        /// <summary>
        /// An empty path sends the PUT to the service root, as UpdateCategory does.
        /// </summary>
        public CyraNia.F.Services.Utility.ServiceResponse UpdateMember(CyraNia.F.Services.Account.MemberInfo memberInfo) {
            return this.MakeRequest<CyraNia.F.Services.Account.MemberInfo, CyraNia.F.Services.Utility.ServiceResponse>("", "PUT", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json, memberInfo);
        }
        
        public CyraNia.F.Services.Utility.ServiceResponse DeleteMobileId(CyraNia.F.Services.Account.MobileIdentifierInfo mobileIdentifierInfo) {
            // string.Format with no arguments returns the text unchanged, so the path is the
            // literal "Delete"; any braces added to it would need doubling.
            return this.MakeRequest<CyraNia.F.Services.Account.MobileIdentifierInfo, CyraNia.F.Services.Utility.ServiceResponse>(string.Format("Delete"), "POST", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json, mobileIdentifierInfo);
        }
        
        public CyraNia.F.Services.Account.SettlementMethodServiceResponse GetPaymentSettlementMethodsForMember(CyraNia.F.Services.Utility.BaseInfo baseInfo) {
            // Sends the BaseInfo body with POST even though the call only reads data, so the
            // body's contents select what comes back.
            return this.MakeRequest<CyraNia.F.Services.Utility.BaseInfo, CyraNia.F.Services.Account.SettlementMethodServiceResponse>(string.Format("PaymentSettlementMethods"), "POST", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json, baseInfo);
        }
        
        public CyraNia.F.Services.Utility.ServiceResponse AddCreditCard(CyraNia.F.Services.Account.CreditCardInfo creditCardInfo) {
            return this.MakeRequest<CyraNia.F.Services.Account.CreditCardInfo, CyraNia.F.Services.Utility.ServiceResponse>(string.Format("CreditCards"), "POST", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json, creditCardInfo);
        }
        
        public CyraNia.F.Services.Account.BuddyListServiceResponse GetBuddyList(CyraNia.F.Services.Utility.BaseInfo baseInfo) {
            return this.MakeRequest<CyraNia.F.Services.Utility.BaseInfo, CyraNia.F.Services.Account.BuddyListServiceResponse>(string.Format("BuddyList"), "POST", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json, baseInfo);
        }
        
        public CyraNia.F.Services.Event.EventConfigServiceResponse GetFutureEventConfigsForMemberId(CyraNia.F.Services.Utility.BaseInfo baseInfo, string numberOfEvents) {
            // The count goes into the path as a segment, for example "FutureEventConfigs/10",
            // whereas the filtered variant below sends it as the query value "ne".
            return this.MakeRequest<CyraNia.F.Services.Utility.BaseInfo, CyraNia.F.Services.Event.EventConfigServiceResponse>(string.Format("FutureEventConfigs/{0}", numberOfEvents), "POST", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json, baseInfo);
        }
        
        public CyraNia.F.Services.Event.EventConfigServiceResponse GetFutureEventConfigsForMemberIdWithFilter(CyraNia.F.Services.Utility.BaseInfo baseInfo, string numberOfEvents, string ticketStates) {
            // Both values go into the query as given, for example
            // "FutureEventConfigs?ne=10&ts=1,2". Callers must therefore pass text that is already
            // safe in a URL.
            return this.MakeRequest<CyraNia.F.Services.Utility.BaseInfo, CyraNia.F.Services.Event.EventConfigServiceResponse>(string.Format("FutureEventConfigs?ne={0}&ts={1}", numberOfEvents, ticketStates), "POST", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json, baseInfo);
        }
        
        public CyraNia.F.Services.Event.OfferListingServiceResponse GetOfferListingsForMemberId(CyraNia.F.Services.Utility.BaseInfo baseInfo) {
            return this.MakeRequest<CyraNia.F.Services.Utility.BaseInfo, CyraNia.F.Services.Event.OfferListingServiceResponse>(string.Format("OfferListings"), "POST", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json, baseInfo);
        }
        
        public CyraNia.F.Services.Event.GroupedTicketServiceResponse GetGroupedTickets(CyraNia.F.Services.Utility.BaseInfo baseInfo, string eventConfigId, string ticketStates) {
            // The event config id and ticket states go into the query, while the member context
            // comes from the posted BaseInfo.
            return this.MakeRequest<CyraNia.F.Services.Utility.BaseInfo, CyraNia.F.Services.Event.GroupedTicketServiceResponse>(string.Format("GroupedTickets?ec={0}&ts={1}", eventConfigId, ticketStates), "POST", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json, baseInfo);
        }
    }
    
    public class SecretQuestionServiceClient : Zennerio.Mobile.Api.Proxy.RestHelper, CyraNia.F.Services.Shared.ISecretQuestionService {
        
        public SecretQuestionServiceClient(string url) : 
                base(url) {
        }
        
        /// <summary>
        /// Takes no arguments and issues a bare GET to the root URL.
        /// </summary>
        public CyraNia.F.Services.Shared.SecretQuestionServiceResponse GetSecretQuestions() {
            return this.MakeRequest<CyraNia.F.Services.Shared.SecretQuestionServiceResponse>("", "GET", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json);
        }
    }
    
    /// <summary>
    /// Every call uses GET with the site skin in the query, and ids appear either as path segments
    /// or as query values depending on the endpoint.
    /// </summary>
    public class EventConfigServiceClient : Zennerio.Mobile.Api.Proxy.RestHelper, CyraNia.F.Services.Event.IEventConfigService {
        
        public EventConfigServiceClient(string url) : 
                base(url) {
        }
        
        public CyraNia.F.Services.Event.EventConfigServiceResponse GetEventConfig(string siteSkinId, string eventConfigId) {
            // "{1}" comes first, so eventConfigId "55" with siteSkinId "7" gives "55?ss=7".
            return this.MakeRequest<CyraNia.F.Services.Event.EventConfigServiceResponse>(string.Format("{1}?ss={0}", siteSkinId, eventConfigId), "GET", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json);
        }
        
        public CyraNia.F.Services.Event.EventConfigServiceResponse GetEventConfigs(string siteSkinId, string categoryId, string eventOwnerId, string shouldEventsHaveActiveOfferListings) {
            // Each filter is always written even when null, which produces empty values such as
            // "eo=" in the query.
            return this.MakeRequest<CyraNia.F.Services.Event.EventConfigServiceResponse>(string.Format("?ss={0}&ci={1}&eo={2}&acl={3}", siteSkinId, categoryId, eventOwnerId, shouldEventsHaveActiveOfferListings), "GET", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json);
        }
        
        public string GetEventConfigVenueSeatingMapImage(string siteSkinId, string eventConfigId) {
            // The reply is requested as a string through the Json request type, so whatever the
            // base deserializes as a string is returned directly.
            return this.MakeRequest<string>(string.Format("{1}/venueseatingmaps?ss={0}", siteSkinId, eventConfigId), "GET", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json);
        }
        
        public CyraNia.F.Services.Event.OfferListingServiceResponse GetOfferListings(string siteSkinId, string eventConfigId) {
            return this.MakeRequest<CyraNia.F.Services.Event.OfferListingServiceResponse>(string.Format("{1}/OfferListings?ss={0}", siteSkinId, eventConfigId), "GET", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json);
        }
        
        public CyraNia.F.Services.Event.OfferListingServiceResponse GetOfferListing(string siteSkinId, string offerListingId) {
            // The offer listing id is placed first in the query despite being the second argument:
            // "OfferListings?ol=9&ss=7".
            return this.MakeRequest<CyraNia.F.Services.Event.OfferListingServiceResponse>(string.Format("OfferListings?ol={1}&ss={0}", siteSkinId, offerListingId), "GET", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json);
        }
        
        public byte[] GetBrandingImage(string eventConfigId, string widthInPixels) {
            // Uses RequestType.Raw and byte[] so the image bytes come back without JSON handling;
            // the width is a path segment, as in "55/Branding/320".
            return this.MakeRequest<byte[]>(string.Format("{0}/Branding/{1}", eventConfigId, widthInPixels), "GET", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Raw);
        }
    }
    
    public class BidServiceClient : Zennerio.Mobile.Api.Proxy.RestHelper, CyraNia.F.Services.Bid.IBidService {
        
        public BidServiceClient(string url) : 
                base(url) {
        }
        
        public CyraNia.F.Services.Utility.ServiceResponse CreateBid(CyraNia.F.Services.Bid.BidInfo bidInfo) {
            // Posts the whole BidInfo to the root URL with no path or query.
            return this.MakeRequest<CyraNia.F.Services.Bid.BidInfo, CyraNia.F.Services.Utility.ServiceResponse>("", "POST", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json, bidInfo);
        }
    }
    
    /// <summary>
    /// Mixes body-based POSTs with query-based GETs, and only the email address is escaped before
    /// it enters a URL.
    /// </summary>
    public class TransferServiceClient : Zennerio.Mobile.Api.Proxy.RestHelper, CyraNia.F.Services.Transfer.ITransferService {
        
        public TransferServiceClient(string url) : 
                base(url) {
        }
        
        public CyraNia.F.Services.Utility.ServiceResponse Transfer(CyraNia.F.Services.Transfer.TransferInfo transferInfo) {
            return this.MakeRequest<CyraNia.F.Services.Transfer.TransferInfo, CyraNia.F.Services.Utility.ServiceResponse>("", "POST", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json, transferInfo);
        }
        
        public CyraNia.F.Services.Transfer.TransferListServiceResponse GetTransfers(string siteSkinId, string memberId, string transferActionId, string transferActionState) {
            // All four filters are always written into the query, so a null value appears as an
            // empty parameter rather than being left out.
            return this.MakeRequest<CyraNia.F.Services.Transfer.TransferListServiceResponse>(string.Format("?ss={0}&mi={1}&ta={2}&tas={3}", siteSkinId, memberId, transferActionId, transferActionState), "GET", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json);
        }
        
        public CyraNia.F.Services.Transfer.TransferListServiceResponse GetTransfersTo(string siteSkinId, string memberId, string transferActionState, string beginUpdateDatetime, string endUpdateDatetime) {
            // The date bounds go in exactly as the caller formats them, so their format must
            // already be one the server accepts and must be safe in a URL.
            return this.MakeRequest<CyraNia.F.Services.Transfer.TransferListServiceResponse>(string.Format("TransfersTo?ss={0}&mi={1}&tas={2}&bdt={3}&edt={4}", siteSkinId, memberId, transferActionState, beginUpdateDatetime, endUpdateDatetime), "GET", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json);
        }
        
        public CyraNia.F.Services.Transfer.TransferFeeCalculationsResponse GetTransferFeeCalculations(string siteSkinId, string fromMemberId, string toEmailAddress, string ticketIds) {
            // EscapeDataString turns characters such as "@" or "+" into percent escapes so the
            // address cannot break the query. It throws ArgumentNullException when toEmailAddress
            // is null, while the other values go in unescaped.
            return this.MakeRequest<CyraNia.F.Services.Transfer.TransferFeeCalculationsResponse>(string.Format("TransferFeeCalculations?ss={0}&mi={1}&tem={2}&tics={3}", siteSkinId, fromMemberId, System.Uri.EscapeDataString(toEmailAddress), ticketIds), "GET", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json);
        }
        
        public CyraNia.F.Services.Utility.ServiceResponse RecallTransfer(string transferActionId, string siteSkinId) {
            // The action id comes first as a path segment, for example "88/RecallTransfer?ss=7",
            // and the POST carries no body.
            return this.MakeRequest<CyraNia.F.Services.Utility.ServiceResponse>(string.Format("{0}/RecallTransfer?ss={1}", transferActionId, siteSkinId), "POST", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json);
        }
    }
    
    public class RedirectLinkServiceClient : Zennerio.Mobile.Api.Proxy.RestHelper, CyraNia.F.Services.Social.IRedirectLinkService {
        
        public RedirectLinkServiceClient(string url) : 
                base(url) {
        }
        
        public CyraNia.F.Services.Social.RedirectLinkServiceResponse CreateRedirectLink(CyraNia.F.Services.Social.RedirectLinkInfo redirectLinkInfo) {
            // Posts the link info to the root URL and returns the typed response.
            return this.MakeRequest<CyraNia.F.Services.Social.RedirectLinkInfo, CyraNia.F.Services.Social.RedirectLinkServiceResponse>("", "POST", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json, redirectLinkInfo);
        }
    }
    
    public class ApiLoggingServiceClient : Zennerio.Mobile.Api.Proxy.RestHelper, Api.IApiLoggingService {
        
        public ApiLoggingServiceClient(string url) : 
                base(url) {
        }
        
        public void Log(System.Collections.Generic.List<Api.Log> logs) {
            // The method returns void, so whatever MakeRequest yields is dropped. The list of logs
            // is handed to MakeRequest as its last argument, with the fixed path "Log" and POST.
            this.MakeRequest<System.Collections.Generic.List<Api.Log>>("Log", "POST", Zennerio.Mobile.Api.Proxy.RestHelper.RequestType.Json, logs);
        }
    }
}
