using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Cyrania.Tests
{
    /// <summary>Jobs 10-12: My tickets, transfer, pending transfers (recall).</summary>
    public class TransferJobsTests
    {
        const string Holder = "holder@fans.example.com", Password = "holder123";

        static readonly string[] ToMyTickets = { "tab Account", "tap PurchaseHistory", "wait 500" };

        /// <summary>From My tickets: the first group's transfer screen (seats 7 and 8), buddy Carla picked.</summary>
        static readonly string[] TransferToCarla = { "tap ivEventTransfered", "wait 500", "pick recentTransferSpinner 2", "check 7", "check 8" };

        static string[] SignedIn(params string[] then)
        {
            return Phone.SignIn(Holder, Password, ToMyTickets.Concat(then).ToArray());
        }

        [Fact]
        public void Job10_MyTicketsListsTicketsPullReloadsAndOpensSellAndTransfer()
        {
            using (var phone = new Phone())
            {
                var s = phone.Run(SignedIn("pull list", "wait 500", "tap ivEventSold", "back", "tap ivEventTransfered"));
                var n = s.Length;
                Assert.Contains("\"My Tickets\"", s[n - 6]);
                Assert.Contains("Harbor Sharks vs Bay Gulls", s[n - 6]);
                Assert.Contains("The Lanterns - Live", s[n - 6]);
                Assert.Contains("list ListView 2 items", s[n - 4]);
                Assert.Contains("SellTicketActivity", s[n - 3]);
                Assert.Contains("TransferTicketActivity", s[n - 1]);
            }
        }

        [Fact]
        public void Job11_TransferTwoSeatsToBuddyPreviewConfirmToast()
        {
            using (var phone = new Phone())
            {
                var s = phone.Run(SignedIn("tap ivEventTransfered", "wait 500", "pick recentTransferSpinner 2", "tap previewBtn", "dialog Dismiss",
                    "check 7", "check 8", "type registeremail carla@nowhere", "tap previewBtn", "dialog Dismiss",
                    "type registeremail carla.friend@example.com", "tap previewBtn", "wait 500", "tap btn_confirm_transfer", "wait 500"));
                var n = s.Length;
                Assert.Contains("Please choose at least one seat for transfer...", s[n - 12]);
                Assert.Contains("Please enter a valid email address.", s[n - 7]);
                Assert.Contains("PreviewTransferActivity", s[n - 3]);
                Assert.Contains("txt_seat TextView \"Seat(s): 7,8\"", s[n - 3]);
                Assert.Contains("txt_total_fee TextView \"$0.00\"", s[n - 3]);
                Assert.Contains("toast: Your tickets have been successfully transferred", s[n - 2]);
                // Back on My tickets: the transferred seats are pending and leave the list.
                Assert.Contains("MyTicketActivity", s[n - 1]);
                Assert.DoesNotContain("Harbor Sharks vs Bay Gulls", s[n - 1]);
                Assert.Contains("carla.friend@example.com, tickets 1001,1002 (pending)", phone.ServerLog);
            }
        }

        /// <summary>Two pending transfers (seats 7,8, then, after My tickets reloads, the row left: 21,22);
        /// the buttons after each reload act on their own rows: both recalls succeed and all seats come back.</summary>
        [Fact]
        public void Job12_PendingTransferListedRecallConfirmReloadsAndTicketsComeBack()
        {
            using (var phone = new Phone())
            {
                var s = phone.Run(SignedIn(TransferToCarla.Concat(new[] { "tap previewBtn", "wait 500", "tap btn_confirm_transfer", "wait 500",
                    "tap ivEventTransfered", "wait 500", "pick recentTransferSpinner 2", "check 21", "check 22", "tap previewBtn", "wait 500", "tap btn_confirm_transfer", "wait 500",
                    "back", "tap TransferHistory", "tap RecallButton", "dialog Ok", "wait 300", "tap RecallButton", "dialog Ok", "wait 300",
                    "back", "tap PurchaseHistory", "wait 500" }).ToArray()));
                var n = s.Length;
                Assert.Contains("Seat(s): 21,22", s[n - 15]);
                Assert.Contains("MyPendingTransferActivity", s[n - 10]);
                Assert.Contains("\"Seat(s):\t\t 7,8\"", s[n - 10]);
                Assert.Contains("\"Seat(s):\t\t 21,22\"", s[n - 10]);
                Assert.Contains("[Ok] [Cancel]", s[n - 9]);
                Assert.Contains("\"Seat(s):\t\t 7,8\"", s[n - 7]);
                Assert.DoesNotContain("21,22", s[n - 7]);
                Assert.Contains("[Ok] [Cancel]", s[n - 6]);
                Assert.DoesNotContain("Carla Friend", s[n - 5]);
                Assert.Contains("empty TextView", s[n - 4]);
                Assert.Contains("Seat(s)\t: 7,8", s[n - 1]);
                Assert.Contains("Seat(s)\t: 21,22", s[n - 1]);
            }
        }

        /// <summary>My tickets leaves out the common exclusion (listed, trade/transfer pending, transfer
        /// waiting): the listed seats 9 and 10 of the same event are not shown; Active Tickets
        /// (the "Redeemed" extra) shows redeemed tickets only, of which the holder has none.</summary>
        [Fact]
        public void MyTicketsShowsTradeableButNotListedTicketsAndActiveTicketsOnlyRedeemed()
        {
            using (var phone = new Phone())
            {
                var s = phone.Run(SignedIn("back", "tap ActiveListings", "wait 500"));
                var n = s.Length;
                Assert.Contains("Seat(s)\t: 7,8\"", s[n - 4]);
                Assert.Contains("Seat(s)\t: 21,22\"", s[n - 4]);
                Assert.DoesNotContain("9,10", s[n - 4]);
                Assert.Contains("\"Active Tickets\"", s[n - 1]);
                Assert.Contains("empty TextView", s[n - 1]);
                Assert.DoesNotContain("Seat(s)", s[n - 1]);
            }
        }

        /// <summary>Transfer fee: waived for a buddy (no card asked); $2.50 a ticket plus 8% tax for
        /// anyone else (the contact picker's Jane Doe), with the card to pay it.</summary>
        [Fact]
        public void TransferFeeWaivedForBuddyChargedWithCardForStranger()
        {
            using (var phone = new Phone())
            {
                var s = phone.Run(SignedIn(TransferToCarla.Concat(new[] { "tap previewBtn", "wait 500", "back",
                    "tap MyContactsLookupBtn", "pick contacts 0", "tap previewBtn", "wait 500" }).ToArray()));
                var n = s.Length;
                Assert.Contains("txt_transfer_fee TextView \"$0.00\"", s[n - 6]);
                Assert.Contains("txt_total_fee TextView \"$0.00\"", s[n - 6]);
                Assert.DoesNotContain("spn_payment_method", s[n - 6]);
                Assert.Contains("registeremail EditText \"jane.doe@example.com\"", s[n - 3]);
                Assert.Contains("txt_name TextView \"Jane Doe\"", s[n - 1]);
                Assert.Contains("txt_transfer_fee TextView \"$5.00\"", s[n - 1]);
                Assert.Contains("txt_tax_on_fee TextView \"$0.40\"", s[n - 1]);
                Assert.Contains("txt_total_fee TextView \"$5.40\"", s[n - 1]);
                Assert.Contains("spn_payment_method Spinner \"Visa ending in 1881\"", s[n - 1]);
            }
            // A buddy whose e-mail has a plus sign is still a buddy: the fee stays waived.
            var seed = Path.Combine(Path.GetTempPath(), "cyrania-seed-" + Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(seed, File.ReadAllText(Path.Combine(Phone.Root, "stubs/TicketServer/seed.json")).Replace("carla.friend@", "carla+friend@"));
            using (var phone = new Phone(seed))
                Assert.Contains("txt_transfer_fee TextView \"$0.00\"", phone.Run(SignedIn(TransferToCarla.Concat(new[] { "tap previewBtn", "wait 500" }).ToArray())).Last());
            File.Delete(seed);
        }

        /// <summary>Two starts of the app list the same pending transfer; one recalls it, then the
        /// other confirms its recall: the server refuses (no longer pending) and the app shows its
        /// error dialog, the list as it was.</summary>
        [Fact]
        public void RecallOfTransferNoLongerPendingShowsTheError()
        {
            using (var phone = new Phone())
            {
                phone.Run(SignedIn(TransferToCarla.Concat(new[] { "tap previewBtn", "wait 500", "tap btn_confirm_transfer", "wait 500" }).ToArray()));
                string[] toRecall = { "dialog Not Now", "wait 1800", "tab Account", "tap TransferHistory", "tap RecallButton" };
                var late = Task.Run(() => phone.Run(toRecall.Concat(new[] { "wait 12000", "dialog Ok" }).ToArray()));
                Thread.Sleep(5000);
                var first = phone.Run(toRecall.Concat(new[] { "dialog Ok", "wait 300" }).ToArray());
                Assert.Contains("empty TextView", first[first.Length - 1]);
                var s = late.Result;
                Assert.Contains("Transfer To: Carla Friend", s[s.Length - 3]);
                Assert.Contains("Error...", s[s.Length - 1]);
                Assert.Contains("[OK]", s[s.Length - 1]);
                Assert.Contains("no longer pending", phone.ServerLog);
            }
        }
    }
}
