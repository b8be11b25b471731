/*
 * Runs one of two console demonstrations, chosen by the first argument. One runs a device
 * collection twice against the same activity, first with a merchant id and then with an empty one.
 * The other calls Login and GetEvents through AccountHelperStub and InventoryHelperStub, each
 * timed by Timed. Main returns 0 once a demonstration finishes, and returns 2 after printing usage
 * when there is no argument or any other word.
 */
using System;
using Stopwatch = System.Diagnostics.Stopwatch;
using Android.App;
using Com.Devicecollector;
using Zennerio.Mobile.Api.Stub;

namespace Examples
{
    // dotnet run --project examples -- collector | stub
    public static class Program
    {
        public static int Main(string[] args)
        {
            // With no arguments the switch gets the empty string and falls to the default case, so
            // it prints usage instead of reading a missing args[0].
            switch (args.Length > 0 ? args[0] : "")
            {
                case "collector":
                    Collector();
                    return 0;
                case "stub":
                    Stub();
                    return 0;
                default:
                    Console.WriteLine("usage: dotnet run --project examples -- collector | stub");
                    return 2;
            }
        }

        // The Kount device collector (003) on an activity: one collection that succeeds, one without a merchant id.
        static void Collector()
        {
            var activity = new Activity();
            Collect(activity, "100100", "https://collector.ticketing.example/logo.htm", "5f2a9c1e0b7d4e8fa1c3d5e7f9b2a4c6");
            // This repeats the first run and empties only the merchant id, so any difference in
            // the printed events comes from that id.
            Collect(activity, "", "https://collector.ticketing.example/logo.htm", "5f2a9c1e0b7d4e8fa1c3d5e7f9b2a4c6");
        }

        static void Collect(Activity activity, string merchantId, string url, string sessionId)
        {
            Console.WriteLine($"collect: merchant '{merchantId}', url {url}, session {sessionId}");
            // Each call makes a new collector, so the handlers attached below belong to this run
            // alone.
            var collector = new DeviceCollector(activity);
            collector.SetMerchantId(merchantId);
            collector.SetCollectorUrl(url);
            // The handlers are attached before Collect is called, so events raised during Collect
            // get printed.
            collector.CollectorStart += (sender, e) => Console.WriteLine("  started");
            collector.CollectorSuccess += (sender, e) => Console.WriteLine("  succeeded");
            collector.CollectorError += (sender, e) => Console.WriteLine("  failed: " + e.P0.Name());
            collector.Collect(sessionId);
        }

        // The offline stub helpers (005): each call waits a random time under Chaos.MaxWaitTime and may fail.
        static void Stub()
        {
            var account = new AccountHelperStub();
            var inventory = new InventoryHelperStub();
            // The settings are printed first so the timings below can be read against the longest
            // wait.
            Console.WriteLine($"Chaos: level {Chaos.Level}, waits up to {Chaos.MaxWaitTime.TotalSeconds} s per call");
            Timed("Login", () =>
            {
                var member = account.Login("someone@ticketing.example", "any password");
                Console.WriteLine($"  member {member.MemberId}: {member.FirstName} {member.LastName}, mobile id {member.MobileId}");
            });
            Timed("GetEvents", () =>
            {
                foreach (var e in inventory.GetEvents())
                    Console.WriteLine($"  event {e.EventConfigId}: {e.Name}, {e.VenueName}, {e.StartDateTime}");
            });
        }

        /// <summary>
        /// Runs the action and prints its elapsed milliseconds whether it returns or throws.
        /// Because every Exception is caught, a failing Login still lets GetEvents run.
        /// </summary>
        static void Timed(string call, Action action)
        {
            var watch = Stopwatch.StartNew();
            try
            {
                action();
                // The time is read after the action, so it includes the console writes the action
                // made.
                Console.WriteLine($"{call} answered after {watch.ElapsedMilliseconds} ms");
            }
            catch (Exception e)
            {
                Console.WriteLine($"{call} failed after {watch.ElapsedMilliseconds} ms: {e.Message}");
            }
        }
    }
}
