using CyraNia.F.Services.Utility;

namespace CyraNia.F.Services.Venue
{
    /// <summary>
    /// Venue seating map service interface.
    /// </summary>
    public interface IVenueSeatingMapService
    {
        /// <summary>
        /// Gets the venue seating map image.
        /// </summary>
        /// <param name="siteSkinId">The skin to use.</param>
        /// <param name="venueSeatingMapId">ID of venue seating map.</param>
        /// <returns>The seating map image.</returns>
        string GetVenueSeatingMapImage(string siteSkinId, string venueSeatingMapId);
    }
}
