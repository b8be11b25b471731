/*
 * Defines the trade contracts. TradeInfo is the body that TradeServiceClient posts for a trade,
 * and TradeServiceResponse is what a trade returns. FeeCalculationsResponse is what both the buyer
 * and the seller fee calls return.
 */
using System.Runtime.Serialization;
using CyraNia.F.Services.Utility;

namespace CyraNia.F.Services.Trade
{
	[DataContract]
	public class TradeServiceResponse : ServiceResponse
	{
		[DataMember]
		public string NeighborhoodName { get; set; }

		[DataMember]
		public string SectionName { get; set; }

		[DataMember]
		public string RowName { get; set; }

		[DataMember]
		public string SeatName { get; set; }

		/// <summary>
		/// The traded seats are identified by location names plus this array of ticket ids, which
		/// stays null when a response carries none.
		/// </summary>
		[DataMember]
		public long[] TicketIds { get; set; }

		[DataMember]
		public long TradeActionId { get; set; }
	}

	[DataContract]
	public class FeeCalculationsResponse : ServiceResponse
	{
		[DataMember]
		public decimal PurchasePrice { get; set; }

		/// <summary>
		/// ConnectionFee is text while the other amounts are decimal, so a caller must parse it
		/// before doing arithmetic with them.
		/// </summary>
		[DataMember]
		public string ConnectionFee { get; set; }

		[DataMember]
		public decimal SalesTaxOnFee { get; set; }

		[DataMember]
		public decimal SalesTaxOnTicket { get; set; }

		[DataMember]
		public decimal AdmissionTax { get; set; }

		[DataMember]
		public decimal TotalPrice { get; set; }

		[DataMember]
		public bool FeeWaived { get; set; }
	}

	[DataContract]
	public class TradeInfo : BaseInfo
	{
		[DataMember]
		public long? OfferListingId { get; set; }

		[DataMember]
		public int? Quantity { get; set; }

		/// <summary>
		/// TradeAction and SplitFormat are raw byte codes with no enum attached.
		/// </summary>
		[DataMember]
		public byte? TradeAction { get; set; }

		[DataMember]
		public long? SettlementMethodId { get; set; }

		[DataMember]
		public decimal? TotalPriceIncludingFeesAndTaxes { get; set; }

		[DataMember]
		public byte? SplitFormat { get; set; }

		[DataMember]
		public long? BidId { get; set; }

		[DataMember]
		public long? BidVersion { get; set; }

		[DataMember]
		public string SecurityCode { get; set; }
	}
}
