// Stand-in for the ticket marketplace's back end data: members, events, listings with bids, tickets,
// trades, transfers, cards and buddies, kept in memory and seeded from seed.json. Every answer is
// worked out from this state and the request; the routes in Program.cs call these methods.
//
// Fees (one formula each):
//   buyer:    connection fee = 10% of (ask price x quantity); sales tax = 8% of that fee;
//             total = price x quantity + fee + tax.
//   seller:   connection fee = 10% of (price per ticket x number of tickets), no tax;
//             total (what the seller gets) = price x tickets - fee.
//   transfer: $2.50 per ticket + 8% sales tax on it, waived when the recipient's e-mail is on the
//             sender's buddy list.
// Amounts are rounded to cents (away from zero).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using CyraNia.F.Services.Account;
using CyraNia.F.Services.Bid;
using CyraNia.F.Services.Event;
using CyraNia.F.Services.Shared;
using CyraNia.F.Services.Trade;
using CyraNia.F.Services.Transfer;
using Newtonsoft.Json;
using Zennerio.Mobile.Api;
using RL = Zennerio.Mobile.Api.ReturnValues.ReturnLookups;

namespace TicketServer
{
    /// <summary>A refusal: becomes a ServiceResponse with a non-200 StatusCode.</summary>
    public class ApiError : Exception
    {
        public RL Code;
        public string Status;
        public ApiError(RL code, string message, string status = "400") : base(message) { Code = code; Status = status; }
    }

    public class ApiUser { public string User; public string Password; }
    public class SiteSkin { public long Id; public string Name; public decimal Latitude; public decimal Longitude; }
    public class Category { public long Id; public long Parent; public string Name; }
    public class Venue { public long Id; public string Name; public string City; public string State; public string TimeZone; }
    public class EventOwner { public long Id; public string Name; public long Category; }
    public class Event
    {
        public long Id; public string Name; public long Category; public long? Owner; public long Venue; public long SiteSkin;
        public int DaysFromNow; public string Time; public bool MobileEntry; public DateTime Start;
    }
    public class Member
    {
        public long Id; public string Email; public string Password; public string FirstName; public string LastName;
        public bool Active; public string MobileId; public string MobileDevice; public string Token;
    }
    public class Ticket
    {
        public long Id; public long Event; public long Owner; public string Neighborhood; public string Section; public string Row;
        public string Seat; public decimal FaceValue; public byte State = (byte)TicketState.Tradeable; public string ExternalSeatInfo;
    }
    public class Bid { public long Id; public long Bidder; public decimal Price; public int Quantity; public long? Card; public long Version = 1; public int ExpiresInDays = 3; }
    public class Listing
    {
        public long Id; public long Seller; public List<long> Tickets = new List<long>(); public decimal Price; public byte Split = (byte)SplitFormat.Any;
        public int MinimumSplit = 1; public string Notes; public DateTime? Expires; public bool Active = true;
        public DateTime Created = DateTime.Now; public DateTime? Updated; public List<Bid> Bids = new List<Bid>();
    }
    public class Card
    {
        public long Id; public long Member; public string FullName; public byte Type; public string Number; public string SecurityCode;
        public int ExpirationMonth; public int ExpirationYear;
    }
    public class Buddy { public long Member; public string FirstName; public string LastName; public string Email; public string Phone; }
    public class Country { public long Id; public string Name; public string Abbreviation; }
    public class State { public long Id; public long Country; public string Name; public string Abbreviation; }
    public class SecretQuestion { public long Id; public string Question; }
    /// <summary>Transfer states (the "tas" query value): 1 (or "Pending"), 2 ("Accepted"), 3 ("Recalled").</summary>
    public class Transfer
    {
        public long Id; public long BatchId; public long From; public long Event; public List<long> Tickets; public string ToFirst, ToLast, ToEmail, ToPhone, ToMessage;
        public byte State = 1; public decimal Fee, Tax; public bool Waived; public DateTime Created = DateTime.Now;
    }
    public class TradeRecord { public long Id; public long Listing; public long Buyer; public long Seller; public List<long> Tickets; public decimal Total; }

    public class Store
    {
        public const decimal BuyerFeeRate = 0.10m, SellerFeeRate = 0.10m, SalesTaxRate = 0.08m, TransferFeePerTicket = 2.50m;
        public const byte TransferPending = 1, TransferAccepted = 2, TransferRecalled = 3;

        public List<ApiUser> ApiUsers = new List<ApiUser>();
        public List<SiteSkin> SiteSkins = new List<SiteSkin>();
        public List<Category> Categories = new List<Category>();
        public List<Venue> Venues = new List<Venue>();
        public List<EventOwner> EventOwners = new List<EventOwner>();
        public List<Event> Events = new List<Event>();
        public List<Member> Members = new List<Member>();
        public List<Ticket> Tickets = new List<Ticket>();
        public List<Listing> Listings = new List<Listing>();
        public List<Buddy> Buddies = new List<Buddy>();
        public List<Card> Cards = new List<Card>();
        public List<Country> Countries = new List<Country>();
        public List<State> States = new List<State>();
        public List<SecretQuestion> SecretQuestions = new List<SecretQuestion>();
        public List<Transfer> Transfers = new List<Transfer>();
        public List<TradeRecord> Trades = new List<TradeRecord>();
        long _nextId = 10000;

        public static Store Load(string path)
        {
            var store = JsonConvert.DeserializeObject<Store>(File.ReadAllText(path));
            foreach (var e in store.Events)
            {
                // Event dates are relative to the day the server starts, so the seed stays upcoming.
                var time = TimeSpan.Parse(e.Time ?? "19:00", CultureInfo.InvariantCulture);
                e.Start = DateTime.Today.AddDays(e.DaysFromNow).Add(time);
            }
            foreach (var l in store.Listings.Where(l => l.Active))
                foreach (var t in l.Tickets) store.Ticket(t).State = (byte)TicketState.Listed;
            return store;
        }

        public long NewId() { return ++_nextId; }

        public static decimal Cents(decimal d) { return Math.Round(d, 2, MidpointRounding.AwayFromZero); }

        // ---- look-ups ----------------------------------------------------------------------------

        public Member Member(long? id)
        {
            var m = Members.FirstOrDefault(x => x.Id == id);
            if (m == null) throw new ApiError(RL.IdInvalid, "Unknown member.", "404");
            return m;
        }
        public Member MemberByEmail(string email) { return Members.FirstOrDefault(x => string.Equals(x.Email, (email ?? "").Trim(), StringComparison.OrdinalIgnoreCase)); }
        public Event Event(long id)
        {
            var e = Events.FirstOrDefault(x => x.Id == id);
            if (e == null) throw new ApiError(RL.IdInvalid, "Unknown event.", "404");
            return e;
        }
        public Ticket Ticket(long id) { return Tickets.First(x => x.Id == id); }
        public Listing Listing(long id, bool mustBeLive = true)
        {
            var l = Listings.FirstOrDefault(x => x.Id == id);
            if (l == null || (mustBeLive && !IsLive(l))) throw new ApiError(RL.OfferlistingNotLive, "This listing is no longer available.", "404");
            return l;
        }
        bool IsLive(Listing l) { return l.Active && l.Tickets.Count > 0 && Event(ListingEvent(l)).Start > DateTime.Now && (l.Expires == null || l.Expires > DateTime.Now); }
        long ListingEvent(Listing l) { return Ticket(l.Tickets.Count > 0 ? l.Tickets[0] : 0).Event; }
        public IEnumerable<Listing> LiveListings(long eventId) { return Listings.Where(l => l.Tickets.Count > 0 && ListingEvent(l) == eventId && IsLive(l)); }

        /// <summary>A site skin of 0 (none chosen yet) or none given sees every skin's events.</summary>
        public IEnumerable<Event> VisibleEvents(long skin, bool withListings)
        {
            return Events.Where(e => e.Start > DateTime.Now && (skin == 0 || e.SiteSkin == skin) && (!withListings || LiveListings(e.Id).Any()))
                         .OrderBy(e => e.Start);
        }

        // ---- contract objects ----------------------------------------------------------------------

        public EventConfigInfo EventInfo(Event e)
        {
            var venue = Venues.FirstOrDefault(v => v.Id == e.Venue) ?? new Venue();
            var category = Categories.FirstOrDefault(c => c.Id == e.Category) ?? new Category();
            var live = LiveListings(e.Id).ToList();
            var prices = live.Select(l => l.Price).ToList();
            return new EventConfigInfo
            {
                EventConfigId = e.Id, Name = e.Name, SiteSkinId = e.SiteSkin,
                EventDate = e.Start.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture),
                StartTime = e.Start.ToString("h:mm tt", CultureInfo.InvariantCulture),
                StartDateTime = e.Start, EndDateTime = e.Start.AddHours(3), EventLocalStartDateTime = e.Start,
                TimeZoneDisplay = venue.TimeZone, VenueName = venue.Name, City = venue.City, State = venue.State,
                EventDescription = e.Name + " at " + venue.Name, EventType = (byte)category.Parent,
                IsMobileIdentificationEntryEnabled = e.MobileEntry, Categories = new List<long> { e.Category },
                MinimumAskPrice = prices.Count > 0 ? prices.Min() : (decimal?)null, MaximumAskPrice = prices.Count > 0 ? prices.Max() : (decimal?)null,
                BrandImageSmall = "https://www.ticketing.example/branding/" + e.Id + ".bmp",
                AvailableListings = live.Count, AvailableTickets = live.Sum(l => l.Tickets.Count),
                OfferCutoffDateUTC = e.Start.ToUniversalTime(), EventOwnerId = e.Owner,
            };
        }

        public TicketInfo TicketInfo(Ticket t)
        {
            bool open = t.State == (byte)TicketState.Tradeable;
            return new TicketInfo
            {
                TicketId = t.Id, MemberId = t.Owner, Neighborhood = t.Neighborhood, Section = t.Section, Row = t.Row, Seat = t.Seat,
                TicketState = t.State, FaceValue = t.FaceValue, CanSell = open, CanTransfer = open, ExternalSeatInfo1 = t.ExternalSeatInfo,
                TicketInListingProcess = t.State == (byte)TicketState.Listed, GeneralAdmissionMode = 0,
            };
        }

        /// <summary>The quantities a buyer may take: All = every ticket, Pairs = even numbers,
        /// MinimumSize = from the minimum split up, Any = 1 up.</summary>
        public static List<int> Quantities(Listing l)
        {
            int n = l.Tickets.Count;
            switch ((SplitFormat)l.Split)
            {
                case SplitFormat.All: return n > 0 ? new List<int> { n } : new List<int>();
                case SplitFormat.Pairs: return Enumerable.Range(1, n).Where(q => q % 2 == 0).ToList();
                case SplitFormat.MinimumSize: return Enumerable.Range(1, n).Where(q => q >= Math.Max(1, l.MinimumSplit)).ToList();
                default: return Enumerable.Range(1, n).ToList();
            }
        }

        public BidInfo BidInfo(Listing l, Bid b)
        {
            var expires = l.Created.Date.AddDays(b.ExpiresInDays + 1).AddMinutes(-1);
            return new BidInfo
            {
                BidId = b.Id, OfferListingId = l.Id, MemberId = b.Bidder, BidQuantity = b.Quantity, BidPricePerTicket = b.Price,
                BidExpireDatetime = expires, BidExpireDate = expires.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture),
                BidExpireTime = expires.ToString("h:mm tt", CultureInfo.InvariantCulture), BidExpireFormat = 7,
                SettlementMethodId = b.Card, EventConfigId = ListingEvent(l), Version = b.Version,
            };
        }

        public OfferListingInfo ListingInfo(Listing l)
        {
            var tickets = l.Tickets.Select(Ticket).ToList();
            var first = tickets.FirstOrDefault() ?? new Ticket();
            var e = Event(first.Event);
            var bids = l.Bids.Where(b => b.Quantity <= tickets.Count).OrderByDescending(b => b.Price).Select(b => BidInfo(l, b)).ToList();
            var expires = l.Expires ?? e.Start;
            var owner = EventOwners.FirstOrDefault(o => o.Id == e.Owner);
            var quantities = Quantities(l);
            return new OfferListingInfo
            {
                OfferListingId = l.Id, MemberId = l.Seller, SiteSkinId = e.SiteSkin, NeighborhoodName = first.Neighborhood, SectionName = first.Section,
                RowName = first.Row, QuantityAvailable = tickets.Count, AskPrice = l.Price, SplitFormat = l.Split, MinimumSplit = l.MinimumSplit,
                OfferExpireDate = expires.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture), OfferExpireTime = expires.ToString("h:mm tt", CultureInfo.InvariantCulture),
                ExpireDateTime = expires, ExpireFormat = (byte)(l.Expires == null ? ExpiryFormat.AtEventStart : ExpiryFormat.CUSTOM),
                OfferExpiryFormat = l.Expires == null ? ExpiryFormat.AtEventStart : ExpiryFormat.CUSTOM,
                HighestBid = bids.FirstOrDefault(), ValidActiveBids = bids, BidExpiryDate = bids.Select(b => b.BidExpireDate).FirstOrDefault(),
                SellerNotes = l.Notes, PurchasableQuantityList = quantities, IsPartialPurchaseAllowed = quantities.Count > 1,
                EventOwner = owner == null ? null : new EventOwnerInfo { EventOwnerId = owner.Id, EventOwnerName = owner.Name },
                Event = EventInfo(e), Tickets = tickets.Select(TicketInfo).ToList(), Action = l.Active ? "Active" : "Closed",
                Url = "https://www.ticketing.example/listing/" + l.Id, CreateDateTime = l.Created, UpdateDateTime = l.Updated,
            };
        }

        public TransferInfo TransferInfo(Transfer t)
        {
            return new TransferInfo
            {
                TransferActionId = t.Id, BatchId = t.BatchId, MemberId = t.From, Event = EventInfo(Event(t.Event)),
                Tickets = t.Tickets.Select(id => TicketInfo(Ticket(id))).ToList(), TicketIds = string.Join(",", t.Tickets),
                ToFirstName = t.ToFirst, ToLastName = t.ToLast, ToEmailAddress = t.ToEmail, ToContactPhone = t.ToPhone, ToMessage = t.ToMessage,
                WaiveTransferFee = t.Waived, TransferConnectionFee = t.Fee, SalesTaxOnFee = t.Tax,
            };
        }

        public SettlementMethodInfo CardInfo(Card c)
        {
            var type = c.Type == 2 ? "MasterCard" : c.Type == 3 ? "American Express" : c.Type == 4 ? "Discover" : "Visa";
            var last4 = c.Number.Length >= 4 ? c.Number.Substring(c.Number.Length - 4) : c.Number;
            return new SettlementMethodInfo
            {
                SettlementMethodId = c.Id, MemberId = c.Member, DisplayName = type + " ending in " + last4, SettlementMethodType = 1,
                IsCreditCardExpired = Expired(c), AccountBalance = 0,
            };
        }

        static bool Expired(Card c) { return new DateTime(c.ExpirationYear, Math.Min(Math.Max(c.ExpirationMonth, 1), 12), 1).AddMonths(1) <= DateTime.Today; }

        // ---- account -------------------------------------------------------------------------------

        /// <summary>Checks e-mail and password, refuses an inactive member, and answers "already logged
        /// in" when the member's mobile id is bound to another device unless the client forces a new
        /// one. A successful login binds a mobile id to this device and accepts transfers waiting for
        /// the member's e-mail.</summary>
        public LoginServiceResponse Login(LoginInfo info)
        {
            var m = MemberByEmail(info.EmailAddress);
            if (m == null || m.Password != info.Password)
                throw new ApiError(RL.LoginFailed, "The e-mail address or password is incorrect.", "401");
            if (!m.Active)
                throw new ApiError(RL.AuthenticationDisabled, "This account has been disabled. Please contact support.", "403");
            bool sameDevice = m.MobileId != null && (m.MobileDevice == info.DeviceIdentifier || m.MobileId == info.MobileIdentificationNumber);
            if (m.MobileId != null && !sameDevice && info.ForceCreateMobileIdentificationNumber != true)
                throw new ApiError(RL.MobileIdExist, "You are already logged in on another device.", "409");
            if (!sameDevice)
            {
                m.MobileId = "MID-" + m.Id + "-" + NewId();
                m.MobileDevice = info.DeviceIdentifier;
            }
            m.Token = Guid.NewGuid().ToString("N");
            AcceptWaitingTransfers(m);
            Console.WriteLine("login: " + m.Email + " on device " + info.DeviceIdentifier + " -> mobile id " + m.MobileId);
            if (info.GeoCoordinatesLatitude != null || info.GeoCoordinatesLongitude != null)
                Console.WriteLine("login location: " + m.Email + " at " + Convert.ToString(info.GeoCoordinatesLatitude, CultureInfo.InvariantCulture) + "," + Convert.ToString(info.GeoCoordinatesLongitude, CultureInfo.InvariantCulture));
            return new LoginServiceResponse { MemberId = m.Id, FirstName = m.FirstName, LastName = m.LastName, MobileIdentificationNumber = m.MobileId, Token = m.Token };
        }

        public RegisterServiceResponse CreateMember(MemberInfo info)
        {
            var messages = new List<string>();
            var email = (info.EmailAddress ?? "").Trim();
            if (string.IsNullOrWhiteSpace(info.FirstName) || string.IsNullOrWhiteSpace(info.LastName) || email.Length == 0 || string.IsNullOrEmpty(info.Password))
                throw new ApiError(RL.RequiredFieldEmpty, "First name, last name, e-mail address and password are required.");
            int at = email.IndexOf('@');
            if (at < 1 || email.IndexOf('.', at) < 0 || email.Contains(' '))
                throw new ApiError(RL.EmailInvalid, "The e-mail address is not valid.");
            if (info.ConfirmPassword != null && info.ConfirmPassword != info.Password)
                throw new ApiError(RL.PasswordConfirmPasswordDiff, "The passwords do not match.");
            if (MemberByEmail(email) != null)
                throw new ApiError(RL.RegistrationFailedEmailExists, "An account with this e-mail address already exists.");
            var m = new Member
            {
                Id = NewId(), Email = email, Password = info.Password, FirstName = info.FirstName.Trim(), LastName = info.LastName.Trim(), Active = true,
            };
            m.MobileId = "MID-" + m.Id + "-" + NewId();
            m.MobileDevice = info.DeviceIdentifier;
            Members.Add(m);
            Console.WriteLine("new member: " + m.Email + " (" + m.Id + ")");
            return new RegisterServiceResponse { MemberId = m.Id, FirstName = m.FirstName, LastName = m.LastName, MobileIdentificationNumber = m.MobileId };
        }

        /// <summary>Unbinds the member's mobile id (logout).</summary>
        public void DeleteMobileId(MobileIdentifierInfo info)
        {
            var m = Member(info.MemberId);
            if (m.MobileId == null || (info.MobileId != null && info.MobileId != m.MobileId))
                throw new ApiError(RL.MobileIdMisMatch, "This mobile id is not bound to the member.");
            m.MobileId = null;
            m.MobileDevice = null;
            m.Token = null;
        }

        public void AddCard(CreditCardInfo info)
        {
            var m = Member(info.MemberId);
            var number = new string((info.CreditCardNumber ?? "").Where(char.IsDigit).ToArray());
            if (number.Length < 13 || number.Length > 19 || !Luhn(number))
                throw new ApiError(RL.CardNumberInvalid, "The card number is not valid.");
            if (string.IsNullOrWhiteSpace(info.SecurityCode) || !info.SecurityCode.All(char.IsDigit))
                throw new ApiError(RL.CreditCardReEnterErr, "The security code is not valid.");
            var card = new Card
            {
                Id = NewId(), Member = m.Id, FullName = info.FullName, Type = info.CreditCardType ?? 1, Number = number, SecurityCode = info.SecurityCode,
                ExpirationMonth = info.ExpirationMonth ?? 0, ExpirationYear = info.ExpirationYear ?? 0,
            };
            if (card.ExpirationMonth < 1 || card.ExpirationMonth > 12 || card.ExpirationYear < 1 || Expired(card))
                throw new ApiError(RL.CreditCardExpired, "The card has expired.");
            Cards.Add(card);
        }

        static bool Luhn(string digits)
        {
            int sum = 0;
            for (int i = 0; i < digits.Length; i++)
            {
                int d = digits[digits.Length - 1 - i] - '0';
                if (i % 2 == 1) { d *= 2; if (d > 9) d -= 9; }
                sum += d;
            }
            return sum % 10 == 0;
        }

        /// <summary>Events after now where the member holds tickets, soonest first; tickets in one of
        /// the excluded states do not count.</summary>
        public List<EventConfigInfo> FutureEvents(long memberId, int count, ICollection<byte> excludeStates)
        {
            Member(memberId);
            return Tickets.Where(t => t.Owner == memberId && !excludeStates.Contains(t.State) && t.State != (byte)TicketState.Cancelled)
                          .Select(t => Event(t.Event)).Distinct().Where(e => e.Start > DateTime.Now).OrderBy(e => e.Start)
                          .Take(count > 0 ? count : int.MaxValue).Select(EventInfo).ToList();
        }

        /// <summary>The member's tickets in the given states (all states when none given), one group per
        /// event and listing or pending transfer.</summary>
        public List<GroupedTicketInfo> GroupedTickets(long memberId, long? eventId, ICollection<byte> states)
        {
            Member(memberId);
            var result = new List<GroupedTicketInfo>();
            foreach (var g in Tickets.Where(t => t.Owner == memberId && (eventId == null || t.Event == eventId) && (states.Count == 0 || states.Contains(t.State)))
                                     .GroupBy(t => new { t.Event, Listing = Listings.FirstOrDefault(l => l.Active && l.Tickets.Contains(t.Id))?.Id, Transfer = Transfers.FirstOrDefault(x => x.State == TransferPending && x.Tickets.Contains(t.Id))?.Id })
                                     .OrderBy(g => Event(g.Key.Event).Start))
            {
                result.Add(new GroupedTicketInfo
                {
                    MemberId = memberId, Event = EventInfo(Event(g.Key.Event)), Tickets = g.Select(TicketInfo).ToList(),
                    OfferListingId = g.Key.Listing, TransferActionId = g.Key.Transfer,
                });
            }
            return result;
        }

        // ---- trading -------------------------------------------------------------------------------

        public FeeCalculationsResponse BuyerFee(long listingId, int quantity)
        {
            var l = Listing(listingId);
            if (!Quantities(l).Contains(quantity)) throw new ApiError(RL.QuantityInvalid, "This quantity cannot be bought from this listing.");
            decimal price = l.Price * quantity, fee = Cents(price * BuyerFeeRate), tax = Cents(fee * SalesTaxRate);
            return new FeeCalculationsResponse
            {
                PurchasePrice = price, ConnectionFee = fee.ToString("0.00", CultureInfo.InvariantCulture), SalesTaxOnFee = tax, SalesTaxOnTicket = 0,
                AdmissionTax = 0, TotalPrice = price + fee + tax, FeeWaived = false,
            };
        }

        /// <summary>The member's tradeable tickets of a future event; listedToo also takes tickets on one of
        /// the member's listings (a seller's fee quote for a bid on the listing).</summary>
        List<Ticket> OwnTradeable(long memberId, IEnumerable<long> ids, RL code, string what, bool listedToo = false)
        {
            var tickets = new List<Ticket>();
            foreach (var id in ids.Distinct())
            {
                var t = Tickets.FirstOrDefault(x => x.Id == id);
                if (t == null || t.Owner != memberId || (t.State != (byte)TicketState.Tradeable && !(listedToo && t.State == (byte)TicketState.Listed)) || Event(t.Event).Start <= DateTime.Now)
                    throw new ApiError(code, "Ticket " + id + " cannot be " + what + ".");
                tickets.Add(t);
            }
            if (tickets.Count == 0) throw new ApiError(RL.RequiredFieldEmpty, "No tickets were given.");
            if (tickets.Select(t => t.Event).Distinct().Count() > 1 && what == "sold") throw new ApiError(RL.DataInconsistent, "All tickets of a listing must be for one event.");
            return tickets;
        }

        public FeeCalculationsResponse SellerFee(long memberId, decimal pricePerTicket, List<long> ticketIds)
        {
            Member(memberId);
            if (pricePerTicket <= 0) throw new ApiError(RL.InvalidTicketPrice, "The price must be greater than zero.");
            var tickets = OwnTradeable(memberId, ticketIds, RL.TicketsNotTradeable, "sold", true);
            decimal price = pricePerTicket * tickets.Count, fee = Cents(price * SellerFeeRate);
            return new FeeCalculationsResponse
            {
                PurchasePrice = price, ConnectionFee = fee.ToString("0.00", CultureInfo.InvariantCulture), SalesTaxOnFee = 0, SalesTaxOnTicket = 0,
                AdmissionTax = 0, TotalPrice = price - fee, FeeWaived = false,
            };
        }

        public OfferListingInfo CreateListing(ListingInfo info)
        {
            var m = Member(info.MemberId);
            if (info.AskingPrice <= 0) throw new ApiError(RL.InvalidTicketAskPrice, "The asking price must be greater than zero.");
            var ids = (info.TicketIds ?? new List<string>()).Select(s => long.TryParse(s, out var id) ? id : -1);
            var tickets = OwnTradeable(m.Id, ids, RL.TicketsNotTradeable, "sold");
            var e = Event(tickets[0].Event);
            var split = info.SplitFormat == 0 ? SplitFormat.Any : info.SplitFormat;
            if (split == SplitFormat.Pairs && tickets.Count % 2 != 0) throw new ApiError(RL.QuantityInvalid, "Pairs need an even number of tickets.");
            if (split == SplitFormat.MinimumSize && (info.MinimumSplit < 1 || info.MinimumSplit > tickets.Count)) throw new ApiError(RL.QuantityInvalid, "The minimum split must be between 1 and the number of tickets.");
            var expires = Expiry(info.OfferExpiryFormat, info.SellExpirationDateInUtc, e.Start);
            if (expires != null && (expires <= DateTime.Now || expires > e.Start.AddHours(1))) throw new ApiError(RL.ExpirationInvalidForEvent, "The listing must expire after now and by the event.");
            var l = new Listing
            {
                Id = NewId(), Seller = m.Id, Tickets = tickets.OrderBy(t => t.Id).Select(t => t.Id).ToList(), Price = info.AskingPrice, Split = (byte)split,
                MinimumSplit = split == SplitFormat.MinimumSize ? info.MinimumSplit : 1, Notes = info.ListingNotes, Expires = expires,
            };
            foreach (var t in tickets) t.State = (byte)TicketState.Listed;
            Listings.Add(l);
            Console.WriteLine("listing " + l.Id + ": " + m.Email + " sells " + tickets.Count + " for " + e.Name + " at " + l.Price);
            return ListingInfo(l);
        }

        static DateTime? Expiry(ExpiryFormat format, DateTime? custom, DateTime start)
        {
            var now = DateTime.Now;
            switch (format)
            {
                case ExpiryFormat.OneDayFromNow: return now.AddDays(1);
                case ExpiryFormat.TwoDaysFromNow: return now.AddDays(2);
                case ExpiryFormat.ThreeDaysFromNow: return now.AddDays(3);
                case ExpiryFormat.OneWeekFromNow: return now.AddDays(7);
                case ExpiryFormat.DayBeforeEvent: return start.AddDays(-1);
                case ExpiryFormat.HourBeforeEvent: return start.AddHours(-1);
                case ExpiryFormat.HourAfterEventStart: return start.AddHours(1);
                case ExpiryFormat.CUSTOM: return custom?.ToLocalTime();
                default: return null; // at event start
            }
        }

        /// <summary>Retracts the listing when Action says so (Retract/Delete/Cancel); otherwise applies
        /// the price and notes given.</summary>
        public OfferListingInfo UpdateListing(OfferListingInfo info)
        {
            var l = Listing(info.OfferListingId ?? 0, false);
            if (info.MemberId != null && info.MemberId != l.Seller) throw new ApiError(RL.PermissionDenied, "Only the seller can change this listing.");
            if (!l.Active) throw new ApiError(RL.OfferListingSaleClosed, "This listing is already closed.");
            var action = (info.Action ?? "").ToLowerInvariant();
            if (action.Contains("retract") || action.Contains("delete") || action.Contains("cancel"))
            {
                if (l.Tickets.Count == 0) throw new ApiError(RL.OfferlistingRetractionFailedNoTickets, "This listing has no tickets left.");
                Close(l);
                Console.WriteLine("listing " + l.Id + " retracted");
            }
            else
            {
                if (info.AskPrice != null) { if (info.AskPrice <= 0) throw new ApiError(RL.InvalidTicketAskPrice, "The asking price must be greater than zero."); l.Price = info.AskPrice.Value; }
                if (info.SellerNotes != null) l.Notes = info.SellerNotes;
            }
            l.Updated = DateTime.Now;
            return ListingInfo(l);
        }

        void Close(Listing l)
        {
            l.Active = false;
            foreach (var id in l.Tickets) { var t = Ticket(id); if (t.State == (byte)TicketState.Listed) t.State = (byte)TicketState.Tradeable; }
        }

        /// <summary>Buying (no BidId) or accepting a bid (BidId set, by the seller). Checks the card and
        /// its security code, the quantity, and the total the buyer was shown.</summary>
        public TradeRecord Trade(TradeInfo info, out Listing listing)
        {
            var member = Member(info.MemberId);
            var l = listing = Listing(info.OfferListingId ?? 0);
            long buyer; int quantity; decimal total;
            if (info.BidId != null)
            {
                if (l.Seller != member.Id) throw new ApiError(RL.PermissionDenied, "Only the seller can accept a bid on this listing.");
                var bid = l.Bids.FirstOrDefault(b => b.Id == info.BidId);
                if (bid == null) throw new ApiError(RL.IdInvalid, "This bid is no longer active.");
                if (info.BidVersion != null && info.BidVersion != bid.Version) throw new ApiError(RL.VersionMismatch, "The bid has changed. Please review it again.");
                if (bid.Quantity > l.Tickets.Count) throw new ApiError(RL.QuantityInsufficient, "The listing has fewer tickets than the bid asks for.");
                buyer = bid.Bidder; quantity = bid.Quantity;
                decimal price = bid.Price * quantity, fee = Cents(price * BuyerFeeRate);
                total = price + fee + Cents(fee * SalesTaxRate);
                l.Bids.Remove(bid);
            }
            else
            {
                buyer = member.Id; quantity = info.Quantity ?? 0;
                if (buyer == l.Seller) throw new ApiError(RL.SellerBuyerAreSame, "You cannot buy your own listing.");
                if (quantity > l.Tickets.Count) throw new ApiError(RL.QuantityInsufficient, "Only " + l.Tickets.Count + " tickets are left on this listing.");
                var fees = BuyerFee(l.Id, quantity);
                total = fees.TotalPrice;
                var card = Cards.FirstOrDefault(c => c.Id == info.SettlementMethodId && c.Member == buyer);
                if (card == null) throw new ApiError(RL.CreditCardEmpty, "Please choose a payment card.");
                if (Expired(card)) throw new ApiError(RL.CreditCardExpired, "The card has expired.");
                if (info.SecurityCode != card.SecurityCode) throw new ApiError(RL.CreditCardReEnterErr, "The security code does not match the card.");
                if (info.TotalPriceIncludingFeesAndTaxes != null && info.TotalPriceIncludingFeesAndTaxes != 0 && info.TotalPriceIncludingFeesAndTaxes != total)
                    throw new ApiError(RL.OfferListingModified, "The price of this listing has changed to " + total.ToString("0.00", CultureInfo.InvariantCulture) + ".");
            }
            // No payment is taken from the card at any point. The card checks above are all this
            // stub does with it before the tickets change owner.
            var moved = l.Tickets.Take(quantity).ToList();
            foreach (var id in moved)
            {
                var t = Ticket(id);
                t.Owner = buyer;
                t.State = (byte)TicketState.Tradeable;
            }
            l.Tickets.RemoveAll(moved.Contains);
            l.Updated = DateTime.Now;
            if (l.Tickets.Count == 0) l.Active = false;
            var trade = new TradeRecord { Id = NewId(), Listing = l.Id, Buyer = buyer, Seller = l.Seller, Tickets = moved, Total = total };
            Trades.Add(trade);
            Console.WriteLine("trade " + trade.Id + ": listing " + l.Id + ", " + moved.Count + " tickets to member " + buyer + ", total " + total.ToString("0.00", CultureInfo.InvariantCulture));
            return trade;
        }

        // ---- transfers -----------------------------------------------------------------------------

        bool IsBuddy(long memberId, string email) { return Buddies.Any(b => b.Member == memberId && string.Equals(b.Email, (email ?? "").Trim(), StringComparison.OrdinalIgnoreCase)); }

        public TransferFeeCalculationsResponse TransferFee(long memberId, string toEmail, List<long> ticketIds)
        {
            var m = Member(memberId);
            var tickets = OwnTradeable(memberId, ticketIds, RL.TicketsNotTransferable, "transferred");
            bool waived = IsBuddy(memberId, toEmail);
            var perEvent = tickets.GroupBy(t => t.Event).Select(g => waived ? 0 : Cents(g.Count() * TransferFeePerTicket)).ToList();
            var taxes = perEvent.Select(f => Cents(f * SalesTaxRate)).ToList();
            return new TransferFeeCalculationsResponse
            {
                TransferFeeText = waived ? "Transfers to your buddies are free." : "$" + TransferFeePerTicket.ToString("0.00", CultureInfo.InvariantCulture) + " per ticket plus 8% sales tax.",
                IsFeeIgnored = false, IsFeeWaived = waived, WaiveTransferFeeReason = waived ? "The recipient is on your buddy list." : null,
                ConnectionFees = perEvent, TaxOnConnectionFees = taxes, TransferFees = perEvent.Zip(taxes, (f, t) => f + t).ToList(),
                TotalConnectionFee = perEvent.Sum(), TotalTaxOnConnectionFee = taxes.Sum(), TotalTransferFee = perEvent.Sum() + taxes.Sum(),
            };
        }

        /// <summary>Creates one pending transfer per event. The tickets stay the sender's, in state
        /// TransferPending, until the recipient accepts (by logging in with that e-mail) or the sender
        /// recalls.</summary>
        public List<Transfer> Transfer(TransferInfo info)
        {
            var m = Member(info.MemberId);
            var email = (info.ToEmailAddress ?? "").Trim();
            int at = email.IndexOf('@');
            if (at < 1 || email.IndexOf('.', at) < 0) throw new ApiError(RL.EmailInvalid, "The recipient's e-mail address is not valid.");
            if (string.Equals(email, m.Email, StringComparison.OrdinalIgnoreCase)) throw new ApiError(RL.UnauthorizedTicketTransfer, "You cannot transfer tickets to yourself.");
            var ids = (info.TicketIds ?? "").Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(s => long.TryParse(s, out var id) ? id : -1).ToList();
            if (ids.Count == 0 && info.Tickets != null) ids = info.Tickets.Where(t => t?.TicketId != null).Select(t => t.TicketId.Value).ToList();
            var fee = TransferFee(m.Id, email, ids);
            if ((info.WaiveTransferFee == true && !fee.IsFeeWaived) || (info.TransferConnectionFee ?? fee.TotalConnectionFee) < fee.TotalConnectionFee)
                throw new ApiError(RL.ConnectionFeeMisMatch, "The transfer fee is " + fee.TotalTransferFee.ToString("0.00", CultureInfo.InvariantCulture) + ".");
            var tickets = OwnTradeable(m.Id, ids, RL.TicketsNotTransferable, "transferred");
            long batch = NewId();
            var made = new List<Transfer>();
            int i = 0;
            foreach (var g in tickets.GroupBy(t => t.Event))
            {
                var t = new Transfer
                {
                    Id = NewId(), BatchId = batch, From = m.Id, Event = g.Key, Tickets = g.Select(x => x.Id).ToList(), ToFirst = info.ToFirstName, ToLast = info.ToLastName,
                    ToEmail = email, ToPhone = info.ToContactPhone, ToMessage = info.ToMessage, Fee = fee.ConnectionFees[i], Tax = fee.TaxOnConnectionFees[i], Waived = fee.IsFeeWaived,
                };
                i++;
                foreach (var x in g) x.State = (byte)TicketState.TransferPending;
                Transfers.Add(t);
                made.Add(t);
                Console.WriteLine("transfer " + t.Id + ": " + m.Email + " -> " + email + ", tickets " + string.Join(",", t.Tickets) + " (pending)");
            }
            return made;
        }

        public void Recall(long transferId, long? memberId)
        {
            var t = Transfers.FirstOrDefault(x => x.Id == transferId);
            if (t == null) throw new ApiError(RL.IdInvalid, "Unknown transfer.", "404");
            if (memberId != null && memberId != t.From) throw new ApiError(RL.PermissionDenied, "Only the sender can recall this transfer.");
            if (t.State != TransferPending) throw new ApiError(RL.TicketCannotBeRecalledTransfered, "This transfer is no longer pending and cannot be recalled.");
            t.State = TransferRecalled;
            foreach (var id in t.Tickets) Ticket(id).State = (byte)TicketState.Tradeable;
            Console.WriteLine("transfer " + t.Id + " recalled");
        }

        void AcceptWaitingTransfers(Member m)
        {
            foreach (var t in Transfers.Where(x => x.State == TransferPending && string.Equals(x.ToEmail, m.Email, StringComparison.OrdinalIgnoreCase)))
            {
                t.State = TransferAccepted;
                foreach (var id in t.Tickets) { var ticket = Ticket(id); ticket.Owner = m.Id; ticket.State = (byte)TicketState.Tradeable; }
                Console.WriteLine("transfer " + t.Id + " accepted by " + m.Email);
            }
        }
    }
}
