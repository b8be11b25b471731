/*
 * Transfer fee data: flags, a reason and text, three decimal totals and three per-item lists.
 * Nothing here keeps the totals equal to the list sums, and each list stays null until assigned.
 */
using System.Collections.Generic;

namespace Zennerio.Mobile.Objects
{
	public class TransferFee
	{
		public string TransferFeeText { get; set; }
		public bool IsFeeIgnored { get; set; }
		public bool IsFeeWaived { get; set; }
		public string WaiveTransferFeeReason { get; set; }
		public decimal TotalConnectionFee { get; set; }
		public decimal TotalTaxOnConnectionFee { get; set; }
		public decimal TotalTransferFee { get; set; }
		public List<decimal> ConnectionFees { get; set; }
		public List<decimal> TaxOnConnectionFees { get; set; }
		public List<decimal> TransferFees { get; set; }
	}
}
