using System.Collections.Generic;

namespace Zennerio.Mobile.Objects
{
	/// <summary>
	/// A completed buy or accepted bid: where the seats are and which tickets changed hands.
	/// </summary>
	public class Trade
	{
		public string NeighborhoodName { get; set; }
		public string SectionName { get; set; }
		public string RowName { get; set; }
		public string SeatName { get; set; }
		public List<long> TicketIds { get; set; }
		public long TradeActionId { get; set; }
	}
}
