/*
 * Checks work the user does not see: analytics and lifecycle lines in the device log, the location
 * sent with a sign-in, the server's record of a refused sign-in, and the device collector's
 * events. The location test runs the device in this process so it can call the app's location read
 * directly. The collector tests hook a DeviceCollector's events into a list and compare the
 * recorded order. ServerLog polls because the server's console is read on another thread.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Com.Devicecollector;
using Xunit;

namespace Cyrania.Tests
{
    // Jobs 23-26: analytics, location, error logging, and the device collector binding (003).
    public class BehindTheScreensTests
    {
        const string CollectorUrl = "https://collector.ticketing.example/logo.htm";
        const string Session = "5f2a9c1e0b7d4e8fa1c3d5e7f9b2a4c6";

        [Fact]
        public void ScreensAndButtonsReachAnalyticsAndLifecycle()
        {
            using (var phone = new Phone())
            {
                var s = phone.Run(Phone.ToWelcome);
                Assert.Contains("WelcomeActivity", s[4]);
                // Analytics and lifecycle calls go to device.log in the phone's data directory,
                // not to the screens, so the test reads that file.
                var log = File.ReadAllText(Path.Combine(phone.DataDir, "device.log"));
                Assert.Contains("I/GAV2: hit appview app=", log);
                Assert.Contains(" screen=Accept Terms View", log);
                Assert.Contains(" category=Button action=Tapped label=Accept Terms", log);
                Assert.Contains(" screen=Welcome View", log);
                Assert.Contains("adobe: collectLifecycleData Cyrania.TermsAndConditionsActivity", log);
                Assert.Contains("adobe: pauseCollectingLifecycleData", log);
            }
        }

        // The app reads the location on a 10-minute pool timer only, so the device runs in this process
        // and the test makes that read happen now, as the timer would.
        [Fact]
        public void SignInAfterGetLocationSendsTheLastKnownLocation()
        {
            using (var phone = new Phone())
            {
                // The loaded settings are pointed at this test's server and data directory; the
                // coordinates become the last known location.
                var settings = global::Device.DeviceSettings.Load();
                settings.Server = phone.ServerUrl;
                settings.DataDir = phone.DataDir;
                settings.Latitude = 40.7505;
                settings.Longitude = -73.9934;
                var device = new global::Device.Device(settings);
                device.Start();
                try
                {
                    foreach (var command in Phone.ToWelcome)
                        device.Run(command);
                    ((CyraniaApp)Android.StandIn.Phone.Application).GetLocation();
                    string screen = null;
                    // SignIn starts with the Welcome commands already run above, so they are
                    // skipped.
                    foreach (var command in Phone.SignIn("holder@fans.example.com", "holder123").Skip(Phone.ToWelcome.Length))
                        screen = device.Run(command);
                    Assert.Contains("HomeActivity", screen);
                    Assert.Contains("login location: holder@fans.example.com at 40.7505,-73.9934", ServerLog(phone, "login location"));
                }
                finally
                {
                    // In finally so a failed assert does not leave the app running into the next
                    // test.
                    Android.StandIn.Phone.EndApp();
                }
            }
        }

        [Fact]
        public void RefusedSignInIsLoggedOnTheServerBeforeTheDialog()
        {
            using (var phone = new Phone())
            {
                var s = phone.Run(Phone.SignIn("holder@fans.example.com", "wrong"));
                Assert.Contains("Incorrect username or password", s[s.Length - 1]);
                var log = ServerLog(phone, "client log");
                // Order is checked by position in the log: the refusal must come before the
                // client's error report, and the log is the failure message.
                var refused = log.IndexOf("refused (-10 LoginFailed)");
                var logged = log.IndexOf("client log [Error] Api.Client.ErrorResponse: Error:-10|The e-mail address or password is incorrect.|");
                Assert.True(refused >= 0 && logged > refused, log);
            }
        }

        [Fact]
        public void CollectorSucceedsThenReportsAnEmptyMerchant()
        {
            Assert.Equal(new[] { "start", "success" }, Collect("100100", CollectorUrl, Session));
            Assert.Equal(new[] { "start", "error INVALID_MERCHANT" }, Collect("", CollectorUrl, Session));
        }

        [Fact]
        public void CollectorMapsTheFirstBadValueAndCallsTheListenerOncePerOutcome()
        {
            // A null merchant is never set, so it is reported before the empty URL and session;
            // with a merchant set, the bad URL is reported before the empty session.
            Assert.Equal(new[] { "start", "error " + DeviceCollector.ErrorCode.InvalidMerchant.Name() }, Collect(null, "", ""));
            Assert.Equal(new[] { "start", "error " + DeviceCollector.ErrorCode.InvalidUrl.Name() }, Collect("100100", "not a url", ""));
            Assert.Equal(new[] { "start", "error " + DeviceCollector.ErrorCode.InvalidSession.Name() }, Collect("100100", CollectorUrl, ""));

            // One collector, two collections: its one listener hears each outcome once.
            var calls = new List<string>();
            var collector = Collector("100100", CollectorUrl, calls);
            collector.Collect(Session);
            collector.Collect("");
            Assert.Equal(new[] { "start", "success", "start", "error INVALID_SESSION" }, calls);
        }

        static List<string> Collect(string merchantId, string url, string session)
        {
            var calls = new List<string>();
            Collector(merchantId, url, calls).Collect(session);
            return calls;
        }

        /// <summary>
        /// Each event appends one entry to calls, errors named by their code, so the list records
        /// the order of outcomes.
        /// </summary>
        static DeviceCollector Collector(string merchantId, string url, List<string> calls)
        {
            var collector = new DeviceCollector(new Android.App.Activity());
            if (merchantId != null)
                collector.SetMerchantId(merchantId);
            collector.SetCollectorUrl(url);
            collector.CollectorStart += (sender, e) => calls.Add("start");
            collector.CollectorSuccess += (sender, e) => calls.Add("success");
            collector.CollectorError += (sender, e) => calls.Add("error " + e.P0.Name());
            return collector;
        }

        // The server's console is read on another thread: give it a moment to show the line.
        static string ServerLog(Phone phone, string text)
        {
            // Up to 40 tries 50 ms apart, about two seconds, then returns the log either way so
            // the caller's assert shows it.
            for (int i = 0; i < 40 && !phone.ServerLog.Contains(text); i++)
                Thread.Sleep(50);
            return phone.ServerLog;
        }
    }
}
