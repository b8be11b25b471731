/*
 * Card and billing data in settable properties with no checks. Number is a long, so it keeps no
 * leading zeros and holds at most 19 digits.
 */
namespace Zennerio.Mobile.Objects
{
	public class CreditCard
	{
		public string Address1 { get;  set; }
		public string Address2 {  get;  set; }
		public string CardType {get;  set; }
		public string City { get;  set; }
		public int CountryId { get;  set; }
		public int ExpirationMonth { get;  set; }
		public int ExpirationYear { get;  set; }
		public string FullName { get;  set; }
		public long Number {  get;  set; }
		public string SecurityCode {  get;  set; }
		public int StateId {  get;  set; }
		public string ZipCode {  get;  set; }
	}
}
