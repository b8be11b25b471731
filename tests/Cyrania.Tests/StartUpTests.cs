/*
 * Tests drive the app's start-up through a disposable Phone, whose Run takes scripted steps and
 * returns screen texts that each test checks by index. Each test gets its own Phone, and a later
 * Run on the same Phone sees what earlier runs left behind.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace Cyrania.Tests
{
    public class StartUpTests
    {
        [Fact]
        public void StartShowsNoticeThenTermsThenWelcomeAndSkipsAcceptedTerms()
        {
            using (var phone = new Phone())
            {
                var first = phone.Run(Phone.ToWelcome);
                Assert.Contains("[Not Now]", first[0]);
                Assert.Contains("TermsAndConditionsActivity", first[2]);
                Assert.Contains("WelcomeActivity", first[4]);

                // Run again on the same Phone: the terms screen no longer appears, because the
                // terms were accepted in the first run.
                var second = phone.Run("dialog Not Now", "wait 1800");
                Assert.Contains("WelcomeActivity", second[2]);
            }
        }

        [Fact]
        public void NewerStoreVersionShowsUpdateDialogWhoseOkOpensTheStore()
        {
            using (var phone = new Phone())
            {
                // Walks up from the test output folder to the folder holding Cyrania.sln, where
                // the stub device settings live.
                var root = new DirectoryInfo(AppContext.BaseDirectory);
                while (!File.Exists(Path.Combine(root.FullName, "Cyrania.sln")))
                    root = root.Parent;
                var settings = File.ReadAllText(Path.Combine(root.FullName, "stubs", "Device", "device.settings"));
                Directory.CreateDirectory(phone.DataDir);
                var file = Path.Combine(phone.DataDir, "newer-store.settings");
                // With Multiline, ^ and $ match each line, so only the store.latest line becomes
                // 1.1; if there is no such line, the copy is written unchanged.
                File.WriteAllText(file, Regex.Replace(settings, @"^store\.latest =.*$", "store.latest = 1.1", RegexOptions.Multiline));
                phone.ExtraArgs = "--settings " + file;

                var s = phone.Run("dialog OK");
                Assert.Contains("A new version of the app is available", s[0]);
                // The update dialog takes the place of the start notice, so its Not Now button is
                // absent.
                Assert.DoesNotContain("[Not Now]", s[0]);
                Assert.Contains("** url: https://play.google.com/store/apps/details?id=cyrania.cyrania", s[1]);
            }
        }

        [Fact]
        public void DownloadAppGoesOnAndTermsShowTextsAndRefuseTheUncheckedBox()
        {
            using (var phone = new Phone())
            {
                var s = phone.Run("dialog Download App", "back", "wait 1800", "tap btnTermsandCondition", "dialog Continue",
                    "tap btnPrivacyPolicy", "dialog Continue", "tap btnAccept", "dialog OK", "check chkIagree", "tap btnAccept");
                Assert.Contains("** url: https://play.google.com/store/apps/details?id=com.axs.android", s[1]);
                Assert.Contains("TermsAndConditionsActivity", s[3]);
                Assert.Contains("By using this app you agree to these terms", s[4]);
                Assert.Contains("We collect your name, email address", s[6]);
                // Accepting before chkIagree is checked shows this refusal, and the app stays on
                // the terms screen until the box is checked.
                Assert.Contains("Please agree to the Terms and Conditions and the Privacy Policy to continue.", s[8]);
                Assert.Contains("TermsAndConditionsActivity", s[9]);
                Assert.Contains("WelcomeActivity", s[11]);
            }
        }
    }
}
