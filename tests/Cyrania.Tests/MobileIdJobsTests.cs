/*
 * Drives the app end to end through Phone for the log-out, Mobile ID, Settings and About flows. It
 * adds two focused checks: the barcode bitmap the Mobile ID screen draws, and the seat order on
 * the seat locator list. Each Run is one app start, so answers are indexed from the end of the
 * returned array: s[n - 1] is what the last command showed, s[n - 2] the one before. The
 * seat-order test hands Phone a modified copy of the seed file, found by walking up to the
 * solution folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Cyrania.Activities.Account;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Cyrania.Tests
{
    /// <summary>Jobs 8, 9, 21 and 22: log out, Mobile ID, Settings, About and More.</summary>
    public class MobileIdJobsTests
    {
        // The pages flip every 5 s from when they are shown; coming back to the tab loads and shows them
        // anew, so the second page is up 5 to 10 s later.
        static readonly string[] ToSecondPageAndMore = { "tab Settings", "tab MobileId", "wait 1500", "wait 5000", "tap MoreButton" };

        [Fact]
        public void Job8_LogOutAsksThenShowsLoginBackLeavesAndTheNextStartIsSignedOutAndUnbound()
        {
            using (var phone = new Phone())
            {
                // The first delete tap opens the confirm dialog and Cancel must keep Settings up;
                // only the second tap followed by Logout signs out.
                var s = phone.Run(Phone.SignIn("holder@fans.example.com", "holder123",
                    "tab Settings", "tap btnDeleteMobileId", "dialog Cancel", "tap btnDeleteMobileId", "dialog Logout", "back"));
                int n = s.Length;
                // Counting back, n - 5 is the first delete tap's dialog, n - 4 the screen after
                // Cancel, n - 2 the screen after Logout with its toast, and n - 1 what back shows.
                Assert.Contains("[Logout] [Cancel]", s[n - 5]);
                Assert.Contains("SettingsActivity", s[n - 4]);
                Assert.Contains("== Cyrania.LoginActivity ==", s[n - 2]);
                Assert.Contains("toast: You have been logged out!", s[n - 2]);
                Assert.Contains("launcher", s[n - 1]);

                // The stored member is gone (the next start is signed out) and the server unbound the
                // mobile id (signing in again on this phone binds a new one).
                var next = phone.Run("dialog Not Now", "wait 1800", "tap welcomeloginbtn", "type useremail holder@fans.example.com",
                    "type userpassword holder123", "tap loginbtn", "wait 500");
                // A second Run is a new device process on the same DataDir, so it sees what the
                // first stored: its commands skip the terms step, and next[2], the answer to the
                // splash wait, must be Welcome.
                Assert.Contains("WelcomeActivity", next[2]);
                Assert.Contains("HomeActivity", next[next.Length - 1]);
                // Two logins happened on this Phone, so there are two matches, and distinct values
                // show the second login got a new id.
                var mobileIds = Regex.Matches(phone.ServerLog, @"login: holder@fans\.example\.com on device \S+ -> mobile id (\S+)")
                    .Select(m => m.Groups[1].Value).ToArray();
                Assert.Equal(2, mobileIds.Length);
                Assert.NotEqual(mobileIds[0], mobileIds[1]);
            }
        }

        [Fact]
        public void Job9_MobileIdFlipsEventPagesWithSeatsBarcodeInfoAndSeatLocator()
        {
            using (var phone = new Phone())
            {
                // Counting back, n - 8 is page 1 after the first wait and n - 7 the info dialog. n
                // - 2 is the tab re-shown for 1.5 + 5 s, inside the window for page 2, and n - 1
                // the seat locator opened from it.
                var s = phone.Run(Phone.SignIn("holder@fans.example.com", "holder123",
                    new[] { "wait 1500", "tap MobileIdInfoButton", "dialog Ok" }.Concat(ToSecondPageAndMore).ToArray()));
                int n = s.Length;
                Assert.Contains("MobileIdFlipper ViewFlipper page 1 of 2 flipping", s[n - 8]);
                Assert.Contains("\"Harbor Sharks vs Bay Gulls\"", s[n - 8]);
                Assert.Contains("\"Section: 112  Row: F  Seats: 7, 8\"", s[n - 8]);
                Assert.Contains("Mobile_Id_BarcodeImageView ImageView (image bitmap 150x150)", s[n - 8]);
                Assert.Contains("one page for each of your next events", s[n - 7]);
                Assert.Contains("page 2 of 2", s[n - 2]);
                Assert.Contains("\"Section: Floor  Row: B  Seats: 21, 22\"", s[n - 2]);
                Assert.Contains("SeatLocatorListActivity", s[n - 1]);
                Assert.Contains("\"Enter at Gate C, floor stairs on the left\"", s[n - 1]);
            }
        }

        [Fact]
        public void Job21_SettingsShowsNameEmailAboutAndLogOut()
        {
            using (var phone = new Phone())
            {
                // The commands after sign-in are a wait, the Settings tab and the About button, so
                // n - 3 is the flipper, n - 2 Settings and n - 1 About.
                var s = phone.Run(Phone.SignIn("buyer@fans.example.com", "buyer123", "wait 1000", "tab Settings", "tap btnAboutCyraNia"));
                int n = s.Length;
                // A member without upcoming events: one page with the no-events text, no barcode, no "more".
                Assert.Contains("MobileIdFlipper ViewFlipper page 1 of 1", s[n - 3]);
                Assert.Contains("\"You have no upcoming events.\"", s[n - 3]);
                Assert.DoesNotContain("image bitmap", s[n - 3]);
                Assert.DoesNotContain("MoreButton", s[n - 3]);
                // The txtFirstname field holds the full name, first and last joined by a space.
                Assert.Contains("txtFirstname EditText \"Ben Buyer\"", s[n - 2]);
                Assert.Contains("txtEmail EditText \"buyer@fans.example.com\"", s[n - 2]);
                Assert.Contains("btnDeleteMobileId Button", s[n - 2]);
                Assert.Contains("AboutCyraNiaActivity", s[n - 1]);
            }
        }

        [Fact]
        public void Job22_AboutShowsVersionRulesAndTenthTapSoundMoreOpensContactPage()
        {
            using (var phone = new Phone())
            {
                var taps = Enumerable.Repeat("tap twoStepText", 10).ToArray();
                var s = phone.Run(Phone.SignIn("buyer@fans.example.com", "buyer123",
                    new[] { "tab More", "tap AboutCyraNia", "tap btnTerms", "back", "tap btnPrivacyPolicy", "back" }
                        .Concat(taps).Concat(new[] { "back", "tap ContactUs" }).ToArray()));
                // Counting back, n - 17 is About, n - 16 Terms and n - 14 Privacy Policy. n - 12
                // through n - 4 are the first nine version taps, and n - 3 is the tenth.
                int n = s.Length;
                Assert.Contains("twoStepText Button \"CyraNia® Version: 1.0\"", s[n - 17]);
                Assert.Contains("display_label TextView \"Terms and Conditions\"", s[n - 16]);
                Assert.Contains("display_label TextView \"Privacy Policy\"", s[n - 14]);
                // Skip(n - 12).Take(9) joins the answers to taps one to nine, so a single check
                // covers all of them.
                Assert.DoesNotContain("sound: mvp", string.Concat(s.Skip(n - 12).Take(9)));
                Assert.Contains("sound: mvp", s[n - 3]);
                Assert.Contains("url: https://www.ticketing.example/Default.aspx?pid=518&ss=0", s[n - 1]);
            }
        }

        // The app's own drawing: ZXing.Net's data matrix of the id, scaled into the bitmap, decodes back to the id.
        [Fact]
        public void BarcodeHoldsTheTicketId()
        {
            // CreateBarcode is private, so it is reached through reflection with the text and a
            // size of 150.
            var create = typeof(MobileIdActivity).GetMethod("CreateBarcode", BindingFlags.NonPublic | BindingFlags.Instance);
            var bitmap = (Android.Graphics.Bitmap)create.Invoke(new MobileIdActivity(), new object[] { "1011", 150 });
            // Each pixel's lowest byte, the blue channel of the ARGB value, serves as its gray
            // level, which matches the luminance for black and white pixels.
            var gray = new byte[bitmap.Width * bitmap.Height];
            for (int y = 0; y < bitmap.Height; y++)
                for (int x = 0; x < bitmap.Width; x++)
                    gray[y * bitmap.Width + x] = (byte)(bitmap.GetPixel(x, y) & 0xFF);
            var image = new ZXing.BinaryBitmap(new ZXing.Common.HybridBinarizer(
                new ZXing.RGBLuminanceSource(gray, bitmap.Width, bitmap.Height, ZXing.RGBLuminanceSource.BitmapFormat.Gray8)));
            // PURE_BARCODE tells the reader the image holds only the barcode, so it decodes
            // without searching a larger scene.
            var result = new ZXing.Datamatrix.DataMatrixReader().decode(image,
                new Dictionary<ZXing.DecodeHintType, object> { { ZXing.DecodeHintType.PURE_BARCODE, true } });
            Assert.NotNull(result);
            Assert.Equal("1011", result.Text);
        }

        // The server hands the tickets over unsorted (extra seats put ahead of the member's own); the list is by section, row, seat.
        [Fact]
        public void SeatLocatorListsSeatsBySectionRowAndSeat()
        {
            // A uniquely named temporary copy keeps the repository's seed.json and other runs
            // untouched.
            var seedFile = Path.Combine(Path.GetTempPath(), "cyrania-seed-" + Guid.NewGuid().ToString("N") + ".json");
            var seed = JObject.Parse(File.ReadAllText(Path.Combine(Root(), "stubs/TicketServer/seed.json")));
            var tickets = (JArray)seed["tickets"];
            // Each extra ticket for event 201, owned by member 1, is inserted at the front, so the
            // seed starts 1007, 1008, 1009, out of section order. @event is needed because event
            // is a C# keyword.
            tickets.Insert(0, JObject.FromObject(new { id = 1009, @event = 201, owner = 1, neighborhood = "Floor", section = "Floor", row = "C", seat = "3", faceValue = 65 }));
            tickets.Insert(0, JObject.FromObject(new { id = 1008, @event = 201, owner = 1, neighborhood = "Balcony", section = "Balcony", row = "A", seat = "5", faceValue = 65 }));
            tickets.Insert(0, JObject.FromObject(new { id = 1007, @event = 201, owner = 1, neighborhood = "Floor", section = "Floor", row = "B", seat = "23", faceValue = 65 }));
            File.WriteAllText(seedFile, seed.ToString());
            try
            {
                using (var phone = new Phone(seedFile))
                {
                    var s = phone.Run(Phone.SignIn("holder@fans.example.com", "holder123", ToSecondPageAndMore));
                    // Picks every quoted text that starts with "Section: ", in screen order.
                    var seats = Regex.Matches(s[s.Length - 1], "\"(Section: [^\"]*)\"").Select(m => m.Groups[1].Value).ToArray();
                    // Balcony comes before Floor, and row B before row C, so Floor C seat 3
                    // follows Floor B seat 23 although 3 is the smaller seat.
                    Assert.Equal(new[]
                    {
                        "Section: Balcony  Row: A  Seat: 5", "Section: Floor  Row: B  Seat: 21", "Section: Floor  Row: B  Seat: 22",
                        "Section: Floor  Row: B  Seat: 23", "Section: Floor  Row: C  Seat: 3",
                    }, seats);
                }
            }
            finally
            {
                // Runs in finally, so a failed assertion still removes the temporary seed.
                File.Delete(seedFile);
            }
        }

        /// <summary>
        /// Walks up from the test output folder to the first folder holding Cyrania.sln, the root
        /// that the stubs path is relative to.
        /// </summary>
        static string Root()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "Cyrania.sln")))
                dir = dir.Parent;
            return dir.FullName;
        }
    }
}
