/*
 * Typed REST client for account entry: Login and CreateMember each post their request object as
 * JSON through the inherited MakeRequest and return the deserialized response.
 */
using CyraNia.F.Services.Account;
using Zennerio.Mobile.Api.Proxy;

namespace GeneratedClient
{
	public class LoginServiceClient : RestHelper, ILoginService
	{
		public LoginServiceClient(string url) : base(url) { }
		public LoginServiceResponse Login(LoginInfo loginInfo)
		{
			// string.Format with no arguments yields the empty string, so Login posts with an
			// empty relative path while CreateMember uses "Create".
			string url = string.Format("");
			var result = MakeRequest<LoginInfo, LoginServiceResponse>(url, "POST", RequestType.Json, loginInfo);
			return result;
		}

		public RegisterServiceResponse CreateMember(MemberInfo memberInfo)
		{
			string url = string.Format("Create");
			var result = MakeRequest<MemberInfo, RegisterServiceResponse>(url, "POST", RequestType.Json, memberInfo);
			return result;
		}
	}
}
