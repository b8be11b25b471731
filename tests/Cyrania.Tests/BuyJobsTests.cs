/*
 * Drives the buy path from the Buy tab through available tickets, a listing, Confirm and phone
 * verification, checking screens and the server log. ToTickets signs in and opens the first event;
 * ToConfirm and AskCode go further, and Live mixes these arrays with functions for RunLive. Each
 * such function sees the shown screen and returns null, or a command once its condition holds;
 * Code reads the SMS code from the server log, and others change the server mid-run through Post.
 * Row cuts one list row out of a screen so sort and filter order can be checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Cyrania.Tests
{
    /// <summary>
    /// Jobs 16-20 (Buy tab, available tickets, purchase, confirm purchase, phone verification) and
    /// the rules they rest on. Seed: event "Harbor Sharks vs Bay Gulls" has listing 501 (seller,
    /// Upper Deck 205, 4 x $45) and 502 (holder, Field Level 112, 2 x $70); the buyer's Visa has
    /// CVV 123. Buyer fee: 10% of price x quantity, 8% tax on the fee.
    /// </summary>
    public class BuyJobsTests
    {
        /// <summary>Signed in as the buyer, to the available tickets of the first sports event.</summary>
        static string[] ToTickets(string email = "buyer@fans.example.com", string password = "buyer123", params string[] then)
        {
            // The caller's commands follow the opened event; callers keeping the default account
            // pass then: by name.
            return Phone.SignIn(email, password, new[] { "tab Buy", "wait 300", "pick list 0", "wait 800" }.Concat(then).ToArray());
        }

        /// <summary>From the tickets (first load: cheapest first, listing 501 on top) to Confirm for 2 tickets with CVV 123.</summary>
        static readonly string[] ToConfirm = { "pick list 0", "wait 500", "pick purchase_purchaseQuantityListings_spinner 1", "tap purchase_continue_btn", "wait 500", "type EventConfirmPurchaseCVV 123" };

        /// <summary>
        /// On a first purchase Buy opens verification; this enters a number, picks entry 1 of both
        /// spinners and asks for a code.
        /// </summary>
        static readonly string[] AskCode = { "tap EventConfirmPurchaseBtn", "type cellEditText 2065550102", "pick countrySpinner 1", "pick cellVerificationSpinner 1", "tap continueButton" };

        /// <summary>The latest code the verification stand-in sent (null until one was sent after <paramref name="after"/> codes).</summary>
        static Func<string, string> Code(Phone phone, int after = 0)
        {
            return shown =>
            {
                // Each SMS line holds the number and the code; the last match is the newest code.
                var codes = Regex.Matches(phone.ServerLog, @"SMS to \d+: (\d+)");
                // after counts codes already used, so Code(phone, 1) waits for a resent code and
                // ignores the first.
                return codes.Count > after ? "type activationEditText " + codes[codes.Count - 1].Groups[1].Value : null;
            };
        }

        /// <summary>The given commands as objects for RunLive.</summary>
        static object[] Live(params object[] parts)
        {
            // String arrays are spread into single commands; a lone string or a function stays one
            // element, keeping the script order.
            return parts.SelectMany(p => p is string[] a ? a.Cast<object>() : new[] { p }).ToArray();
        }

        /// <summary>The seller changes listing 501 on the server (as the seller's own app would).</summary>
        static void SellerUpdates(Phone phone, string json)
        {
            // Goes to the server directly, so the app sees the change only when it next asks.
            Post(phone, "OfferListings.svc/UpdateOfferListing", json);
        }

        /// <summary>Another phone signs the buyer in over this one (a forced sign-in), as that phone's app would.</summary>
        static void BuyerSignsInElsewhere(Phone phone)
        {
            Post(phone, "Login.svc", "{\"EmailAddress\":\"buyer@fans.example.com\",\"Password\":\"buyer123\",\"DeviceIdentifier\":\"another-phone\",\"ForceCreateMobileIdentificationNumber\":true}");
        }

        static void Post(Phone phone, string route, string json)
        {
            using (var http = new HttpClient())
            {
                http.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic",
                    Convert.ToBase64String(Encoding.ASCII.GetBytes("mobileapp:YOUR_API_PASSWORD")));
                var answer = http.PostAsync(phone.ServerUrl + route,
                    new StringContent(json, Encoding.UTF8, "application/json")).Result.Content.ReadAsStringAsync().Result;
                // A change the server refuses fails the test here rather than later on a puzzling
                // screen.
                Assert.Contains("\"StatusCode\":\"200\"", answer);
            }
        }

        static string Row(string screen, int n)
        {
            // Takes the text after row n: up to the next indented row line, the next unindented
            // line or the end; Singleline lets the lazy match span the row's lines.
            var m = Regex.Match(screen, @"row " + n + @":\n(.*?)(?=\n  row |\n\S|$)", RegexOptions.Singleline);
            // Empty when the row is absent, so Contains fails with a message instead of a null
            // error.
            return m.Success ? m.Groups[1].Value : "";
        }

        [Fact]
        public void Job16_BuyTabListsEventsBySegmentLocationGoesToSettingsAndTapOpensTickets()
        {
            using (var phone = new Phone())
            {
                // Counting back from the last command: s[n - 6] is the first Buy list (sports),
                // s[n - 5] after Performance, s[n - 4] after a pull refresh, s[n - 3] the Settings
                // tab opened by the location text; back on Buy, Performance is kept, so pick list
                // 0 opens the concert.
                var s = phone.Run(Phone.SignIn("buyer@fans.example.com", "buyer123", "tab Buy", "wait 300", "tap Performance", "pull list", "tap location_text", "tab Buy", "wait 300", "pick list 0"));
                var n = s.Length - 1;
                Assert.Contains("Harbor Sharks vs Bay Gulls", s[n - 6]);
                Assert.DoesNotContain("The Lanterns - Live", s[n - 6]);
                Assert.Contains("The Lanterns - Live", s[n - 5]);
                Assert.DoesNotContain("Harbor Sharks vs Bay Gulls", s[n - 5]);
                Assert.Contains("The Lanterns - Live", s[n - 4]);
                Assert.Contains("[Settings]", s[n - 3]);
                Assert.Contains("AvailableTicketsActivity", s[n]);
                Assert.Contains("eventName TextView \"The Lanterns - Live\"", s[n]);
            }
        }

        [Fact]
        public void Job17_AvailableTicketsShowListingsVenueMapAndOpenAListing()
        {
            using (var phone = new Phone())
            {
                var s = phone.Run(ToTickets(then: new[] { "tap bmap", "back", "wait 500", "pick list 0", "wait 300", "back", "wait 500" }));
                // From the end: n is the listing opened after the map, n - 4 the map after tap
                // bmap, n - 5 the list before it, and n + 2 the list after the last back.
                var n = s.Length - 3;
                Assert.Contains("list ListView 2 items", s[n - 5]);
                Assert.Contains("$45.00", Row(s[n - 5], 0));
                Assert.Contains("url: https://www.ticketing.example/venuemaps/1.png", s[n - 4]);
                Assert.Contains("PurchaseActivity", s[n]);
                Assert.Contains("purchase_event_title_text TextView \"Harbor Sharks vs Bay Gulls\"", s[n]);
                // Two resumes (back from the map and from the listing) keep the order cheapest first.
                Assert.Contains("$45.00", Row(s[n + 2], 0));
            }
        }

        [Fact]
        public void Job18_PurchaseShowsDetailsMapAndQuantityContinuesToConfirmAndRefusesOwnListing()
        {
            using (var phone = new Phone())
            {
                // The holder owns listing 502 ($70) and may buy listing 501 ($45).
                var s = phone.Run(ToTickets("holder@fans.example.com", "holder123", "pick list 0", "wait 500", "tap purchase_map_btn", "back",
                    "pick purchase_purchaseQuantityListings_spinner 2", "tap purchase_continue_btn", "wait 500", "back", "back", "wait 800"));
                // From the end: n - 8 is the listing, n - 7 its map and n - 3 Confirm; spinner
                // entry 2 of "1" | "2" | "3" | "4" gives quantity 3.
                var n = s.Length - 1;
                var purchase = s[n - 8];
                Assert.Contains("purchase_section_text TextView \"205\"", purchase);
                Assert.Contains("purchase_seats_text TextView \"1,2,3,4\"", purchase);
                Assert.Contains("purchase_sellernotes_text TextView \"Great view of the bay\"", purchase);
                Assert.Contains("\"1\" | \"2\" | \"3\" | \"4\"", purchase);
                Assert.Contains("url: https://www.ticketing.example/venuemaps/1.png", s[n - 7]);
                Assert.Contains("ConfirmPurchaseActivity", s[n - 3]);
                Assert.Contains("EventConfirmPurchaseQuantityVal TextView \"3\"", s[n - 3]);

                // A new start lists the tickets cheapest first again: the holder's own $70 listing is row 1.
                var t = phone.Run("dialog Not Now", "wait 1800", "tab Buy", "wait 300", "pick list 0", "wait 800", "pick list 1", "wait 500", "tap purchase_continue_btn");
                // t[7] is listing 502 opened from row 1; Continue is refused at t[9] with a toast
                // because the holder owns it.
                Assert.Contains("purchase_section_text TextView \"112\"", t[7]);
                Assert.Contains("toast: You cannot buy or place a bid on your own listing", t[9]);
                Assert.DoesNotContain("ConfirmPurchaseActivity", t[9]);
            }
        }

        [Fact]
        public void Job18_SignedOutByAnotherPhonesSignInLogsInFromThePurchaseAndReturnsToConfirm()
        {
            using (var phone = new Phone())
            {
                // On the tickets screen the buyer is signed in from another phone before a listing
                // is opened, so this phone loses its authorization mid-run.
                Func<string, string> takenOver = shown =>
                {
                    if (!shown.Contains("AvailableTicketsActivity")) return null;
                    BuyerSignsInElsewhere(phone);
                    return "pick list 0";
                };
                // From the end: n - 15 shows the lost authorization and closing it leaves MobileId
                // on Login (n - 14); Continue on a listing asks to log in (n - 7), Ok opens Login
                // (n - 6), and forcing the sign-in (n - 2) returns to Confirm for the same
                // listing.
                var s = phone.RunLive(Live(ToTickets(), takenOver, "wait 500", "dialog OK", "tab Buy", "wait 300", "pick list 0", "wait 800",
                    "pick list 0", "wait 500", "tap purchase_continue_btn", "dialog Ok", "type useremail buyer@fans.example.com",
                    "type userpassword buyer123", "tap loginbtn", "wait 500", "dialog Continue", "wait 800"));
                var n = s.Length - 1;
                Assert.Contains("this mobile device is no longer authorized", s[n - 15]);
                Assert.Contains("-- tab MobileId: Cyrania.LoginActivity --", s[n - 14]);
                Assert.Contains("You need to log in to buy tickets.", s[n - 7]);
                Assert.Contains("LoginActivity", s[n - 6]);
                Assert.Contains("You are already logged in on another device.", s[n - 2]);
                Assert.Contains("ConfirmPurchaseActivity", s[n]);
                Assert.Contains("EventConfirmPurchaseSection TextView \"205\"", s[n]);
                Assert.Contains("no longer member 2's", phone.ServerLog);
            }
        }

        [Fact]
        public void Job19_ConfirmShowsFeesCvvEnablesBuyAndBuyingMakesTheTicketsTheBuyers()
        {
            using (var phone = new Phone())
            {
                // Quantity entry 1 buys 2 at $45: subtotal $90.00, fee 10% = $9.00, tax 8% of the
                // fee = $0.72, total $99.72. From the end: n - 14 is Confirm with Buy disabled, n
                // - 13 after the CVV, n - 12 verification; after verifying, back returns to
                // Confirm (n - 4) for the real Buy.
                var s = phone.RunLive(Live(ToTickets(), "pick list 0", "wait 500", "pick purchase_purchaseQuantityListings_spinner 1", "tap purchase_continue_btn", "wait 500",
                    "type EventConfirmPurchaseCVV 123", AskCode, Code(phone), "tap continueButton", "dialog Ok", "back",
                    "tap EventConfirmPurchaseBtn", "wait 800", "back", "wait 500"));
                var n = s.Length - 1;
                var confirm = s[n - 14];
                Assert.Contains("EventConfirmPurchasesubtotal TextView \"$90.00\"", confirm);
                Assert.Contains("EventConfirmPurchaseFee TextView \"$9.00\"", confirm);
                Assert.Contains("EventConfirmPurchaseSalesTax TextView \"$0.72\"", confirm);
                Assert.Contains("EventConfirmPurchaseTotalCharges TextView \"$99.72\"", confirm);
                Assert.Contains("\"Visa ending in 1111\"", confirm);
                Assert.Contains("EventConfirmPurchaseBtn Button \"\" (disabled)", confirm);
                Assert.DoesNotContain("(disabled)", s[n - 13]);
                Assert.Contains("TeleSignActivity", s[n - 12]);
                Assert.Contains("ConfirmPurchaseActivity", s[n - 4]);
                Assert.DoesNotContain("-- dialog --", s[n - 4]);
                Assert.Contains("toast: Congratulations! You have successfully bought the ticket(s)!", s[n - 3] + s[n - 2]);
                Assert.Contains("trade ", phone.ServerLog);
                Assert.Contains("2 tickets to member 2", phone.ServerLog);
                // The listing's quantity dropped: 6 tickets in 2 listings before, 4 now.
                Assert.Contains("4 tickets in 2 listings", s[n]);
            }
        }

        /// <summary>The buyer adds a MasterCard (CVV 456), picks it, then the Visa again: the Visa is charged.</summary>
        [Fact]
        public void Job19_CardPickedBackIsTheCardCharged()
        {
            using (var phone = new Phone())
            {
                // Payment entry 1 opens the card form; once saved, both cards are listed (n - 4),
                // and entry 0 picks the Visa back before Buy.
                var s = phone.RunLive(Live(ToTickets(), ToConfirm, AskCode, Code(phone), "tap continueButton", "dialog Ok", "back",
                    "pick EventConfirmPurchasePayment 1", "type registercardholdername Ben Buyer", "pick Spinnercardtype 2",
                    "type registercardnumber 5500-0000-0000-0004", "pick Spinnermonth 12", "pick Spinneryear 2", "type registerCvv 456",
                    "type registerbillingaddress1 1 Main St", "type registercity Seattle", "type registerzip 98101", "tap registerButton", "wait 500",
                    "pick EventConfirmPurchasePayment 1", "pick EventConfirmPurchasePayment 0", "tap EventConfirmPurchaseBtn", "wait 800"));
                var n = s.Length - 1;
                Assert.Contains("\"Visa ending in 1111\" | \"MasterCard ending in 0004\"", s[n - 4]);
                Assert.Contains("toast: Congratulations! You have successfully bought the ticket(s)!", s[n - 1] + s[n]);
                Assert.Contains("2 tickets to member 2", phone.ServerLog);
            }
        }

        [Fact]
        public void Job19_AFailedFeeQuoteIsShownAndClosesConfirm()
        {
            using (var phone = new Phone())
            {
                // On the listing the seller retracts listing 501 before Continue, so Confirm's fee
                // quote asks for tickets that are gone.
                Func<string, string> soldOut = shown =>
                {
                    if (!shown.Contains("PurchaseActivity")) return null;
                    SellerUpdates(phone, "{\"OfferListingId\":501,\"MemberId\":3,\"QuantityAvailable\":0,\"Action\":\"Retract\"}");
                    return "tap purchase_continue_btn";
                };
                // Returns a short wait once the error text shows, so dialog OK follows the shown
                // dialog.
                Func<string, string> told = shown => shown.Contains("Something went wrong") ? "wait 300" : null;
                var s = phone.RunLive(Live(ToTickets(), "pick list 0", "wait 500", soldOut, told, "dialog OK"));
                var n = s.Length - 1;
                Assert.Contains("Something went wrong", s[n - 1]);
                // No screen in the whole run may show a crash, and OK leaves the listing screen.
                Assert.DoesNotContain("crash:", string.Join("", s));
                Assert.Contains("PurchaseActivity", s[n]);
            }
        }

        [Fact]
        public void Job20_PhoneVerificationSendsACodeRefusesAWrongOneOffersResendAndVerifies()
        {
            using (var phone = new Phone())
            {
                // From the end: Continue with nothing filled is refused (n - 12); the filled form
                // opens verification with no resend button (n - 7); code 1 is refused (n - 5); the
                // 15.2-second wait shows resend (n - 3); Code(phone, 1) then types the resent
                // code, which verifies.
                var s = phone.RunLive(Live(ToTickets(), ToConfirm, "tap EventConfirmPurchaseBtn", "tap continueButton", "dialog Ok",
                    "type cellEditText 2065550102", "pick countrySpinner 1", "pick cellVerificationSpinner 1", "tap continueButton",
                    "type activationEditText 1", "tap continueButton", "dialog Ok", "wait 15200", "tap resendButton", Code(phone, 1), "tap continueButton"));
                var n = s.Length - 1;
                Assert.Contains("Country Code, Phone Number, and Verification Option are required.", s[n - 12]);
                Assert.Contains("VerificationActivity", s[n - 7]);
                Assert.DoesNotContain("resendButton", s[n - 7]);
                Assert.Contains("There was an error activating your phone number.", s[n - 5]);
                Assert.Contains("resendButton Button", s[n - 3]);
                Assert.Contains("Thank you. Your phone number has been verified.", s[n]);
                // Both codes went to the typed number, logged with a leading 1.
                Assert.Equal(2, Regex.Matches(phone.ServerLog, @"SMS to 12065550102: \d+").Count);
                Assert.Contains("-> INVALID", phone.ServerLog);
                Assert.Contains("-> VALID", phone.ServerLog);
            }
        }

        [Fact]
        public void ListingRetractedOnConfirmToastsItIsGoneAndGoesBackToTheTickets()
        {
            using (var phone = new Phone())
            {
                // Once the server logs a valid code, the seller retracts listing 501, so the next
                // Buy finds it gone.
                Func<string, string> retracted = shown =>
                {
                    if (!phone.ServerLog.Contains("-> VALID")) return null;
                    SellerUpdates(phone, "{\"OfferListingId\":501,\"MemberId\":3,\"QuantityAvailable\":0,\"Action\":\"Retract\"}");
                    return "wait 100";
                };
                var s = phone.RunLive(Live(ToTickets(), ToConfirm, AskCode, Code(phone), "tap continueButton", "dialog Ok", "back", retracted,
                    "tap EventConfirmPurchaseBtn", "wait 800"));
                var n = s.Length - 1;
                Assert.Contains("toast: Sorry, these tickets are no longer available.", s[n - 1] + s[n]);
                Assert.Contains("AvailableTicketsActivity", s[n]);
                // Only listing 502 is left on the tickets screen.
                Assert.Contains("list ListView 1 items", s[n]);
                Assert.DoesNotContain("crash:", s[n - 1] + s[n]);
                Assert.DoesNotContain("trade ", phone.ServerLog);
            }
        }

        [Fact]
        public void AvailableTicketsSortByColumnAndFilterByPriceQuantityAndSection()
        {
            using (var phone = new Phone())
            {
                // First load: price ascending. A column tap cycles none -> descending -> ascending.
                var s = phone.Run(ToTickets(then: new[] { "tap pricecol", "tap pricecol", "tap availcol", "type priceseek 10",
                    "type priceseek 25", "pick ticketquantityspinner 4", "pick ticketquantityspinner 0", "pick filterSectionSpinner 2", "type priceseek 25",
                    "tap availcol", "tap availcol", "pick ticketquantityspinner 2" }));
                // n is five screens before the end: n - 8 first load ascending, n - 6 after two
                // price taps (descending), n - 5 one availability tap (descending), n - 4 slider
                // 10 leaving one listing, n - 3 slider 25, n - 2 quantity entry 4 keeping only the
                // 4-ticket listing, n - 1 entry 0 clearing it, n the section filter.
                var n = s.Length - 5;
                Assert.Contains("$45.00", Row(s[n - 8], 0));
                Assert.Contains("$70.00", Row(s[n - 6], 0));
                Assert.Contains("$45.00", Row(s[n - 6], 1));
                Assert.Contains("\"up to 4\"", Row(s[n - 5], 0));
                Assert.Contains("\"up to 2\"", Row(s[n - 5], 1));
                Assert.Contains("highprice TextView \"$55.00\"", s[n - 4]);
                Assert.Contains("list ListView 1 items", s[n - 4]);
                Assert.Contains("$45.00", Row(s[n - 4], 0));
                Assert.Contains("list ListView 2 items", s[n - 3]);
                Assert.Contains("list ListView 1 items", s[n - 2]);
                Assert.Contains("Upper Deck", Row(s[n - 2], 0));
                Assert.Contains("list ListView 2 items", s[n - 1]);
                Assert.Contains("list ListView 1 items", s[n]);
                Assert.Contains("\"205\"", Row(s[n], 0));
                // The price slider keeps the chosen section.
                Assert.Contains("list ListView 1 items", s[n + 1]);
                // Sort cleared by the third tap, then a filter: the section still holds.
                Assert.Contains("list ListView 1 items", s[n + 4]);
                Assert.Contains("\"205\"", Row(s[n + 4], 0));
            }
        }

        [Fact]
        public void ChangedListingAsksToReviewAndShowsTheChangesHighlightedWithNewFees()
        {
            using (var phone = new Phone())
            {
                // After a valid code the seller raises listing 501 to $50, so Buy finds a changed
                // listing.
                Func<string, string> priceChanged = shown =>
                {
                    if (!phone.ServerLog.Contains("-> VALID")) return null;
                    SellerUpdates(phone, "{\"OfferListingId\":501,\"MemberId\":3,\"AskPrice\":50}");
                    return "wait 100";
                };
                var s = phone.RunLive(Live(ToTickets(), ToConfirm, AskCode, Code(phone), "tap continueButton", "dialog Ok", "back", priceChanged,
                    "tap EventConfirmPurchaseBtn", "wait 500", "dialog OK", "wait 800"));
                var n = s.Length - 1;
                // n - 2 is the review dialog after Buy; OK reloads Confirm with the old and new
                // price.
                Assert.Contains("Listing Changed", s[n - 2]);
                Assert.Contains("[OK] [CANCEL]", s[n - 2]);
                Assert.Contains("EventConfirmPurchasePrice TextView \"$45.00 → $50.00\" (bold)", s[n]);
                // 2 x $50 = $100, fee $10, tax $0.80, total $110.80.
                Assert.Contains("EventConfirmPurchaseTotalCharges TextView \"$110.80\"", s[n]);
                Assert.DoesNotContain("trade ", phone.ServerLog);
            }
        }

        [Fact]
        public void FirstPurchaseAsksForPhoneVerificationAndBuysNothing()
        {
            using (var phone = new Phone())
            {
                // Without a verified phone, Buy opens verification (n - 1); backing out leaves
                // Confirm and no trade call reaches the server.
                var s = phone.Run(ToTickets(then: ToConfirm.Concat(new[] { "tap EventConfirmPurchaseBtn", "back" }).ToArray()));
                var n = s.Length - 1;
                Assert.Contains("TeleSignActivity", s[n - 1]);
                Assert.Contains("ConfirmPurchaseActivity", s[n]);
                Assert.DoesNotContain("trade ", phone.ServerLog);
                Assert.DoesNotContain("Trades.svc", phone.ServerLog);
            }
        }

        [Fact]
        public void WrongCvvIsRefusedWithTheServersMessageAndNoTrade()
        {
            using (var phone = new Phone())
            {
                // Verified first, so Buy reaches the server, which refuses the changed CVV.
                var s = phone.RunLive(Live(ToTickets(), ToConfirm, AskCode, Code(phone), "tap continueButton", "dialog Ok", "back",
                    "type EventConfirmPurchaseCVV 999", "tap EventConfirmPurchaseBtn", "wait 500"));
                var n = s.Length - 1;
                Assert.Contains("The security code does not match the card.", s[n - 1] + s[n]);
                Assert.Contains("ConfirmPurchaseActivity", s[n]);
                Assert.DoesNotContain("trade ", phone.ServerLog);
            }
        }
    }
}
