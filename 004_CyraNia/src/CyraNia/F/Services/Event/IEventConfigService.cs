namespace CyraNia.F.Services.Event
{
    /// <summary>
    /// Event configuration, seating map, offer listing and branding image lookups. Every id is
    /// passed as a string.
    /// </summary>
    public interface IEventConfigService
    {
        /// <summary>
        /// Gets EventConfig
        /// </summary>
        /// <param name="siteSkinId">Unique Site Skin Id configured in the Partner's Admin tool</param>
        /// <param name="eventConfigId">Unique event config Id for every unique Event offered by the Partner</param>
        /// <returns>EventConfig</returns>
        EventConfigServiceResponse GetEventConfig(string siteSkinId, string eventConfigId);

        /// <summary>
        /// Get Event Configs for the category identified by the catyegoryId
        /// </summary>
        /// <param name="siteSkinId">Unique Site Skin Id configured in the Partner's Admin tool</param>
        /// <param name="categoryId">The ID for the category to get the eventConfigs for</param>
        /// <param name="eventOwnerId">The ID for the eventOwner to get the eventConfigs for</param>
        /// <param name="shouldEventsHaveActiveOfferListings">Indicates if filtering should happen, for the OfferListing Ids.</param>
        /// <returns>List of EventConfigInfo</returns> 
        EventConfigServiceResponse GetEventConfigs(string siteSkinId, string categoryId, string eventOwnerId, string shouldEventsHaveActiveOfferListings);

        /// <summary>
        /// This method will return the venue's seating map as a File.
        /// </summary>
        /// <param name="siteSkinId">Unique Site Skin Id that identifies the Partner.</param>
        /// <param name="eventConfigId">Unique event config Id for which the venue's seating map image will be returned.</param>
        /// <returns></returns>
        string GetEventConfigVenueSeatingMapImage(string siteSkinId, string eventConfigId);

        /// <summary>
        /// Get the Offer listing for this EventConfiguration.
        ///     OfferListing has all the ticket offers as well as GroupedTickets which provides group wiseseat counts.
        ///     This method will provide all possible section offers for the event.
        /// </summary>
        /// <param name="siteSkinId">Unique Site Skin ID for the Partner.</param>
        /// <param name="eventConfigId">Unique event config ID for which the OfferListing has to be fetched.</param>
        /// <returns>OfferListing</returns>
        OfferListingServiceResponse GetOfferListings(string siteSkinId, string eventConfigId);

        /// <summary>
        /// This method will give the Offer listing for the offerlistingId provided
        /// </summary>
        /// <param name="siteSkinId">Unique Site Skin ID for the Partner.</param>
        /// <param name="offerListingId">Unique OfferListing ID for which the OfferListing has to be fetched.</param>
        /// <returns>OfferListing</returns>
        OfferListingServiceResponse GetOfferListing(string siteSkinId, string offerListingId);

        /// <summary>
        /// Get the branding image for the event configuration
        /// </summary>
        /// <param name="eventConfigId">Id associated with the event. <example> 12389 </example> Not null and not empty value required</param>
        /// <param name="widthInPixels">A integer value that represents the width in pixels to sresize the image by keeping the height and width ratio the same</param>
        /// <returns>Returns a byte array containing an images data, or an image with an indecation of an error</returns>
        byte[] GetBrandingImage(string eventConfigId, string widthInPixels);
    }
}
