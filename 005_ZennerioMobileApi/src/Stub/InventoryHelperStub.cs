/*
 * Implements IInventoryHelper with canned data so callers can run without a live inventory
 * service. The constructor sets the shared static Chaos settings, and most lookup methods call
 * Chaos.Mimic before building their result, so those settings govern every such call made once an
 * instance exists. Results come from fixed literals or from Common's builder methods, and every
 * argument is ignored. The country, state and image lookups skip Chaos and return empty
 * collections.
 */
using System;
using System.Collections.Generic;
using CyraNia.F.Services.Event;
using CyraNia.F.Services.Shared;
using CyraNia.F.Services.Utility;
using CyraNia.F.Services.Venue;
using Zennerio.Mobile.Objects;

namespace Zennerio.Mobile.Api.Stub
{
	/// <summary>
	/// A helper that does nothing but return predefined values
	/// </summary>
	public class InventoryHelperStub: IInventoryHelper
	{
		List<Results> stubs = new List<Results>();

		/// <summary>
		/// Both settings live on the Chaos type rather than on this instance, so constructing a
		/// second stub reassigns them for all instances.
		/// </summary>
		public InventoryHelperStub()
		{
			Chaos.Level = Chaos.ChaosLevel.Light;
			Chaos.MaxWaitTime = TimeSpan.FromSeconds(10);
		}

		/// <summary>
		/// The same fixed fee comes back for any listing and quantity; a new Fee is built on each
		/// call, so one caller's changes don't reach another.
		/// </summary>
		public Fee GetBuyerFee(long offerListingId, int quantity)
		{
			Chaos.Mimic();
			return new Fee { ConnectionFee = 10M, FeeWaived = false, PurchasePrice = 100M, SalesTax = 10M, TotalPrice = 110M };
		}

		public List<EventConfigInfo> GetEvents()
		{
			Chaos.Mimic();
			// Three entries built by separate calls to Common.GetEventConfigInfo; whether they
			// differ depends on that method.
			var items = new List<EventConfigInfo> 
				{ 
					Common.GetEventConfigInfo(), 
					Common.GetEventConfigInfo(),
					Common.GetEventConfigInfo()
				};
			return items;
		}

		public List<EventConfigInfo> GetEventsByCategory(long categoryId)
		{
			Chaos.Mimic();
			var items = new List<EventConfigInfo> { Common.GetEventConfigInfo(), Common.GetEventConfigInfo() };
			return items;
		}

		public List<EventConfigInfo> GetEventsByEventOwner(long categoryId, long eventOwnerId)
		{
			Chaos.Mimic();
			var items = new List<EventConfigInfo> { Common.GetEventConfigInfo(), Common.GetEventConfigInfo() };
			return items;
		}

		/// <summary>
		/// Returns a two-item list even though a single id is passed, so callers expecting one
		/// match will see two.
		/// </summary>
		public List<EventConfigInfo> GetEventConfigInfoById(long eventConfigInfoId)
		{
			Chaos.Mimic();
			var items = new List<EventConfigInfo> { Common.GetEventConfigInfo(), Common.GetEventConfigInfo() };
			return items;
		}

		public List<EventConfigInfo> GetEventsByVenue(long venueId)
		{
			Chaos.Mimic();
			var items = new List<EventConfigInfo> { Common.GetEventConfigInfo() };
			return items;
		}

		public List<CategoryInfo> GetLiveEventCategories()
		{
			Chaos.Mimic();
			var items = new List<CategoryInfo>
				{
					new CategoryInfo 
					{ 
						// The enum value is cast to int to fit ActivityType.
						ActivityType = (int)ActivityTypes.Sport,
						DeviceType = "stubbed",
						CategoryId = 1,
						CategoryName = "Stubbed",
						EventsCount = 100
					}
				};
			return items;
		}

		public OfferListingInfo GetOfferListing(long offerListingId)
		{
			Chaos.Mimic();
			return Common.GetOfferListingInfo();
		}

		public List<OfferListingInfo> GetOfferListings(long eventConfigId)
		{
			Chaos.Mimic();
			var items = new List<OfferListingInfo>
				{
					Common.GetOfferListingInfo(),
					Common.GetOfferListingInfo(),
					Common.GetOfferListingInfo()
				};
			return items;
		}


		public Fee GetSellerFee(long memberId, double pricePerTicket, List<long> ticketIds)
		{
			Chaos.Mimic();
			return new Fee { ConnectionFee = 10M, FeeWaived = false, PurchasePrice = 100M, SalesTax = 10M, TotalPrice = 110M };
		}

		/// <summary>
		/// Builds the same single category as GetLiveEventCategories.
		/// </summary>
		public List<CategoryInfo> GetSportEventCategories()
		{
			Chaos.Mimic();
			var items = new List<CategoryInfo>
				{
					new CategoryInfo 
					{ 
						ActivityType = (int)ActivityTypes.Sport,
						DeviceType = "stubbed",
						CategoryId = 1,
						CategoryName = "Stubbed",
						EventsCount = 100
					}
				};
			return items;
		}

		public List<EventOwnerInfo> GetTeams(long categoryId)
		{
			Chaos.Mimic();
			var items = new List<EventOwnerInfo> { Common.GetEventOwner(), Common.GetEventOwner() };
			return items;

		}

		/// <summary>
		/// Each flag reads the clock on its own: at millisecond 482 both are true, at 483 both are
		/// false, and if the millisecond ticks between the two reads the flags can disagree. The
		/// totals are fixed literals and are not summed from the list entries.
		/// </summary>
		public TransferFee GetTransferFee(long memberId, string toEmailAddress, List<long> tickets)
		{
			Chaos.Mimic();
			return 
				new TransferFee
				{
					ConnectionFees = new List<decimal> { 10M },
					IsFeeIgnored = DateTime.Now.Millisecond % 2 == 0,
					IsFeeWaived = DateTime.Now.Millisecond % 2 == 0,
					TaxOnConnectionFees = new List<decimal> { 10M },
					TotalConnectionFee = 29M,
					TotalTaxOnConnectionFee= 12M,
					TotalTransferFee= 23M,
					TransferFees = new List<decimal> { 10M },
					TransferFeeText = "Because",
					WaiveTransferFeeReason = "because"
				};
		}

		/// <summary>
		/// One fixed string is returned for any event configuration.
		/// </summary>
		public string GetVenueMapUrl(long eventConfigId)
		{
			Chaos.Mimic();
			return "www.nothinghere.com";
		}

		public List<VenueInfo> GetVenues()
		{
			Chaos.Mimic();
			var items = new List<VenueInfo> { new VenueInfo { EventsCount = 100, VenueId = 1, VenueName = "Stubbed Venue" } };
			return items;
		}

		/// <summary>
		/// This and the next two methods skip Chaos.Mimic and return empty results rather than
		/// null.
		/// </summary>
		public List<CyraNia.F.Services.Shared.CountryInfo> GetCountries()
		{
			return new List<CountryInfo>();
		}

		public List<CyraNia.F.Services.Shared.StateInfo> GetStates()
		{
			return new List<StateInfo>();
		}

		public byte[] GetBrandingImage(long eventConfigId, int widthInPixels)
		{
			return new byte[0];
		}

		internal class Results
		{

			public string Method
			{
				get;
				set;
			}

			public string Result
			{
				get;
				set;
			}
		}

	}
}
