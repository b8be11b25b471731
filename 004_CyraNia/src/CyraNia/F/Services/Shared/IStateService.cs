using CyraNia.F.Services.Utility;

namespace CyraNia.F.Services.Shared
{
    /// <summary>
    /// State service interface.
    /// </summary>
    public interface IStateService
    {
        /// <summary>
        /// Gets a list of states based on the specified skin ID.
        /// </summary>
        /// <param name="siteSkinId">Site skin ID.</param>
        /// <returns>StateServiceResponse containing the list of states.</returns>
        StateServiceResponse GetStates(string siteSkinId);
    }
}
