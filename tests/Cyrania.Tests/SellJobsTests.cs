/*
 * Drives the selling flows and the add-card paths through Phone, then checks what named commands
 * showed and what the server logged. Each test builds one command array and passes it both to Run
 * and to Shown, which finds a command's answer by its position in that array. A repeated command,
 * such as the "wait 500" that ends Phone.SignIn, resolves to its last occurrence. Tests call
 * Array.IndexOf when the first one is wanted.
 */
using System;
using System.Linq;
using Xunit;

namespace Cyrania.Tests
{
    /// <summary>
    /// Jobs 13 (sell), 14 (my listings: retract, accept the highest bid) and 15 (add a payment card),
    /// and the rules they rest on. The seed member holder@fans.example.com has seats 7,8 of event 101 to
    /// sell and listing 502 (seats 9,10 at $70) with a highest bid of $65 x 2 from buyer@fans.example.com.
    /// </summary>
    public class SellJobsTests
    {
        /// <summary>
        /// A shared prefix that signs in the holder and opens the purchase history, where the sell
        /// flows start; tests only Concat onto it, which builds new arrays.
        /// </summary>
        static readonly string[] HolderToMyTickets = Phone.SignIn("holder@fans.example.com", "holder123", "tab Account", "tap PurchaseHistory");

        /// <summary>Runs the commands and returns what each named one showed.</summary>
        static string Shown(string[] commands, string[] shown, string command)
        {
            // Run puts the start screen at [0], so command i's answer is at i + 1. A command
            // absent from the array gives -1 + 1, the start screen.
            return shown[Array.LastIndexOf(commands, command) + 1];
        }

        [Fact]
        public void Job13_SellTwoSeats_PreviewThenConfirm_ListingUnderMyListings()
        {
            using (var phone = new Phone())
            {
                // Seats 7 and 8 are tapped on the sell screen and the price is per ticket. The
                // preview's "wait 500" is the last one, so Shown passes over the sign-in's.
                var c = HolderToMyTickets.Concat(new[] { "tap ivEventSold", "tap 7", "tap 8", "type priceperticket 50", "tap previewSellBtn", "wait 500",
                    "tap btn_confirm_sell", "back", "tap MyListings" }).ToArray();
                var s = phone.Run(c);
                Assert.Contains("PreviewSellActivity", Shown(c, s, "wait 500"));
                Assert.Contains("Seat(s): 7,8", Shown(c, s, "wait 500"));
                Assert.Contains("toast: Your tickets have been listed for sale", Shown(c, s, "tap btn_confirm_sell"));
                // Once listed, seats 7,8 no longer appear on the screen the confirm returns to.
                Assert.DoesNotContain("7,8", Shown(c, s, "tap btn_confirm_sell"));
                var listings = Shown(c, s, "tap MyListings");
                // The listing puts two tab characters and a space between the label and the seats.
                Assert.Contains("Seat(s):\t\t 7,8", listings);
                Assert.Contains("Ask Price: $50", listings);
            }
        }

        [Fact]
        public void Job14_RetractListing_Confirm_ListReloadsAndSeatsSellableAgain()
        {
            using (var phone = new Phone())
            {
                // Retracting listing 502 needs the Ok in the confirm dialog; after back, the
                // purchase history is opened to find the seats again.
                var c = Phone.SignIn("holder@fans.example.com", "holder123", "tab Account", "tap MyListings", "tap RetractButton", "dialog Ok", "back", "tap PurchaseHistory");
                var s = phone.Run(c);
                Assert.Contains("Seat(s):\t\t 9,10", Shown(c, s, "tap MyListings"));
                Assert.Contains("You are about to retract this offer", Shown(c, s, "tap RetractButton"));
                var after = Shown(c, s, "dialog Ok");
                Assert.Contains("toast: You have successfully retracted your offer", after);
                Assert.DoesNotContain("9,10", after);
                // The retracted seats show among the member's tickets again, where they can be
                // sold.
                Assert.Contains("9,10", Shown(c, s, "tap PurchaseHistory"));
            }
        }

        [Fact]
        public void Job14_AcceptHighestBid_BidDetail_Accept_TradeDoneAndListingGone()
        {
            using (var phone = new Phone())
            {
                // The Ok in AcceptButton's dialog leads to the bid detail. acceptBidBtn completes
                // the trade, and MyListings is reopened to see the listing gone.
                var c = Phone.SignIn("holder@fans.example.com", "holder123", "tab Account", "tap MyListings", "tap AcceptButton", "dialog Ok", "wait 500",
                    "tap acceptBidBtn", "wait 300", "tap MyListings");
                var s = phone.Run(c);
                var detail = Shown(c, s, "wait 500");
                Assert.Contains("BidDetailActivity", detail);
                Assert.Contains("biddollaramount TextView \"$65.00\"", detail);
                Assert.Contains("bidseats TextView \"Seat(s): 9,10\"", detail);
                // The seller's fee on the bid: 10% of $130.
                Assert.Contains("bidsellerfees TextView \"-$13.00\"", detail);
                // $130 less the $13 fee is $117.
                Assert.Contains("bidtotalsale TextView \"$117.00\"", detail);
                Assert.Contains("toast: You have accepted the bid", Shown(c, s, "tap acceptBidBtn"));
                Assert.DoesNotContain("9,10", Shown(c, s, "tap MyListings"));
                // The server side of the trade is checked through its log: listing 502's two
                // tickets go to member 2.
                Assert.Contains("listing 502, 2 tickets to member 2", phone.ServerLog);
            }
        }

        [Fact]
        public void Job15_RegisterAddCard_BadNumberRefused_GoodOneGoesHomeAndIsOfferedAtCheckout()
        {
            using (var phone = new Phone())
            {
                // A brand-new account answers the add-a-card prompt. The first number comes back
                // with an error, and the corrected number is accepted and leads Home; spinner
                // picks are item indexes.
                var c = Phone.ToWelcome.Concat(new[]
                    {
                        "tap welcomeloginbtn", "tap createnewaccountbtn", "type registerfirstname Nora", "type registerlastname Newman",
                        "type registeremail nora@example.com", "type registerpassword secret123", "type registerconfirmpassword secret123",
                        "type registerhomephone 2065550100", "tap registersubmit", "dialog add a credit card",
                        "type registercardholdername Nora Newman", "pick Spinnercardtype 1", "type registercardnumber 4111 1111 1111 1112",
                        "pick Spinnermonth 12", "pick Spinneryear 4", "type registerCvv 321", "type registerbillingaddress1 1 Main St",
                        "type registercity Seattle", "type registerzip 98101", "tap registerButton", "wait 300",
                        "dialog Dismiss", "type registercardnumber 4111 1111 1111 1111", "tap registerButton", "wait 300",
                        "tab Buy", "pick list 1", "pick list 0", "wait 300", "tap purchase_continue_btn", "wait 500"
                    }).ToArray();
                var s = phone.Run(c);
                Assert.Contains("AddPaymentActivity", Shown(c, s, "dialog add a credit card"));
                // The number passes the screen's length check; the server refuses its check digit.
                Assert.Contains("The card number is not valid.", s[Array.IndexOf(c, "wait 300") + 1]);
                // Home and its toast may show in the answer to the second registerButton or to the
                // wait after it, so both are joined before checking.
                var home = s[Array.LastIndexOf(c, "tap registerButton") + 1] + s[Array.LastIndexOf(c, "tap registerButton") + 2];
                Assert.Contains("HomeActivity", home);
                Assert.Contains("toast: Your card has been added.", home);
                // At checkout the card list, options joined by " | ", shows the new card by type
                // and last four digits before the add option.
                Assert.Contains("\"Visa ending in 1111\" | \"Add a new card\"", Shown(c, s, "wait 500"));
            }
        }

        [Fact]
        public void SellPreview_FeeIsTenPercentRoundedToCents_YouGetIsTotalLessFee_ChoicesShown_ZeroPriceRefused()
        {
            using (var phone = new Phone())
            {
                // One seat is picked and a zero price is tried first. Then 33.35 is tried with
                // split options, the third expiry choice and email notices off.
                var c = HolderToMyTickets.Concat(new[]
                    {
                        "tap ivEventSold", "tap 7", "type priceperticket 0", "tap previewSellBtn", "dialog Dismiss",
                        "type priceperticket 33.35", "check checkSplit", "check splitSellAtLeastOne", "pick expireSpinner 2", "check emailNo",
                        "tap previewSellBtn", "wait 500"
                    }).ToArray();
                var s = phone.Run(c);
                // IndexOf takes the first previewSellBtn, whose answer is the refusal with
                // SellTicketActivity still shown.
                var zero = s[Array.IndexOf(c, "tap previewSellBtn") + 1];
                Assert.Contains("SellTicketActivity", zero);
                Assert.Contains("Please enter a price per ticket greater than zero.", zero);

                var preview = Shown(c, s, "wait 500");
                Assert.Contains("txt_price_total TextView \"$33.35\"", preview);
                // 10% of $33.35 is $3.335, rounded to $3.34; the seller gets $33.35 - $3.34.
                Assert.Contains("txt_fee_connection TextView \"-$3.34\"", preview);
                Assert.Contains("txt_you_get TextView \"$30.01\"", preview);
                // expireSpinner index 2 reads as three days, and the email and split checks come
                // back as Off, Yes and the at-least-one format.
                Assert.Contains("txt_expiry_time TextView \"Three days from now\"", preview);
                Assert.Contains("txt_bid_notification TextView \"Off\"", preview);
                Assert.Contains("txt_is_split_required TextView \"Yes\"", preview);
                Assert.Contains("txt_split_format TextView \"Sell atleast one ticket at a time\"", preview);
                // A preview alone creates no listing, so the server log has no listing line.
                Assert.DoesNotContain("listing ", phone.ServerLog);
            }
        }

        [Fact]
        public void AddCardFromCheckoutCardList_ExpiredCardRefused_ValidOneListed_AddedFromPromptListedWithNoPromptAgain()
        {
            using (var phone = new Phone())
            {
                // The holder already has one Visa card, and item 1 of the payment list, the
                // add-card entry, opens AddPaymentActivity. The first expiry choice is refused,
                // and month 12 with year index 2 is accepted.
                var c = Phone.SignIn("holder@fans.example.com", "holder123", "tab Buy", "pick list 1", "pick list 0", "wait 300", "tap purchase_continue_btn", "wait 400",
                    "pick EventConfirmPurchasePayment 1", "type registercardholdername Hana Holder", "pick Spinnercardtype 2",
                    "type registercardnumber 5500-0000-0000-0004", "pick Spinnermonth 1", "pick Spinneryear 1", "type registerCvv 456",
                    "type registerbillingaddress1 1 Main St", "type registercity Seattle", "type registerzip 98101", "tap registerButton",
                    "dialog Dismiss", "pick Spinnermonth 12", "pick Spinneryear 2", "tap registerButton", "wait 500");
                var s = phone.Run(c);
                Assert.Contains("\"Visa ending in 1881\" | \"Add a new card\"", Shown(c, s, "wait 400"));
                Assert.Contains("AddPaymentActivity", Shown(c, s, "pick EventConfirmPurchasePayment 1"));
                // IndexOf finds the first registerButton, the one sent with the expired date.
                var expired = s[Array.IndexOf(c, "tap registerButton") + 1];
                Assert.Contains("The card has expired.", expired);
                Assert.Contains("AddPaymentActivity", expired);
                var back = s[s.Length - 1];
                Assert.Contains("ConfirmPurchaseActivity", back);
                // Back on ConfirmPurchaseActivity, the new card sits after the existing one and
                // before the add option.
                Assert.Contains("\"Visa ending in 1881\" | \"MasterCard ending in 0004\" | \"Add a new card\"", back);
            }
            // A member with no card adds one from the add-card prompt: the card is listed and the prompt does not come back.
            using (var phone = new Phone())
            {
                // A second Phone gives a new server and data folder, so the registered member
                // starts with no card and meets the no-cards prompt at checkout.
                var c = Phone.ToWelcome.Concat(new[]
                    {
                        "tap welcomeloginbtn", "tap createnewaccountbtn", "type registerfirstname Nell", "type registerlastname Nocard",
                        "type registeremail nell.nocard@fans.example.com", "type registerpassword secret123", "type registerconfirmpassword secret123",
                        "type registerhomephone 2065550100", "tap registersubmit", "dialog skip for now", "wait 500",
                        "tab Buy", "pick list 1", "pick list 0", "wait 300", "tap purchase_continue_btn", "wait 500", "dialog Add Card",
                        "type registercardholdername Nell Nocard", "pick Spinnercardtype 1", "type registercardnumber 4111 1111 1111 1111",
                        "pick Spinnermonth 12", "pick Spinneryear 4", "type registerCvv 321", "type registerbillingaddress1 1 Main St",
                        "type registercity Seattle", "type registerzip 98101", "tap registerButton", "wait 600"
                    }).ToArray();
                var s = phone.Run(c);
                Assert.Contains("You don't have any added cards on the account.", Shown(c, s, "wait 500"));
                var added = s[s.Length - 1];
                // The added card is listed and selected as item 0.
                Assert.Contains("\"Visa ending in 1111\" item 0 of: \"Visa ending in 1111\" | \"Add a new card\"", added);
                // No dialog is open on the final screen, so the no-cards prompt did not return
                // after adding.
                Assert.DoesNotContain("-- dialog --", added);
            }
        }
    }
}
