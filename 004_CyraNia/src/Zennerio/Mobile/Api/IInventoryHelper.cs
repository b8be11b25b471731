/*
 * Groups the mobile client's catalogue lookups: events filtered by category, team, venue or ID,
 * offer listings, categories, teams, venues, countries and states, along with buyer, seller and
 * transfer fee quotes and event imagery.
 */
using System.Collections.Generic;
using CyraNia.F.Services.Event;
using CyraNia.F.Services.Shared;
using CyraNia.F.Services.Venue;
using Zennerio.Mobile.Objects;

namespace Zennerio.Mobile.Api
{
    public interface IInventoryHelper
    {
        Fee GetBuyerFee(long offerListingId, int quantity);
        List<EventConfigInfo> GetEvents();
        List<EventConfigInfo> GetEventsByCategory(long categoryId);
        List<EventConfigInfo> GetEventsByEventOwner(long categoryId, long eventOwnerId);
        /// <summary>
        /// Callers get back a list of events rather than a single event, even though they pass only
        /// one ID.
        /// </summary>
        List<EventConfigInfo> GetEventConfigInfoById(long eventConfigInfoId);
        List<EventConfigInfo> GetEventsByVenue(long venueId);
        List<CategoryInfo> GetLiveEventCategories();
        OfferListingInfo GetOfferListing(long offerListingId);
        List<OfferListingInfo> GetOfferListings(long eventConfigId);
        Fee GetSellerFee(long memberId, double pricePerTicket, List<long> ticketIds);
        List<CategoryInfo> GetSportEventCategories();
        List<EventOwnerInfo> GetTeams(long categoryId);
        TransferFee GetTransferFee(long memberId, string toEmailAddress, List<long> tickets);
        string GetVenueMapUrl(long eventConfigId);
        List<VenueInfo> GetVenues();

        List<CountryInfo> GetCountries();
        List<StateInfo> GetStates();

        // Brand Image

        byte[] GetBrandingImage(long eventConfigId, int widthInPixels);
    }
}
