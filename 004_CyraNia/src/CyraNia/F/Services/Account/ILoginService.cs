using CyraNia.F.Services.Utility;

namespace CyraNia.F.Services.Account
{
    /// <summary>
    /// Account registration and login operations.
    /// </summary>
    public interface ILoginService
    {
        /// <summary>
        /// Create a Member
        /// </summary>
        /// <param name="memberInfo"></param>
        /// <returns></returns>
        RegisterServiceResponse CreateMember(MemberInfo memberInfo);

        /// <summary>
        /// Member Login
        /// </summary>
        /// <param name="loginInfo"></param>
        /// <returns></returns>
        LoginServiceResponse Login(LoginInfo loginInfo);
    }
}
