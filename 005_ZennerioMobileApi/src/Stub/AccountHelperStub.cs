/*
 * Stands in for the account service behind IAccountHelper with canned answers. Every public method
 * first calls Chaos.Mimic, which may sleep and may throw, and then returns fixed or freshly built
 * sample objects while ignoring all of its arguments. The constructor writes Chaos's static
 * MaxWaitTime and Level, so creating an instance changes the delay and failure rate for every user
 * of Chaos in the process. Sample data comes either from inline initializers or from the Common
 * factories. Values tied to DateTime.Now, such as millisecond-based ids and some true/false flags,
 * change from call to call.
 */
using CyraNia.F.Services.Account;
using CyraNia.F.Services.Bid;
using CyraNia.F.Services.Event;
using CyraNia.F.Services.Shared;
using CyraNia.F.Services.Transfer;
using System;
using System.Collections.Generic;
using Zennerio.Mobile.Objects;

namespace Zennerio.Mobile.Api.Stub
{
	public class AccountHelperStub : IAccountHelper
	{
		List<Results> stubs = new List<Results>();
		/// <summary>
		/// Ten seconds and Light are written to static properties, so the most recently constructed
		/// stub sets them for everyone. With these values each call waits 0 to 9,999 ms, then fails
		/// when the millisecond after the wait is a multiple of 15.
		/// </summary>
		public AccountHelperStub()
		{
			Chaos.MaxWaitTime = TimeSpan.FromSeconds(10);
			Chaos.Level = Chaos.ChaosLevel.Light;
		}

		/// <summary>
		/// Any username and password succeed unless Mimic throws. The member id and mobile id are
		/// the same constants on every call, so later calls keyed on member id always see the same
		/// stub member.
		/// </summary>
		public LoginResult Login(string username, string password, string mobileId = "", bool forceOverride = false)
		{
			Chaos.Mimic();

			return new LoginResult
			{
				FirstName = "Stub",
				LastName = "User",
				MemberId = 9876543210,
				MobileId = "123456789"
			};
		}

		public void Logout(long memberId, string mobileId)
		{
			Chaos.Mimic();
		}

		/// <summary>
		/// Builds the listing inline rather than through Common.GetOfferListingInfo, so the result
		/// differs from that factory: six tickets instead of seven, one valid bid instead of two,
		/// EventOwnerId fixed at 1, an event without Name, and no OfferListingId.
		/// </summary>
		public List<OfferListingInfo> GetActiveListings(long memberId)
		{
			//price 
			int price = 1000;
			// Same per-ticket bid price as Common.GetBidInfo, so HighestBid matches the single bid
			// placed in ValidActiveBids.
			int bidPrice = 67;
			Chaos.Mimic();

			var result = new List<OfferListingInfo>();
			// Dates are relative to the call time. The listing was created two days ago, and the
			// offer and event fall ten days ahead. The highest bid expires in nine days, a day
			// before the offer. IsMobileIdentificationEntryEnabled is true on an even millisecond,
			// so 482 gives true and 483 gives false.
			result.Add(new OfferListingInfo
			{
				Action = "1",
				AskPrice = price,
				BidExpiryDate = DateTime.Now.AddDays(10).ToString(),
				CreateDateTime = DateTime.Now.AddDays(-2),
				Event = new EventConfigInfo 
				{
					ActivityType = 1,
					DeviceType = "stubbed",
					EventConfigId = 1000000,
					EventDate = DateTime.Now.AddDays(10).ToShortDateString(),
					EventDescription = "This is a stubbed event",
					EventType = 1,
					IsMobileIdentificationEntryEnabled = (DateTime.Now.Millisecond % 2 == 0 ) ? true : false,
					StartDateTime = DateTime.Now.AddDays(10),
					StartTime = DateTime.Now.AddDays(10).ToShortTimeString(),
					VenueName = "Stubbed Venue",
				},
				EventOwner = new EventOwnerInfo
				{
					ActivityType = 1,
					EventOwnerId = 1,
					EventOwnerName = "Stubbed Event Owner",
					EventsCount = 10,
					MemberId = 1,
					RedirectLinkEnabled = 1
				},
				ExpireDateTime = DateTime.Now.AddDays(10),
				ExpireFormat = 1,
				HighestBid = new BidInfo 
				{
					ActivityType = 1,
					BidExpireDate = DateTime.Now.AddDays(9).ToShortDateString(),
					BidExpireDatetime = DateTime.Now.AddDays(9),
					BidExpireFormat = 1,
					BidExpireTime = DateTime.Now.AddDays(9).ToShortTimeString(),
					BidId = 987654,
					BidPricePerTicket = bidPrice,
					BidQuantity = 1,
					EventConfigId = 23456789,
					SettlementMethodId = 1,
					MemberId = 1,
					Version = 987654345678
				},
				MinimumSplit = 2,
				NeighborhoodName = "Stubbed Neighborhood",
				OfferExpireDate = DateTime.Now.AddDays(10).ToShortDateString(),
				OfferExpireTime = DateTime.Now.AddDays(10).ToShortTimeString(),
				ParkingDetails = "none",
				PurchasableQuantityList = new List<int> { 1, 2, 3, 4, 5, 6, 7, 8, 9 },
				QuantityAvailable = 9,
				RowName = "Stubbed Row",
				SeatAttributes = "",
				SectionName = "Stubbed Section",
				SellerNotes = "This is a stubbed entry",
				SplitFormat = 1,
				Tickets = new List<TicketInfo> 
				{
					Common.GetTicketInfo(),
					Common.GetTicketInfo(),
					Common.GetTicketInfo(),
					Common.GetTicketInfo(),
					Common.GetTicketInfo(),
					Common.GetTicketInfo()
				},
				UpdateDateTime = null,
				Url ="www.nothinghere.com",
				ValidActiveBids = new List<BidInfo> { Common.GetBidInfo() }
			});
			return result;
		}

		public List<BuddyInfo> GetBuddies(long memberId)
		{
			Chaos.Mimic();

			var result = new List<BuddyInfo>();
			result.Add(new BuddyInfo
				{
					DisplayName = "Stubbed Buddy",
					EmailAddress = "something@somewhere.com",
					FirstName = "Stubbed",
					LastName = "buddy",
					MemberId = 2,
					PhoneNumber = "9725551234"
				});

			return result;
		}
			
		/// <summary>
		/// The count and the excluded ticket states are both ignored. The result is always two
		/// events from Common.GetEventConfigInfo, so filtering cannot be exercised against this
		/// stub.
		/// </summary>
		public List<EventConfigInfo> GetFutureEventsWithFilter(long memberId, int numberOfEvents, int[] excludeTicketStates)
		{
			Chaos.Mimic();

			var result = new List<EventConfigInfo>();

			result.Add(Common.GetEventConfigInfo());
			result.Add(Common.GetEventConfigInfo());

			return result;
		}

		/// <summary>
		/// Returns two events whatever numberOfEvents is, including zero or a negative value.
		/// </summary>
		public List<EventConfigInfo> GetFutureEvents(long memberId, int numberOfEvents)
		{
			Chaos.Mimic();

			var result = new List<EventConfigInfo>();

			result.Add(Common.GetEventConfigInfo());
			result.Add(Common.GetEventConfigInfo());

			return result;
		}

		/// <summary>
		/// A single card with balance 1000 that is never marked expired.
		/// </summary>
		public List<SettlementMethodInfo> GetPaymentMethods(long memberId)
		{
			int accountBalance = 1000;

			Chaos.Mimic();

			var result = new List<SettlementMethodInfo>();
			result.Add(new SettlementMethodInfo
			{
				AccountBalance = accountBalance,
				DisplayName = "Stubbed Credit card",
				IsCreditCardExpired = false,
				SettlementMethodId = 3456789,
				SettlementMethodType = 1
			});
			return result;
		}

		public List<TransferInfo> GetPendingTransfers(long memberId)
		{

			//price
			int salesTax = 10;

			Chaos.Mimic();

			var result = new List<TransferInfo>();
			// BatchId is the current millisecond (0–999), and WaiveTransferFee follows that
			// millisecond's parity, so consecutive calls can return different batches and fee
			// choices. The single salesTax value of 10 fills both SalesTaxOnFee and
			// TransferConnectionFee.
			result.Add(new TransferInfo
			{
				BatchId = DateTime.Now.Millisecond,
				Event = Common.GetEventConfigInfo(),
				SalesTaxOnFee = salesTax,
				SettlementMethodId = 12,
				TicketIds = "1,2,3,4,5,6,7,8,9",
				Tickets = new List<TicketInfo>
				{
					Common.GetTicketInfo(),
					Common.GetTicketInfo(),
					Common.GetTicketInfo(),
					Common.GetTicketInfo(),
					Common.GetTicketInfo()
				},
				ToContactPhone = "3456789000",
				ToEmailAddress = "something@someone.com",
				ToFirstName = "Stubbed",
				ToLastName = "Person",
				ToMessage = "this is a stubbed message",
				ToPhoneExtension = "69",
				TransferActionId = 1,
				TransferConnectionFee = salesTax,
				WaiveTransferFee = (DateTime.Now.Millisecond % 2 == 0) ? true : false
			});
			return result;
		}

		/// <summary>
		/// Seven skins with ids 1 to 7 and no other fields set.
		/// </summary>
		public List<SiteSkinInfo> GetSkins()
		{
			Chaos.Mimic();

			var result = new List<SiteSkinInfo>();
			result.Add(new SiteSkinInfo { SiteSkinId = 1 });
			result.Add(new SiteSkinInfo { SiteSkinId = 2 });
			result.Add(new SiteSkinInfo { SiteSkinId = 3 });
			result.Add(new SiteSkinInfo { SiteSkinId = 4 });
			result.Add(new SiteSkinInfo { SiteSkinId = 5 });
			result.Add(new SiteSkinInfo { SiteSkinId = 6 });
			result.Add(new SiteSkinInfo { SiteSkinId = 7 });
			return result;
		}

		/// <summary>
		/// ticketStates is ignored, so the four tickets always carry states 2, 2, 3 and 1 whatever
		/// the caller requests. Each TicketId and the OfferListingId come from the current
		/// millisecond, so tickets built within the same millisecond share an id.
		/// </summary>
		public List<GroupedTicketInfo> GetTickets(long memberId, params TicketState[] ticketStates)
		{
			//price 
			int price = 20;

			Chaos.Mimic();

			var result = new List<GroupedTicketInfo>();
			result.Add(new GroupedTicketInfo
			{
				Event = new EventConfigInfo 
				{
					ActivityType = 1,
					DeviceType = "stubbed",
					EventConfigId = 1000000,
					EventDate = DateTime.Now.AddDays(10).ToShortDateString(),
					EventDescription = "This is a stubbed event",
					EventType = 1,
					IsMobileIdentificationEntryEnabled = (DateTime.Now.Millisecond % 2 == 0 ) ? true : false,
					StartDateTime = DateTime.Now.AddDays(10),
					StartTime = DateTime.Now.AddDays(10).ToShortTimeString(),
					VenueName = "Stubbed Venue",
				},
				MemberId = 1,
				OfferListingId = DateTime.Now.Millisecond,
				SiteSkinId = 1,
				Tickets = new List<TicketInfo>
				{
					new TicketInfo 
					{
						FaceValue = price,
						GeneralAdmissionMode = 0,
						Neighborhood = "Stubbed",
						Row = "stubbed",
						Seat = "Stubbed",
						SeatAttributes = "No fuckin clue",
						Section = "Stubbed",
						TicketId = DateTime.Now.Millisecond,
						TicketState = 2
					},
					new TicketInfo 
					{
						FaceValue = price,
						GeneralAdmissionMode = 0,
						Neighborhood = "Stubbed",
						Row = "stubbed",
						Seat = "Stubbed",
						SeatAttributes = "No fuckin clue",
						Section = "Stubbed",
						TicketId = DateTime.Now.Millisecond,
						TicketState = 2
					},
					new TicketInfo 
					{
						FaceValue = price,
						GeneralAdmissionMode = 0,
						Neighborhood = "Stubbed",
						Row = "stubbed",
						Seat = "Stubbed",
						SeatAttributes = "No fuckin clue",
						Section = "Stubbed",
						TicketId = DateTime.Now.Millisecond,
						TicketState = 3
					},
					new TicketInfo 
					{
						FaceValue = price,
						GeneralAdmissionMode = 0,
						Neighborhood = "Stubbed",
						Row = "stubbed",
						Seat = "Stubbed",
						SeatAttributes = "No fuckin clue",
						Section = "Stubbed",
						TicketId = DateTime.Now.Millisecond,
						TicketState = 1
					}
				}
			});
			return result;
		}

		public void RecallPendingTransfer(long transferActionId)
		{
			Chaos.Mimic();
		}

		/// <summary>
		/// Builds the same trade as Buy, and the two results differ only in TradeActionId: 1 here
		/// and 2 there.
		/// </summary>
		public Trade AcceptBid(long memberId, long offerListingId, long bidId, int bidQuantity, long bidVersion)
		{
			Chaos.Mimic();

			return new Trade
			{
				NeighborhoodName = "test hood",
				RowName = "test row",
				SeatName = "test seat",
				SectionName = "test section",
				TicketIds = new List<long> { 1, 2, 3, 4, 5, 6, 7, 8, 9 },
			    TradeActionId = 1
			};
		}

		public Trade Buy(long memberId, long offerListingId, long settlementMethodId, int quantity, string cvv)
		{
			Chaos.Mimic();
			return new Trade
			{
				NeighborhoodName = "test hood",
				RowName = "test row",
				SeatName = "test seat",
				SectionName = "test section",
				TicketIds = new List<long> { 1, 2, 3, 4, 5, 6, 7, 8, 9 },
				TradeActionId = 2
			};
		}

		public void RetractListing(long memberId, long offerListingId)
		{
			Chaos.Mimic();
		}

		/// <summary>
		/// Like the other void methods here, it only delays and may throw. Nothing is stored, so
		/// GetPendingTransfers still returns its fixed sample afterwards.
		/// </summary>
		public void Transfer(long memberId, string toFirst, string toLast, string toEmail, string toMessage, bool waiveFee, decimal salesTax, decimal connectionFee, List<long> tickets)
		{
			Chaos.Mimic();
		}

		/// <summary>
		/// MemberId is long.MaxValue rather than Login's 9876543210, so a member created here never
		/// matches the one Login returns.
		/// </summary>
		public RegistrationResult CreateMember(MemberInfo memberInfo)
		{
			Chaos.Mimic();
			return new RegistrationResult { First = "Stubbed", Last = "Stubbed", MemberId = long.MaxValue, MobileId = "MobileID" };
		}


		/// <summary>
		/// Returns an empty list, so anything choosing a question from it must handle zero items.
		/// </summary>
		public List<SecretQuestionInfo> GetSecretQuestions()
		{
			Chaos.Mimic();
			return new List<SecretQuestionInfo>();
		}


		/// <summary>
		/// Ignores listingInfo and returns a fresh Common listing with seven tickets and two valid
		/// bids.
		/// </summary>
		public OfferListingInfo CreateOfferlisting(ListingInfo listingInfo)
		{
			Chaos.Mimic();
			return Common.GetOfferListingInfo();
		}


		public void AddCreditCard(long memberid, CreditCard creditCard)
		{
			Chaos.Mimic();

		}

		/// <summary>
		/// Returns a result whose fields all keep their default values.
		/// </summary>
		public PasswordResetResult SubmitForgotPassword(string baseUrl, string email)
		{
			Chaos.Mimic();

			return new PasswordResetResult();
		}

		/// <summary>
		/// Pairs a method name with a result string; the stubs list holds entries of this type.
		/// </summary>
		internal class Results
		{
			public string Method { get; set; }
			public string Result { get; set; }
		}
	}
}
