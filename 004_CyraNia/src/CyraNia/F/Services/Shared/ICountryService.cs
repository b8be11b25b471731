using CyraNia.F.Services.Utility;

namespace CyraNia.F.Services.Shared
{
    /// <summary>
    /// Country service interface.
    /// </summary>
    public interface ICountryService
    {
        /// <summary>
        /// Gets a list of countries for specified skin ID.
        /// </summary>
        /// <param name="siteSkinId">Site skin ID.</param>
        /// <returns>CountryServiceResponse with a list of countries.</returns>
        CountryServiceResponse GetCountries(string siteSkinId);

        /// <summary>
        /// Gets a list of states for specified skin ID and country ID.
        /// </summary>
        /// <param name="siteSkinId">Site skin ID.</param>
        /// <param name="countryId">Country ID.</param>
        /// <returns>StateServiceResponse with a list of states.</returns>
        StateServiceResponse GetStates(string siteSkinId, string countryId);
    }
}
