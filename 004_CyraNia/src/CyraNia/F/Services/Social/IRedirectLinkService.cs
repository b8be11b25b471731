/*
 * Declares one call that builds a redirect link from RedirectLinkInfo.
 */
using CyraNia.F.Services.Utility;

namespace CyraNia.F.Services.Social
{
    public interface IRedirectLinkService
    {
        RedirectLinkServiceResponse CreateRedirectLink(RedirectLinkInfo redirectLinkInfo);
    }
}
