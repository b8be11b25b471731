using CyraNia.F.Services.Utility;

namespace CyraNia.F.Services.Shared
{
    /// <summary>
    /// Resource string service interface.
    /// </summary>
    public interface IResourceStringService
    {
        /// <summary>
        /// Gets the value of a resource string.
        /// </summary>
        /// <returns>ResourceStringServiceResponse with the resource string value.</returns>
        ResourceStringServiceResponse GetResourceStringValue(string siteSkinId, string resourceStringName);
    }
}
