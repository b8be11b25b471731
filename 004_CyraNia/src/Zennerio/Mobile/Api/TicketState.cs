/*
 * Ticket states stored as bytes, numbered 1 to 11; zero matches none.
 */
namespace Zennerio.Mobile.Api
{
    public enum TicketState : byte
    {
        Tradeable = 1, Listed = 2, TradePending = 3, TransferPending = 4,
        Redeemed = 5, Unused = 6, Cancelled = 7, EventOver = 8,
        TransferWaiting = 9, RecallPending = 10, Phantom = 11
    }
}
