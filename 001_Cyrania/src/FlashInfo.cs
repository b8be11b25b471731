/*
 * Static fields shared across the process: ticket groups, event configuration, offer listings, a
 * filter string, and the "None" NoFilter constant.
 */
namespace Cyrania
{
    using System.Collections.Generic;

    using CyraNia.F.Services.Event;

    public static class FlashInfo
    {
        public static List<GroupedTicketInfo> ticketInfoList;

        public static EventConfigInfo eventConfigInfo;

        public const string NoFilter = "None";

        public static List<OfferListingInfo> listings;

        public static string filterString;
    }
}
