/*
 * Drives the app on a fresh Phone per test and checks the screens and the server log for the home
 * tabs, log-in, password reset, registration and a kept sign-in. Scripts are built from shared
 * pieces (ToLogin, Register, LogOut) and joined in order by Then. Each command adds one screen to
 * the array Run returns, so the asserted indexes follow command positions and shift if a step is
 * added or removed.
 */
using System.Linq;
using Xunit;

namespace Cyrania.Tests
{
    /// <summary>Jobs 4-7 (Home, log in, forgot password, create account) and the sign-in and register rules.</summary>
    public class AccountJobsTests
    {
        /// <summary>
        /// The Welcome commands plus the welcome screen's log-in button, ending on the log-in form
        /// the tests fill.
        /// </summary>
        static readonly string[] ToLogin = Phone.ToWelcome.Concat(new[] { "tap welcomeloginbtn" }).ToArray();

        /// <summary>
        /// Signs out by removing the Mobile ID and accepting Logout; the wait lets the app settle
        /// on the log-in screen that the create-account test checks at s[n - 6].
        /// </summary>
        static readonly string[] LogOut = { "tab Settings", "tap btnDeleteMobileId", "dialog Logout", "wait 500" };

        /// <summary>
        /// Fills the whole register form with a fixed name and phone; the caller picks email,
        /// password and confirmation, so a mismatch or a taken email can be tried.
        /// </summary>
        static string[] Register(string email, string password, string confirm)
        {
            return new[] { "tap createnewaccountbtn", "type registerfirstname Nina", "type registerlastname Newman",
                "type registeremail " + email, "type registerpassword " + password, "type registerconfirmpassword " + confirm,
                "type registerhomephone 2065550123", "tap registersubmit" };
        }

        static string[] Then(params string[][] parts)
        {
            return parts.SelectMany(p => p).ToArray();
        }

        [Fact]
        public void HomeHasItsTabsDeepMenuSwitchesTabsAndBackGoesToMobileIdThenEnds()
        {
            using (var phone = new Phone())
            {
                // Sign-in fills s[0] to s[9], so tab Account is s[10], menu s[13], tap buy s[14],
                // the first back s[17] and the second back, which ends the app, s[18].
                var s = phone.Run(Phone.SignIn("holder@fans.example.com", "holder123",
                    "tab Account", "tap PurchaseHistory", "wait 500", "menu", "tap buy", "wait 500", "tab Settings", "back", "back"));
                Assert.Contains("tabs: [MobileId] Account Settings More Buy", s[9]);
                Assert.Contains("-- menu --", s[13]);
                Assert.Contains("tabs: MobileId Account Settings More [Buy]", s[14]);
                Assert.Contains("EventListActivity", s[14]);
                Assert.DoesNotContain("-- menu --", s[14]);
                Assert.Contains("tabs: [MobileId]", s[17]);
                Assert.Contains("(the app has ended)", s[18]);
            }
        }

        [Fact]
        public void LogInFlagsBlankEmailAndForcesSignInOverAnotherPhoneToHome()
        {
            using (var phone = new Phone())
            {
                // The tap with an empty email gives s[6]; the bound account's log-in raises the
                // device dialog after the wait (s[10]), and Continue forces the sign-in, reaching
                // Home at s[12].
                var s = phone.Run(Then(ToLogin, new[] { "tap loginbtn", "type useremail bound@fans.example.com",
                    "type userpassword bound123", "tap loginbtn", "wait 500", "dialog Continue", "wait 500" }));
                Assert.Contains("emailerror TextView \"Please enter a valid email address.\"", s[6]);
                Assert.Contains("You are already logged in on another device.", s[10]);
                Assert.Contains("tabs: [MobileId]", s[12]);
                Assert.Contains("EmailTextView TextView \"bound@fans.example.com\"", s[12]);
            }
        }

        [Fact]
        public void ForgotPasswordRefusesNonEmailAndSubmitsMembersEmail()
        {
            using (var phone = new Phone())
            {
                // With abc the reset button only shows the field error at s[8]; the member's email
                // then gets the confirmation at s[11] and a reset line in the server log.
                var s = phone.Run(Then(ToLogin, new[] { "type useremail abc", "tap losepasswordbtn", "wait 300",
                    "type useremail holder@fans.example.com", "tap losepasswordbtn", "wait 500" }));
                Assert.Contains("emailerror TextView \"Please enter a valid email address.\"", s[8]);
                Assert.DoesNotContain("-- dialog --", s[8]);
                Assert.Contains("Your password reset request has been submitted.", s[11]);
                Assert.Contains("password reset link sent to holder@fans.example.com", phone.ServerLog);
            }
        }

        [Fact]
        public void CreateAccountShowsMobileIdDialogSkipGoesHomeAndTheMemberCanSignIn()
        {
            using (var phone = new Phone())
            {
                // Register's submit is s[13], showing the card dialog; skipping reaches Home at
                // s[15]. After LogOut the new member signs in, and the final Settings screen shows
                // the stored name and email.
                var s = phone.Run(Then(ToLogin, Register("nina@example.com", "nina1234", "nina1234"),
                    new[] { "dialog skip for now", "wait 500" }, LogOut,
                    new[] { "type useremail nina@example.com", "type userpassword nina1234", "tap loginbtn", "wait 500", "tab Settings" }));
                int n = s.Length;
                Assert.Contains("To finish setting up your Mobile ID, add a credit card", s[13]);
                Assert.Contains("[add a credit card] [skip for now]", s[13]);
                Assert.Contains("tabs: [MobileId]", s[15]);
                Assert.Contains("EmailTextView TextView \"nina@example.com\"", s[15]);
                Assert.Contains("LoginActivity", s[n - 6]);
                Assert.Contains("txtFirstname EditText \"Nina Newman\"", s[n - 1]);
                Assert.Contains("txtEmail EditText \"nina@example.com\"", s[n - 1]);
            }
        }

        [Fact]
        public void EachSignInResultShowsItsMessage()
        {
            using (var phone = new Phone())
            {
                // Four refusals in one script: no password on the phone (s[7]), wrong password
                // (s[10]), disabled account (s[15]) and the device dialog (s[20]); Continue closes
                // each dialog before the next try.
                var s = phone.Run(Then(ToLogin, new[] {
                    "type useremail holder@fans.example.com", "tap loginbtn",
                    "type userpassword wrong", "tap loginbtn", "wait 500", "dialog Continue",
                    "type useremail inactive@fans.example.com", "type userpassword inactive123", "tap loginbtn", "wait 500", "dialog Continue",
                    "type useremail bound@fans.example.com", "type userpassword bound123", "tap loginbtn", "wait 500", "dialog Cancel", "wait 500" }));
                Assert.Contains("pwderror TextView \"Please enter your password.\"", s[7]);
                Assert.Contains("\"Incorrect username or password\"", s[10]);
                Assert.Contains("\"This account has been disabled. Please contact support\"", s[15]);
                Assert.Contains("You are already logged in on another device.", s[20]);
                // Cancel leaves the log-in screen with no dialog and sends no forced log-in, so
                // the server never logs the bound member in.
                Assert.Contains("LoginActivity", s[22]);
                Assert.DoesNotContain("-- dialog --", s[22]);
                Assert.DoesNotContain("login: bound@fans.example.com", phone.ServerLog);
            }
        }

        [Fact]
        public void CreateMemberShowsLocalAndServerErrors()
        {
            using (var phone = new Phone())
            {
                // The unequal confirmation is refused at s[13]; after OK and a matching
                // confirmation the server refuses the taken email at s[17], and no member is
                // created.
                var s = phone.Run(Then(ToLogin, Register("holder@fans.example.com", "dup12345", "dup99999"),
                    new[] { "dialog OK", "type registerconfirmpassword dup12345", "tap registersubmit", "wait 500" }));
                Assert.Contains("\"Password fields must match.\"", s[13]);
                Assert.Contains("RegisterActivity", s[17]);
                Assert.Contains("An account with this e-mail address already exists.", s[17]);
                Assert.DoesNotContain("new member: holder@fans.example.com", phone.ServerLog);
            }
        }

        [Fact]
        public void SignedInMemberIsKeptAcrossARestart()
        {
            using (var phone = new Phone())
            {
                phone.Run(Phone.SignIn("holder@fans.example.com", "holder123"));
                // A second Run is a new start of the app; Not Now dismisses its dialog and the
                // wait reaches Home, still signed in as the holder.
                var s = phone.Run("dialog Not Now", "wait 1800", "tab Settings");
                Assert.Contains("HomeActivity", s[2]);
                Assert.Contains("EmailTextView TextView \"holder@fans.example.com\"", s[2]);
                Assert.Contains("txtFirstname EditText \"Hana Holder\"", s[3]);
            }
        }
    }
}
