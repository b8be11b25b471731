using CyraNia.F.Services.Event;
using CyraNia.F.Services.Utility;

namespace CyraNia.F.Services.Shared
{
    /// <summary>
    /// Site skin service interface.
    /// </summary>
    public interface ISiteSkinService
    {
        /// <summary>
        /// Gets the site skins.
        /// </summary>
        /// <param name="siteSkinId">ID of site skin.</param>
        /// <param name="siteSkinType">Skin type e.g. mobile.</param>
        /// <param name="latitude">Latitude of postition.</param>
        /// <param name="longitude">Longitude of position.</param>
        /// <returns>SiteSkinServiceResponse containing the skins.</returns>
        SiteSkinServiceResponse GetSiteSkins(string siteSkinId, string siteSkinType, string latitude, string longitude);

        /// <summary>
        /// Gets event configs of a skin.
        /// </summary>
        /// <param name="siteSkinId">ID of site skin.</param>
        /// <param name="shouldEventsHaveActiveOfferListings">If this parameter exists, this API will return only events with active listings if set to true, only events with no active listings if set to false, and both types of events if not set.</param>
        /// <returns>EventConfigServiceResponse containing the configs.</returns>
        EventConfigServiceResponse GetEventConfigs(string siteSkinId, string shouldEventsHaveActiveOfferListings);
    }
}
