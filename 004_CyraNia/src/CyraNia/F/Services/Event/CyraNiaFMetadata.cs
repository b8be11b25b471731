/*
 * Defines the serializable shapes for the ticketing service calls: events, tickets, listings,
 * transfers, bids, payment methods, redirect links and paper-to-digital conversion. Every class is
 * a data contract, so only members marked as data members travel on the wire. Most request and
 * info types derive from BaseInfo, so each one also carries its site, member, location and device
 * fields. Most responses derive from ServiceResponse and add one typed list or value. Types nest:
 * listings, grouped tickets and transfers embed an EventConfigInfo and a list of TicketInfo.
 * CategoryId on EventConfigInfo is the only member that computes anything.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Runtime.Serialization;
using CyraNia.F.Services.Event;
using CyraNia.F.Services.Utility;
using CyraNia.F.Services.Transfer;
using CyraNia.F.Services.Bid;
using CyraNia.F.Services.Account;
using CyraNia.F.Services.Social;
using CyraNia.F.Services.Integration;

namespace CyraNia.F.Services.Event
{
    /// <summary>
    /// One seat-level ticket. Nearly every member is nullable, so a field the service left out
    /// reads as null rather than false or 0.
    /// </summary>
    [DataContract]
    public class TicketInfo : BaseInfo
    {
        [DataMember]
        public long? TicketId { get; set; }
        [DataMember]
        public string Neighborhood { get; set; }
        [DataMember]
        public string Section { get; set; }
        [DataMember]
        public string Row { get; set; }
        [DataMember]
        public string Seat { get; set; }
        [DataMember]
        public string TicketRestrictions { get; set; }
        [DataMember]
        public string SeatAttributes { get; set; }
        /// <summary>
        /// TicketState and GeneralAdmissionMode are raw bytes, not enums, so no value is checked
        /// against a named set here.
        /// </summary>
        [DataMember]
        public byte? TicketState { get; set; }
        [DataMember]
        public byte? GeneralAdmissionMode { get; set; }
        [DataMember]
        public decimal? FaceValue { get; set; }
        [DataMember]
        public bool? CanSell { get; set; }
        [DataMember]
        public bool? CanTransfer { get; set; }
        [DataMember]
        public string ExternalSeatInfo1 { get; set; }
        [DataMember]
        public bool? TicketInListingProcess { get; set; }
    }

    /// <summary>
    /// The tickets of one event, sent together, with an optional transfer or listing id that the
    /// group belongs to.
    /// </summary>
    [DataContract]
    public class GroupedTicketInfo : BaseInfo
    {
        [DataMember]
        public EventConfigInfo Event { get; set; }
        
        [DataMember]
        public List<TicketInfo> Tickets { get; set; }
        
        [DataMember]
        public Int64? TransferActionId { get; set; }
        
        [DataMember]
        public Int64? OfferListingId { get; set; }
    }

    /// <summary>
    /// One event as the service describes it, including its pricing bounds, listing counts and
    /// owner id.
    /// </summary>
    [DataContract]
    public class EventConfigInfo : BaseInfo
    {
        [DataMember]
        public Int64? EventConfigId { get; set; }
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// EventDate and StartTime are free strings kept beside StartDateTime; nothing here parses
        /// them or keeps the two forms in step.
        /// </summary>
        [DataMember]
        public string EventDate { get; set; }
        [DataMember]
        public string StartTime { get; set; }
        [DataMember]
        public DateTime? StartDateTime { get; set; }
        [DataMember]
        public DateTime? EndDateTime { get; set; }
        [DataMember]
        public string VenueName { get; set; }
        [DataMember]
        public string EventDescription { get; set; }
        [DataMember]
        public byte? EventType { get; set; }
        /// <summary>
        /// IsMobileIdentificationEntryEnabled is not nullable, so a payload without it reads as
        /// false, the same as an explicit false.
        /// </summary>
        [DataMember]
        public bool IsMobileIdentificationEntryEnabled { get; set; }
        /// <summary>
        /// Category ids for the event; the derived CategoryId below reads the first entry.
        /// </summary>
        [DataMember]
        public List<Int64> Categories { get; set; }
        /// <summary>
        /// The event's first category, or null when it has none.
        /// </summary>
        [IgnoreDataMember]
        public long? CategoryId
        {
            // Takes the first id without throwing on missing data. For example, Categories {7, 12}
            // gives 7, while a null list or an empty list gives null. The value is computed on
            // each read and is not serialized, so changing Categories changes it.
            get { return Categories != null && Categories.Count > 0 ? Categories[0] : (long?)null; }
        }
        [DataMember]
        public decimal? OfferFloor { get; set; }
        [DataMember]
        public decimal? OfferCeiling { get; set; }
        [DataMember]
        public decimal? MaximumAskPrice { get; set; }
        [DataMember]
        public decimal? MinimumAskPrice { get; set; }

        [DataMember]
        public string BrandImageSmall { get; set; }

        [DataMember]
        public DateTime? EventLocalStartDateTime { get; set; }
        [DataMember]
        public string TimeZoneDisplay { get; set; }
        /// <summary>
        /// AvailableListings and AvailableTickets are plain ints, so 0 means either none or not
        /// sent.
        /// </summary>
        [DataMember]
        public int AvailableListings { get; set; }
        [DataMember]
        public int AvailableTickets { get; set; }

        [DataMember]
        public string City { get; set; }
        [DataMember]
        public string State { get; set; }

        /// <summary>
        /// OfferCutoffDateUTC is a non-nullable DateTime, so it reads as DateTime.MinValue when
        /// absent. Its Kind is not forced to UTC here.
        /// </summary>
        [DataMember]
        public DateTime OfferCutoffDateUTC { get; set; }

        [DataMember]
        public Int64? EventOwnerId { get; set; }
    }

    /// <summary>
    /// Derives from BaseInfo rather than ServiceResponse and repeats the four status members
    /// itself. It therefore cannot be handled as a ServiceResponse, and it also carries the
    /// BaseInfo request fields.
    /// </summary>
    [DataContract]
    public class TicketServiceResponse : BaseInfo
    {
        [DataMember]
        public List<TicketInfo> Tickets { get; set; }

        [DataMember]
        public string StatusCode { get; set; }
        [DataMember]
        public string StatusDescription { get; set; }
        [DataMember]
        public int ErrorCode { get; set; }
        [DataMember]
        public List<string> ErrorMessages { get; set; }
    }

    /// <summary>
    /// Returns ticket groups rather than a flat list; the status members come from ServiceResponse.
    /// </summary>
    [DataContract]
    public class GroupedTicketServiceResponse : ServiceResponse
    {
        [DataMember]
        public List<GroupedTicketInfo> GroupedTickets { get; set; }
    }

    [DataContract]
    public class CategoryServiceResponse : ServiceResponse
    {
        [DataMember]
        public List<CategoryInfo> Categories { get; set; }
    }

    /// <summary>
    /// A listing offered for sale, with its price, split and expiry settings, the event, the owner,
    /// the tickets and the bids placed on it.
    /// </summary>
    [DataContract]
    public class OfferListingInfo : BaseInfo
    {
        [DataMember]
        public Int64? OfferListingId { get; set; }
        [DataMember]
        public string NeighborhoodName { get; set; }
        [DataMember]
        public string SectionName { get; set; }
        [DataMember]
        public string RowName { get; set; }
        [DataMember]
        public int? QuantityAvailable { get; set; }

        [DataMember]
        public decimal? AskPrice { get; set; }

        /// <summary>
        /// SplitFormat is a raw byte here, while ListingInfo uses the SplitFormat enum; moving
        /// between the two needs a cast.
        /// </summary>
        [DataMember]
        public byte? SplitFormat { get; set; }

        [DataMember]
        public int? MinimumSplit { get; set; }

        /// <summary>
        /// Expiry appears in several forms: date and time strings, ExpireDateTime, the byte
        /// ExpireFormat and the enum OfferExpiryFormat. None of them is derived from another here.
        /// </summary>
        [DataMember]
        public string OfferExpireDate { get; set; }
        [DataMember]
        public string OfferExpireTime { get; set; }

        [DataMember]
        public DateTime? ExpireDateTime { get; set; }

        [DataMember]
        public byte? ExpireFormat { get; set; }

        /// <summary>
        /// The full name selects BidInfo from the Bid namespace.
        /// </summary>
        [DataMember]
        public CyraNia.F.Services.Bid.BidInfo HighestBid { get; set; }

        [DataMember]
        public string SellerNotes { get; set; }

        [DataMember]
        public string TicketRestrictions { get; set; }
        [DataMember]
        public string SeatAttributes { get; set; }
        [DataMember]
        public string ParkingDetails { get; set; }

        /// <summary>
        /// The quantities a buyer may pick, as sent by the service; nothing here derives it from
        /// QuantityAvailable or MinimumSplit.
        /// </summary>
        [DataMember]
        public List<int> PurchasableQuantityList { get; set; }

        [DataMember]
        public bool IsPartialPurchaseAllowed { get; set; }

        [DataMember]
        public string BidExpiryDate { get; set; }

        [DataMember]
        public EventOwnerInfo EventOwner { get; set; }
        [DataMember]
        public EventConfigInfo Event { get; set; }
        [DataMember]
        public List<TicketInfo> Tickets { get; set; }
        [DataMember]
        public List<CyraNia.F.Services.Bid.BidInfo> ValidActiveBids { get; set; }

        [DataMember]
        public string Action { get; set; }

        [DataMember]
        public string Url { get; set; }

        [DataMember]
        public DateTime? CreateDateTime { get; set; }

        [DataMember]
        public DateTime? UpdateDateTime { get; set; }

        [DataMember]
        public ExpiryFormat OfferExpiryFormat { get; set; }
    }

    /// <summary>
    /// The input for listing tickets for sale. TicketIds are strings here but long? in TicketInfo,
    /// so callers convert between the two.
    /// </summary>
    [DataContract]
    public class ListingInfo : BaseInfo
    {
        [DataMember]
        public decimal AskingPrice { get; set; }

        [DataMember]
        public List<string> TicketIds { get; set; }

        [DataMember]
        public string ParkingTicketId { get; set; }

        [DataMember]
        public string ListingNotes { get; set; }

        [DataMember]
        public SplitFormat SplitFormat { get; set; }

        /// <summary>
        /// MinimumSplit is a non-nullable int and reads as 0 when unset.
        /// </summary>
        [DataMember]
        public int MinimumSplit { get; set; }

        [DataMember]
        public DateTime? SellExpirationDateInUtc { get; set; }

        /// <summary>
        /// NotificationInfo and AutoSellInfo are nested objects and stay null unless the caller
        /// sets them.
        /// </summary>
        [DataMember]
        public NotificationInfo NotificationInfo { get; set; }
         
        [DataMember]
        public AutoSellInfo AutoSellInfo { get; set; }

        [DataMember]
        public ExpiryFormat OfferExpiryFormat { get; set; }
    }

    /// <summary>
    /// A price-notification setting; AmountToNotifyOn is non-nullable and reads as 0 when absent.
    /// </summary>
    [DataContract]
    public class NotificationInfo : BaseInfo
    {
        [DataMember]
        public decimal AmountToNotifyOn { get; set; }

        [DataMember]
        public BidNotification BidNotification { get; set; }
    }

    /// <summary>
    /// Both members are non-nullable, so a missing object inside a payload yields AutoSell false
    /// and AutoSellPrice 0.
    /// </summary>
    [DataContract]
    public class AutoSellInfo : BaseInfo
    {
        [DataMember]
        public bool AutoSell { get; set; }

        [DataMember]
        public decimal AutoSellPrice { get; set; }
    }

    /// <summary>
    /// A category with its count of events; CategoryId matches the ids held in
    /// EventConfigInfo.Categories.
    /// </summary>
    [DataContract]
    public class CategoryInfo : BaseInfo
    {
        [DataMember]
        public Int64? CategoryId { get; set; }

        [DataMember]
        public string CategoryName { get; set; }

        [DataMember]
        public int? EventsCount { get; set; }
    }

    /// <summary>
    /// The organiser of events. RedirectLinkEnabled is a byte, not a bool.
    /// </summary>
    [DataContract]
    public class EventOwnerInfo : BaseInfo
    {
        [DataMember]
        public Int64? EventOwnerId { get; set; }

        [DataMember]
        public string EventOwnerName { get; set; }

        [DataMember]
        public byte? RedirectLinkEnabled { get; set; }

        [DataMember]
        public int? EventsCount { get; set; }
    }

    /// <summary>
    /// EventConfigServiceResponse, EventOwnerServiceResponse and OfferListingServiceResponse each
    /// wrap one list under the shared status members.
    /// </summary>
    [DataContract]
    public class EventConfigServiceResponse : ServiceResponse
    {
        [DataMember]
        public List<EventConfigInfo> EventConfigs { get; set; }
    }

    [DataContract]
    public class EventOwnerServiceResponse : ServiceResponse
    {
        [DataMember]
        public List<EventOwnerInfo> EventOwners { get; set; }
    }

    [DataContract]
    public class OfferListingServiceResponse : ServiceResponse
    {
        [DataMember]
        public List<OfferListingInfo> OfferListings { get; set; }

    }
}

namespace CyraNia.F.Services.Transfer
{
    /// <summary>
    /// One ticket transfer to a recipient, with fee fields. TicketIds is a single string here,
    /// separate from the Tickets list.
    /// </summary>
    [DataContract]
    public class TransferInfo : BaseInfo
    {
        [DataMember]
        public EventConfigInfo Event { get; set; }

        [DataMember]
        public List<TicketInfo> Tickets { get; set; }

        [DataMember]
        public long? TransferActionId { get; set; }

        [DataMember]
        public string ToFirstName { get; set; }

        [DataMember]
        public string ToLastName { get; set; }

        [DataMember]
        public string ToEmailAddress { get; set; }

        [DataMember]
        public string ToContactPhone { get; set; }

        [DataMember]
        public string ToPhoneExtension { get; set; }

        [DataMember]
        public string ToMessage { get; set; }

        /// <summary>
        /// Refers to a SettlementMethodInfo by its id.
        /// </summary>
        [DataMember]
        public long? SettlementMethodId { get; set; }

        [DataMember]
        public long? BatchId { get; set; }

        [DataMember]
        public string TicketIds { get; set; }

        /// <summary>
        /// WaiveTransferFee, TransferConnectionFee and SalesTaxOnFee are nullable, so an unset fee
        /// stays distinct from a fee of 0.
        /// </summary>
        [DataMember]
        public bool? WaiveTransferFee { get; set; }

        [DataMember]
        public decimal? TransferConnectionFee { get; set; }

        [DataMember]
        public decimal? SalesTaxOnFee { get; set; }

    }

    /// <summary>
    /// Fee totals alongside per-item fee lists; nothing here makes the totals equal the sums of the
    /// lists.
    /// </summary>
    [DataContract]
    public class TransferFeeInfo : BaseInfo
    {
        [DataMember]
        public int NoOfEventChargedFee { get; set; }

        [DataMember]
        public string TransferFeeText { get; set; }

        [DataMember]
        public bool IsFeeIgnored { get; set; }

        [DataMember]
        public bool IsFeeWaived { get; set; }

        [DataMember]
        public string WaiveTransferFeeReason { get; set; }

        [DataMember]
        public decimal TotalConnectionFee { get; set; }

        [DataMember]
        public decimal TotalTaxOnConnectionFee { get; set; }

        [DataMember]
        public decimal TotalTransferFee { get; set; }

        [DataMember]
        public bool MixedFlagAcrossAllEvent { get; set; }

        [DataMember]
        public List<decimal> ConnectionFees { get; set; }

        [DataMember]
        public List<decimal> TaxOnConnectionFees { get; set; }

        [DataMember]
        public List<decimal> TransferFees { get; set; }
    }

    /// <summary>
    /// TransferActionId is a non-nullable long, so a failed response that omits it reads as 0.
    /// </summary>
    [DataContract]
    public class TransferServiceResponse : ServiceResponse
    {
        [DataMember]
        public long TransferActionId { get; set; }
    }

    /// <summary>
    /// Carries the same fee members as TransferFeeInfo except NoOfEventChargedFee and
    /// MixedFlagAcrossAllEvent, and adds the ServiceResponse status members.
    /// </summary>
    [DataContract]
    public class TransferFeeCalculationsResponse : ServiceResponse
    {
        [DataMember]
        public string TransferFeeText { get; set; }

        [DataMember]
        public bool IsFeeIgnored { get; set; }

        [DataMember]
        public bool IsFeeWaived { get; set; }

        [DataMember]
        public string WaiveTransferFeeReason { get; set; }

        [DataMember]
        public decimal TotalConnectionFee { get; set; }

        [DataMember]
        public decimal TotalTaxOnConnectionFee { get; set; }

        [DataMember]
        public decimal TotalTransferFee { get; set; }

        [DataMember]
        public List<decimal> ConnectionFees { get; set; }

        [DataMember]
        public List<decimal> TaxOnConnectionFees { get; set; }

        [DataMember]
        public List<decimal> TransferFees { get; set; }
    }

    [DataContract]
    public class TransferListServiceResponse : ServiceResponse
    {
        [DataMember]
        public List<TransferInfo> Transfers { get; set; }
    }
}

namespace CyraNia.F.Services.Bid
{
    [DataContract]
    public class BidServiceResponse : ServiceResponse
    {
        [DataMember]
        public List<BidInfo> Bids { get; set; }
    }

    /// <summary>
    /// One bid on a listing, tied to it by OfferListingId and to the event by EventConfigId.
    /// </summary>
    [DataContract]
    public class BidInfo : BaseInfo
    {
        [DataMember]
        public long? BidId { get; set; }
        [DataMember]
        public long? OfferListingId { get; set; }
        [DataMember]
        public int? BidQuantity { get; set; }
        [DataMember]
        public decimal? BidPricePerTicket { get; set; }
        [DataMember]
        public string BidExpireDate { get; set; }
        [DataMember]
        public string BidExpireTime { get; set; }
        /// <summary>
        /// Like the listing, expiry is held as strings, a DateTime and a byte format, and they are
        /// not linked here.
        /// </summary>
        [DataMember]
        public DateTime? BidExpireDatetime { get; set; }
        [DataMember]
        public byte? BidExpireFormat { get; set; }
        [DataMember]
        public long? SettlementMethodId { get; set; }
        [DataMember]
        public long? EventConfigId { get; set; }
        /// <summary>
        /// Version is sent back as received; nothing here increments or compares it.
        /// </summary>
        [DataMember]
        public Int64? Version { get; set; }
    }
}

namespace CyraNia.F.Services.Account
{
    /// <summary>
    /// A payment or payout method. SettlementMethodType is a raw byte.
    /// </summary>
    [DataContract]
    public class SettlementMethodInfo : BaseInfo
    {
        [DataMember]
        public long? SettlementMethodId { get; set; }
        [DataMember]
        public string DisplayName { get; set; }
        [DataMember]
        public byte? SettlementMethodType { get; set; }
        [DataMember]
        public bool? IsCreditCardExpired { get; set; }
        [DataMember]
        public decimal? AccountBalance { get; set; }
    }

    /// <summary>
    /// Does not derive from BaseInfo, so no site or device fields are sent with it. AddressID reads
    /// as 0 when absent.
    /// </summary>
    [DataContract]
    public class Address
    {
        [DataMember]
        public long AddressID { get; set; }
        [DataMember]
        public bool IsPrimaryAddress { get; set; }
        [DataMember]
        public string AddressLine1 { get; set; }
        [DataMember]
        public string AddressLine2 { get; set; }
        [DataMember]
        public string City { get; set; }
        [DataMember]
        public string Zip { get; set; }
        [DataMember]
        public string State { get; set; }
        [DataMember]
        public string Country { get; set; }
    }
}

namespace CyraNia.F.Services.Utility
{
    /// <summary>
    /// The base of most types in this file; every derived object sends these site, member, location
    /// and device fields, even when they are null.
    /// </summary>
    [DataContract]
    public class BaseInfo
    {
        [DataMember]
        public long? SiteSkinId { get; set; }

        [DataMember]
        public long? MemberId { get; set; }

        [DataMember]
        public decimal? GeoCoordinatesLatitude { get; set; }

        [DataMember]
        public decimal? GeoCoordinatesLongitude { get; set; }

        [DataMember]
        public int? ActivityType { get; set; }

        [DataMember]
        public string DeviceType { get; set; }

        [DataMember]
        public string DeviceIdentifier { get; set; }
    }

    /// <summary>
    /// The base for most responses. A caller reads StatusCode, ErrorCode and ErrorMessages here
    /// before using the typed payload of the derived class.
    /// </summary>
    [DataContract]
    public class ServiceResponse
    {
        [DataMember]
        public string StatusCode { get; set; }
        [DataMember]
        public string StatusDescription { get; set; }
        [DataMember]
        public int ErrorCode { get; set; }
        [DataMember]
        public List<string> ErrorMessages { get; set; }
    }
}

namespace CyraNia.F.Services.Social
{
    /// <summary>
    /// Nullable&lt;byte&gt; and Nullable&lt;Int64&gt; are the same types as byte? and long?.
    /// </summary>
    [DataContract]
    public class RedirectLinkInfo : BaseInfo
    {
        [DataMember]
        public long? RedirectLinkId { get; set; }
        [DataMember]
        public string Domain { get; set; }
        [DataMember]
        public Nullable<byte> RedirectLinkType { get; set; }
        [DataMember]
        public Nullable<Int64> EventConfigId { get; set; }
    }

    /// <summary>
    /// Returns the built link URL along with its title and share account name.
    /// </summary>
    [DataContract]
    public class RedirectLinkServiceResponse : ServiceResponse
    {
        [DataMember]
        public string AddThisUserName { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string RedirectLinkUrl { get; set; }
    }
}

namespace CyraNia.F.Services.Integration
{
    /// <summary>
    /// Adds nothing to ServiceResponse; a caller gets only status and errors, under a type of its
    /// own.
    /// </summary>
    [DataContract]
    public class ConvertPaperToDigitalServiceResponse : ServiceResponse
    {
    }
}
