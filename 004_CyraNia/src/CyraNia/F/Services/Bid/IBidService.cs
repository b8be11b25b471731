using CyraNia.F.Services.Utility;

namespace CyraNia.F.Services.Bid
{
    /// <summary>
    /// Places bids on behalf of a member.
    /// </summary>
    public interface IBidService
    {
        /// <summary>
        /// Create bid for Member
        /// </summary>
        /// <param name="bidInfo"></param>
        /// <returns></returns>
        ServiceResponse CreateBid(BidInfo bidInfo);
    }
}
