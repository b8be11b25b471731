/*
 * Login data: the member's name, numeric member id, mobile id and token.
 */
namespace Zennerio.Mobile.Objects
{
	public class LoginResult
	{
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public long MemberId {  get; set; }
		public string MobileId { get; set; }
		public string Token { get; set; }
	}
}
