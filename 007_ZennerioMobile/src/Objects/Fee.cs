/*
 * Fee amounts as decimals. TotalPrice holds whatever is assigned and is never computed here from
 * the other amounts.
 */
namespace Zennerio.Mobile.Objects
{
	public class Fee
	{
		public decimal ConnectionFee {  get; set; }
		public bool FeeWaived {  get; set; }
		public decimal PurchasePrice {get; set; }
		public decimal SalesTax { get; set; }
		public decimal SalesTaxOnTickets { get; set; }
		public decimal AdmissionTax { get; set; }

		public decimal TotalPrice { get; set; }
	}
}
