using CyraNia.F.Services.Event;
using CyraNia.F.Services.Utility;

namespace CyraNia.F.Services.Venue
{
    /// <summary>
    /// Venue service interface.
    /// </summary>
    public interface IVenueService
    {
        /// <summary>
        /// Gets a list of venues.
        /// </summary>
        /// <param name="siteSkinId">Id of skin to use.</param>
        /// <returns>VenueServiceResponse containing the list of venues.</returns>
        VenueServiceResponse GetVenues(string siteSkinId);

        /// <summary>
        /// Gets event configs of the venue.
        /// </summary>
        /// <param name="siteSkinId">ID of skin to use.</param>
        /// <param name="venueId">ID of venue.</param>
        /// <param name="shouldEventsHaveActiveOfferListings">If this parameter exists, this API will return only events with active listings if set to "true", only events with no active listings if set to "false", and both types of events if not set.</param>
        /// <returns>EventConfigServiceResponse containing the config.</returns>
        EventConfigServiceResponse GetEventConfigs(string siteSkinId, string venueId,
            string shouldEventsHaveActiveOfferListings);
    }
}
