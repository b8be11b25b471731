using System.Collections.Generic;

namespace CyraNia.F.Services.Event
{
    /// <summary>
    /// Lists the event owners under a category.
    /// </summary>
    public interface IEventOwnerService
    {
        /// <summary>
        /// Get the EventOwners for Category identified by the categoryId
        /// </summary>
        /// <param name="siteSkinId">Unique Site Skin Id configured in the Partner's Admin tool</param>
        /// <param name="categoryId">The ID for the category to get the eventOwners for</param>
        /// <returns>List of EventOwnerInfo</returns>
        EventOwnerServiceResponse GetEventOwners(string siteSkinId, string categoryId);
    }
}
