using CyraNia.F.Services.Utility;

namespace CyraNia.F.Services.Event
{
    /// <summary>
    /// Ticket service interface
    /// </summary>
    public interface ITicketService
    {
        /// <summary>
        /// Both IDs are strings, so any numeric parsing happens behind this interface.
        /// </summary>
        TicketServiceResponse GetTicket(string siteSkinId, string ticketId);
    }
}
