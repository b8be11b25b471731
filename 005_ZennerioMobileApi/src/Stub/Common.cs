/*
 * Static factories that each return a new canned service object, with dates set relative to
 * DateTime.Now: events ten days ahead and bids expiring in nine. GetOfferListingInfo composes the
 * other factories into a full listing, so changing any one factory changes every listing it
 * builds. Ids taken from the current millisecond only range from 0 to 999, so they repeat within a
 * millisecond and again every second.
 */
using CyraNia.F.Services.Bid;
using CyraNia.F.Services.Event;
using CyraNia.F.Services.Transfer;
using System;
using System.Collections.Generic;

namespace Zennerio.Mobile.Api.Stub
{
	public class Common
	{
		/// <summary>
		/// Every ticket has face value 20 and state 2. TicketId is the current millisecond, so the
		/// seven tickets of a listing, built in quick succession, can share one id.
		/// </summary>
		public static TicketInfo GetTicketInfo()
		{
			int price = 20;

			return new TicketInfo
			{
				FaceValue = price,
				GeneralAdmissionMode = 0,
				Neighborhood = "Stubbed",
				Row = "stubbed",
				Seat = "Stubbed",
				SeatAttributes = "",
				Section = "Stubbed",
				TicketId = DateTime.Now.Millisecond,
				TicketState = 2
			};

		}

		/// <summary>
		/// Every field except the dates is a constant, so every bid has id 987654 and version
		/// 987654345678. The two valid bids in a listing differ only in their timestamps.
		/// </summary>
		public static BidInfo GetBidInfo()
		{
			int bidPrice = 67;

			return new BidInfo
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
			};
		}

		public static EventOwnerInfo GetEventOwner()
		{
			return new EventOwnerInfo
			{
				ActivityType = 1,
				EventOwnerId = DateTime.Now.Millisecond,
				EventOwnerName = "Stubbed Event Owner",
				EventsCount = 10,
				MemberId = 1,
				RedirectLinkEnabled = 1
			};
		}


		/// <summary>
		/// Unlike the inline events in AccountHelperStub, this one sets Name.
		/// IsMobileIdentificationEntryEnabled is true on an even millisecond.
		/// </summary>
		public static EventConfigInfo GetEventConfigInfo()
		{
			return new EventConfigInfo
			{
				ActivityType = 1,
				DeviceType = "stubbed",
				EventConfigId = 1000000,
				EventDate = DateTime.Now.AddDays(10).ToShortDateString(),
				EventDescription = "This is a stubbed event",
				EventType = 1,
				IsMobileIdentificationEntryEnabled = (DateTime.Now.Millisecond % 2 == 0) ? true : false,
				StartDateTime = DateTime.Now.AddDays(10),
				StartTime = DateTime.Now.AddDays(10).ToShortTimeString(),
				VenueName = "Stubbed Venue",
				Name = "Stubbed Event"
			};
		}

		/// <summary>
		/// OfferListingId uses DateTime.Now.Ticks, counted in 100-nanosecond units, unlike the
		/// millisecond-based ids elsewhere. The ask price of 1000 matches GetActiveListings.
		/// </summary>
		public static OfferListingInfo GetOfferListingInfo()
		{
			//price 
			int price = 1000;


			return new OfferListingInfo
				{
					Action = "1",
					AskPrice = price,
					BidExpiryDate = DateTime.Now.AddDays(10).ToString(),
					CreateDateTime = DateTime.Now.AddDays(-2),
					Event = GetEventConfigInfo(),
					EventOwner = GetEventOwner(),
					ExpireDateTime = DateTime.Now.AddDays(10),
					ExpireFormat = 1,
					HighestBid = GetBidInfo(),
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
					GetTicketInfo(),
					GetTicketInfo(),
					GetTicketInfo(),
					GetTicketInfo(),
					GetTicketInfo(),
					GetTicketInfo(),
					GetTicketInfo()
				},
					UpdateDateTime = null,
					Url = "www.nothinghere.com",
					ValidActiveBids = new List<BidInfo> 
						{
							GetBidInfo(),
							GetBidInfo()
						},
					OfferListingId = DateTime.Now.Ticks
				};
		}
	}
}
