using CyraNia.F.Services.Utility;
using VxServices = CyraNia.F.Services.Event;

namespace CyraNia.F.Services.Event
{
    /// <summary>
    /// Category lookups and edits for a site skin. All ids and flags are passed as strings.
    /// </summary>
    public interface ICategoryService
    {
        /// <summary>
        /// This method will return child categories of the parent category provided.
        /// </summary>
        /// <param name="siteSkinId">Unique ID of the SiteSkin.</param>
        /// <param name="parentCategoryId">Unique ID of the Parent Category.</param>
        /// <returns></returns>
        VxServices.CategoryServiceResponse GetCategories(string siteSkinId, string parentCategoryId);

        /// <summary>
        /// This method will return child categories of the parent category provided (Json).
        /// </summary>
        /// <param name="siteSkinId">Unique ID of the SiteSkin.</param>
        /// <param name="parentCategoryId">Unique ID of the Parent Category.</param>
        /// <returns></returns>
        VxServices.CategoryServiceResponse GetCategoriesJson(string siteSkinId, string parentCategoryId);

        /// <summary>
        /// This method will return child categories of the parent category provided (Xml).
        /// </summary>
        /// <param name="siteSkinId">Unique ID of the SiteSkin.</param>
        /// <param name="parentCategoryId">Unique ID of the Parent Category.</param>
        /// <returns></returns>
        VxServices.CategoryServiceResponse GetCategoriesXml(string siteSkinId, string parentCategoryId);

        /// <summary>
        /// Get Events for a category.
        /// </summary>
        /// <param name="siteSkinId">Unique Site Skin Id configured in the Partner's Admin tool</param>
        /// <param name="categoryId">Unique category Id setup in the Partner's Admin tool</param>
        /// <param name="shouldEventsHaveActiveOfferListings">Indicates if filtering should happen, for the OfferListing Ids.</param>
        VxServices.EventConfigServiceResponse GetEventConfigs(string siteSkinId, string categoryId, string shouldEventsHaveActiveOfferListings); 

         /// <summary>
         /// Create and update operations. The Json and Xml variants take the same arguments as the
         /// plain versions and differ only in encoding.
         /// </summary>
         CategoryServiceResponse CreateCategory(CategoryInfo categoryInfo);
         CategoryServiceResponse CreateCategoryJson(CategoryInfo categoryInfo);
         CategoryServiceResponse CreateCategoryXml(CategoryInfo categoryInfo);
         CategoryServiceResponse UpdateCategory(string categoryId, CategoryInfo categoryInfo);
         CategoryServiceResponse UpdateCategoryJson(string categoryId, CategoryInfo categoryInfo);
         CategoryServiceResponse UpdateCategoryXml(string categoryId, CategoryInfo categoryInfo);
    }
}
