/*
 * Shows the review step for buying a listing. It reads a serialized listing, a quantity and an
 * optional map of changed fields from the Intent. On a background task it gets the buyer fee quote
 * and then the payment methods, then fills the price labels and a payment spinner whose last entry
 * opens AddPaymentActivity. Buying needs a two-step verification flag in shared preferences and a
 * CVV of 3 or 4 characters. On confirm, the listing is fetched again and compared with the one
 * shown: a change offers to reopen this screen with the changes highlighted, a sold-out or missing
 * listing returns to AvailableTicketsActivity, and otherwise the tickets are bought with the
 * chosen card. Server calls run off the UI thread and reach the views through RunOnUiThread, while
 * _purchasing and _reloadingCards coordinate taps and resumes across those tasks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using CyraNia.F.Services.Account;
using CyraNia.F.Services.Event;
using Cyrania.Activities.Account;
using Zennerio.Mobile.Api;
using static Zennerio.Mobile.Api.ReturnValues;
using Zennerio.Mobile.Objects;
using Math = System.Math;

namespace Cyrania.Activities.Inventory
{
    /// <summary>
    /// The screen is locked to portrait, and the listed configuration changes are handled without
    /// recreating the activity, so they do not re-run OnCreate's fee and card fetches.
    /// </summary>
    [Activity(Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait,
        ConfigurationChanges =
            Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.KeyboardHidden |
            Android.Content.PM.ConfigChanges.ScreenLayout, Label = "Confirm Purchase")]
    public class ConfirmPurchaseActivity : CyraniaActivity
    {
        /// <summary>
        /// The payment method whose SettlementMethodId BuyTickets sends. It is found by matching
        /// spinner text against DisplayName, so if names repeat, the first match in _creditCards
        /// wins. It stays null until a card passes the filter in GetCreditCards or is matched by a
        /// selection.
        /// </summary>
        SettlementMethodInfo _chosenCard;
        Spinner _confirmPayment;
        Button _confirmPaymentBtn;
        /// <summary>
        /// Holds every method the server returned, unfiltered; the spinner lists only the filtered
        /// names plus a trailing add-card entry, so spinner positions are not indexes into this
        /// list.
        /// </summary>
        List<SettlementMethodInfo> _creditCards;
        TextView _eventDate;
        TextView _eventNeighborhood;
        TextView _eventPrice;
        TextView _eventRow;
        TextView _eventSection;
        TextView _eventTitle;
        TextView _eventVenue;
        /// <summary>
        /// The fee quote for this listing and quantity; TotalPrice feeds both the card filter and
        /// the total label.
        /// </summary>
        Fee _feeAmount;
        OfferListingInfo _offerListingInfo;
        TextView _paymentFee;
        TextView _paymentsubtotal;
        TextView _quantity;
        /// <summary>
        /// Parsed from the Quantity extra in Initialize; sent with the fee quote and the purchase,
        /// used in the subtotal, and passed on when the screen reloads.
        /// </summary>
        int _quantityVal;
        TextView _salesTax;
        TextView _salesTaxOnTickets;
        TextView _totalCharges;
        LinearLayout _cvvGroup;
        EditText _cvvInput;
        bool _purchasing;
        /// <summary>
        /// Set in OnActivityResult and cleared at the end of OnResume, which Android calls right
        /// after OnActivityResult, so it suppresses the add-card prompt for exactly that one
        /// resume.
        /// </summary>
        bool _reloadingCards;

        /// <summary>
        /// Maps changed field names to their new values, read from the Differences extra; null when
        /// the screen was opened without that extra.
        /// </summary>
        Dictionary<string, string> _differences;

        /// <summary>
        /// Only request code 1 with Result.Ok is acted on; other results, including request code 99
        /// from ReloadConfirmPurchaseActivity, are ignored here.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (resultCode == Result.Ok && requestCode == 1)
            {
                // Request code 1 is AddPaymentActivity. A successful return reloads the card list,
                // off the UI thread, so the new card appears; OnResume, which runs next, leaves the
                // add-card prompt to that reload.
                _reloadingCards = true;
                Task.Factory.StartNew(GetCreditCards);
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.confirm_purchase);

            // Initialize must come first: it reads the extras and finds the views that every later
            // step touches.
            Initialize();

            EnableDeepMenu();

            // The button stays disabled until CvvTextChanged sees a CVV of 3 or 4 characters.
            _confirmPaymentBtn.Enabled = false;

            ShowLoading("Loading...");
            // Fees are fetched before cards because the card filter compares each card's
            // AccountBalance against _feeAmount.TotalPrice; without a fee quote neither the cards
            // nor the controls load. The continuation is not tied to the UI scheduler, which is why
            // LoadControls marshals its view work with RunOnUiThread.
            Task.Factory.StartNew(() =>
            {
                GetBuyerFees();
                if (_feeAmount != null) GetCreditCards();
            }).ContinueWith((res) =>
            {
                if (_feeAmount != null) LoadControls();
                HideLoading();
            });
        }

        protected override void OnResume()
        {
            base.OnResume();

            // The selection is reset to the first entry on every resume. Once GetCreditCards has
            // set the spinner's list, an empty card list leaves only the add-card entry, so
            // position 0 equals Count - 1 and the add-card prompt comes up. After a card was
            // added, the reload started in OnActivityResult prompts itself if no card is listed.
            _confirmPayment.SetSelection(0);
            if (!_reloadingCards && _confirmPayment.Adapter != null && _confirmPayment.SelectedItemPosition == _confirmPayment.Adapter.Count - 1)
            {
                ShowAddCardPrompt();
            }
            _reloadingCards = false;

            GAManager.SendPageView("Buy Listing Review View");
        }

        void ConfirmPaymentBtnOnClick(object sender, EventArgs eventArgs)
        {
            // The flag is read from the FlashPreferences store and is false when the key is
            // absent, so an unverified buyer is sent to TeleSignActivity instead of buying.
            var twoStepVerified = false;
            var pref = GetSharedPreferences("FlashPreferences", FileCreationMode.Private);
            if (pref != null)
            {
                twoStepVerified = pref.GetBoolean("TwoStepVerified", false);
            }

            if (twoStepVerified)
            {
                GAManager.SendEvent("Button", "Tapped", "Confirm Payment");
                // Choosing the add-card entry opens AddPaymentActivity instead of buying; the
                // buyer picks the new card and taps buy again.
                if (_confirmPayment.SelectedItemPosition == _confirmPayment.Adapter.Count - 1)
                {
                    var intent = new Intent(this, typeof (AddPaymentActivity));
                    // Returning here skips the purchase; the outcome of adding a card arrives in
                    // OnActivityResult under request code 1.
                    StartActivityForResult(intent, 1);
                    return;
                }

                // _purchasing blocks a second concurrent purchase from repeated taps. It is reset
                // when BuyTickets reports a failure or the background task fails.
                if (_purchasing)
                {
                    return;
                }

                _purchasing = true;

                ShowLoading("Processing...");
                // ValidateTicketChanges runs on a pool thread and itself calls BuyTickets when
                // nothing changed. The continuation only hides the loader and, if an exception
                // escaped, clears _purchasing so the button works again.
                Task.Factory.StartNew(() =>
                {
                    ValidateTicketChanges(_offerListingInfo);
                }).ContinueWith((res) =>
                {
                    HideLoading();
                    if (res.IsFaulted)
                    {
                        _purchasing = false;
                        // A fault is reported as UnknownError, not with the exception's own
                        // details.
                        FsApplication.HandleIssues(this, this, ReturnLookups.UnknownError);
                    }
                });
            }
            else
            {
                // NewTask starts verification as a new task, and this activity is not finished
                // here.
                var intent = new Intent(this, typeof(TeleSignActivity));
                intent.AddFlags(ActivityFlags.NewTask);
                StartActivity(intent);
            }
        }

        /// <summary>
        /// Attached only in LoadControls, so selections made before the labels are filled reach
        /// PaymentMethodChanged alone. Picking the last entry opens AddPaymentActivity under
        /// request code 1.
        /// </summary>
        void ConfirmPaymentOnItemSelected(object sender,
            AdapterView.ItemSelectedEventArgs itemSelectedEventArgs)
        {

            GAManager.SendEvent("Picker", "Selected", "Payment Selected");
            // Position 0 is the first filtered card: nothing opens, but it becomes _chosenCard
            // again, as the buyer may come back to it from another card.
            if (itemSelectedEventArgs.Position == 0)
            {
                _chosenCard = _creditCards.Find(x => x.DisplayName == _confirmPayment.Adapter.GetItem(0).ToString());
                return;
            }
            if (itemSelectedEventArgs.Position == _confirmPayment.Adapter.Count - 1) //Add
            {
                var intent = new Intent(this, typeof (AddPaymentActivity));
                StartActivityForResult(intent, 1);
            }
            else
            {  
                // Spinner text is mapped back to a card by exact DisplayName, searching the full
                // unfiltered _creditCards list and taking the first match.
                var display = _confirmPayment.Adapter.GetItem(itemSelectedEventArgs.Position).ToString();
                _chosenCard = _creditCards.Find(x => x.DisplayName == display);
            }
        }
        /// <summary>
        /// The dialog cannot be dismissed, so the buyer must choose: Add Card opens
        /// AddPaymentActivity under request code 1, and the negative button closes this screen.
        /// </summary>
        public void ShowAddCardPrompt()
        {
            var builder = new AlertDialog.Builder(this);
            builder.SetMessage("You don't have any added cards on the account.");
            builder.SetPositiveButton("Add Card", (o, args) =>
            {
                var intent = new Intent(this, typeof(AddPaymentActivity));
                StartActivityForResult(intent, 1);
            });
            builder.SetNegativeButton(GetString(Resource.String.HomeDialogNo), (o, args) =>
            {
                Finish();
            });
            builder.SetCancelable(false);
            builder.Show();
        }
        /// <summary>
        /// Opens AddPaymentActivity only when the server list itself is empty; if cards exist but
        /// all were filtered out, nothing happens here.
        /// </summary>
        void ConfirmPaymentOnNothingSelected(object sender,
            AdapterView.NothingSelectedEventArgs nothingSelectedEventArgs)
        {
            if (_creditCards.Count == 0)
            {
                var intent = new Intent(this, typeof (AddPaymentActivity));
                StartActivityForResult(intent, 1);
            }
        }

        void GetBuyerFees()
        {
            // A missing OfferListingId is sent as 0. _feeAmount is written through the out
            // parameter and is read later by GetCreditCards and LoadControls. On a failure it stays
            // null and the screen closes after the error.
            var result = FsApplication.Logic.GetBuyerFees(_offerListingInfo.OfferListingId.GetValueOrDefault(),
                _quantityVal,
                out _feeAmount);
            if (result != ReturnLookups.Success)
            {
                FsApplication.HandleIssues(this, this, result, true);
            }
        }
        /// <summary>
        /// Called from ValidateTicketChanges on the background thread, so the server call blocks
        /// that thread and only the outcome is posted to the UI. The CVV as typed is sent with the
        /// listing id, the card's settlement method id (0 when missing) and the quantity.
        /// </summary>
        void BuyTickets()
        {
            List<string> errors;
            Trade trade;
            var result = FsApplication.Logic.BuyTickets(_offerListingInfo.OfferListingId.GetValueOrDefault(),
                _chosenCard.SettlementMethodId.GetValueOrDefault(),
                _quantityVal,_cvvInput.Text,out trade, out errors);
            RunOnUiThread(() => {

                if (result == ReturnLookups.Success)
                {
                    FsApplication.ShowToast(this, "Congratulations! You have successfully bought the ticket(s)!");
                    // Result.Ok lets the calling activity know the purchase completed before this
                    // screen closes.
                    SetResult(Result.Ok);
                    Finish();
                }
                else
                {
                    _purchasing = false;
                    // Server messages are joined with single spaces into one dialog text; for
                    // example "A." and "B." show as "A. B.".
                    FsApplication.ShowExceptionDialog(this, this, string.Join(" ", errors));
                }
            });
        }

        /// <summary>
        /// Runs off the UI thread, from OnCreate's task or after OnActivityResult. Each call
        /// replaces _creditCards and rebuilds the spinner, so a newly added card can appear.
        /// </summary>
        void GetCreditCards()
        {
            var result = FsApplication.Logic.GetCreditCards(out _creditCards);
            if (result == ReturnLookups.Success)
            {
                RunOnUiThread(() =>
                {
                    // A method is listed if it is type 1 and not marked expired (a missing flag
                    // counts as not expired), or if its balance, with missing as 0, covers the
                    // whole TotalPrice. With a TotalPrice of 100, a balance of 100 is listed,
                    // while 99 is listed only if it is an unexpired type-1 card.
                    var creditCardsFiltered = _creditCards.Where(
                        c =>
                            (c.SettlementMethodType == 1 &&
                             !c.IsCreditCardExpired.GetValueOrDefault(false))
                            || (c.AccountBalance.GetValueOrDefault() >= _feeAmount.TotalPrice));

                    var creditCards = creditCardsFiltered.Select(x => x.DisplayName).ToList();
                    // The add-card entry is always last. That is why the handlers treat Count - 1
                    // as "add", and why an empty filtered list gives a one-entry spinner.
                    creditCards.Add(Resources.GetString(Resource.String.AddAnEventCreditCard));

                    var adapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerItem, creditCards);
                    adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);

                    _confirmPayment.Adapter = adapter;

                    // The default card is the first filtered one, matching spinner position 0.
                    _chosenCard = creditCardsFiltered.FirstOrDefault();

                    if (_chosenCard != null)
                    {
                        _confirmPayment.SetSelection(0);
                    }
                    else if (_confirmPayment.SelectedItemPosition == _confirmPayment.Adapter.Count - 1)
                    {
                        ShowAddCardPrompt();
                    }
                });
            }
            else
            {
                // On failure the spinner keeps whatever adapter it had, and HandleIssues is called
                // without the extra true argument used for the fee and listing failures.
                FsApplication.HandleIssues(this, this, result);
            }
        }

        /// <summary>
        /// The OfferListing extra must be present because its bytes go straight into a
        /// MemoryStream, and Quantity must be an integer string for int.Parse; only Differences is
        /// optional.
        /// </summary>
        void Initialize()
        {
            var stream = Intent.GetByteArrayExtra("OfferListing");
            _offerListingInfo =
                FsApplication.Serializer.Deserialize<OfferListingInfo>(new MemoryStream(stream));
            _eventTitle = FindViewById<TextView>(Resource.Id.EventConfirmPurchaseName);
            _eventVenue = FindViewById<TextView>(Resource.Id.EventConfirmPurchaseVenue);
            _eventDate = FindViewById<TextView>(Resource.Id.EventConfirmPurchaseDate);
            _eventNeighborhood = FindViewById<TextView>(Resource.Id.EventConfirmPurchaseNeighborhood);
            _eventSection = FindViewById<TextView>(Resource.Id.EventConfirmPurchaseSection);
            _eventRow = FindViewById<TextView>(Resource.Id.EventConfirmPurchaseRow);
            _eventPrice = FindViewById<TextView>(Resource.Id.EventConfirmPurchasePrice);
            _quantity = FindViewById<TextView>(Resource.Id.EventConfirmPurchaseQuantityVal);
            _paymentsubtotal = FindViewById<TextView>(Resource.Id.EventConfirmPurchasesubtotal);
            _paymentFee = FindViewById<TextView>(Resource.Id.EventConfirmPurchaseFee);
            _salesTax = FindViewById<TextView>(Resource.Id.EventConfirmPurchaseSalesTax);
            _salesTaxOnTickets = FindViewById<TextView>(Resource.Id.EventConfirmPurchaseSalesTaxOnTicket);
            _totalCharges = FindViewById<TextView>(Resource.Id.EventConfirmPurchaseTotalCharges);
            _confirmPayment = FindViewById<Spinner>(Resource.Id.EventConfirmPurchasePayment);
            _confirmPaymentBtn = FindViewById<Button>(Resource.Id.EventConfirmPurchaseBtn);
            _cvvGroup = FindViewById<LinearLayout>(Resource.Id.EventConfirmPurchaseCVVGroup);
            _cvvInput = FindViewById<EditText>(Resource.Id.EventConfirmPurchaseCVV);

            // PaymentMethodChanged is attached now and ConfirmPaymentOnItemSelected only in
            // LoadControls, so both run for each selection once loading has finished.
            _confirmPayment.ItemSelected += PaymentMethodChanged;
            _cvvInput.AfterTextChanged += CvvTextChanged;

            _confirmPaymentBtn.Click += ConfirmPaymentBtnOnClick;

            _quantityVal = int.Parse(Intent.GetStringExtra("Quantity"));

            var differences = Intent.GetByteArrayExtra("Differences");
            if (differences != null)
            {
                _differences = FsApplication.Serializer.Deserialize<Dictionary<string, string>>
                    (new MemoryStream(differences));
            }
        }

        /// <summary>
        /// Only the length is checked: "12" disables the button, while "123" or "1234" enables it.
        /// </summary>
        void CvvTextChanged(object sender, AfterTextChangedEventArgs e)
        {
            var cvv = e.Editable.ToString();
            _confirmPaymentBtn.Enabled = cvv != null && (cvv.Length == 3 || cvv.Length == 4);
        }

        void PaymentMethodChanged(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // The CVV group is visible for any non-negative position, including the add-card
            // entry.
            _cvvGroup.Visibility = e.Position >= 0 ? ViewStates.Visible : ViewStates.Gone;
        }
        void LoadControls()
        {
            // This runs on the background task. When the fee quote's PurchasePrice no longer
            // matches the listing's AskPrice, the listing is fetched again so the screen shows
            // current values. If that fetch fails, the listing is kept, the error closes the screen
            // and the method returns before the labels are filled and before the spinner
            // selection handlers are attached.
            if (_feeAmount.PurchasePrice != _offerListingInfo.AskPrice)
            {
                OfferListingInfo current;
                var result = FsApplication.Logic.GetOfferListing(_offerListingInfo.OfferListingId.GetValueOrDefault(),
                out current);

                if (result != ReturnLookups.Success) { FsApplication.HandleIssues(this, this, result, true); return; }
                _offerListingInfo = current;
            }

            RunOnUiThread(() =>
            {
                // Labels come from the listing, possibly refetched above; money values use the
                // current culture's currency format ("c").
                _eventTitle.Text = _offerListingInfo.Event.Name;
                _eventVenue.Text = _offerListingInfo.Event.VenueName;
                _eventDate.Text = _offerListingInfo.Event.GetFormattedDateTimeString();
                _eventNeighborhood.Text = _offerListingInfo.NeighborhoodName;
                _eventPrice.Text = _offerListingInfo.AskPrice.GetValueOrDefault().ToString("c");
                _eventRow.Text = _offerListingInfo.RowName;
                _eventSection.Text = _offerListingInfo.SectionName;
                _quantity.Text = _quantityVal.ToString();
                // The subtotal is ask price times quantity, with a missing price taken as 0; for
                // example 45 × 2 shows as 90 in currency form. Fees, taxes and the total come from
                // the quote and are not computed here.
                _paymentsubtotal.Text = (_offerListingInfo.AskPrice.GetValueOrDefault() * _quantityVal).ToString("c");
                _paymentFee.Text = _feeAmount.ConnectionFee.ToString("c");
                _salesTax.Text = _feeAmount.SalesTax.ToString("c");
                _salesTaxOnTickets.Text = _feeAmount.SalesTaxOnTickets.ToString("c");
                _totalCharges.Text = (_feeAmount.TotalPrice).ToString("c");

                _confirmPayment.NothingSelected += ConfirmPaymentOnNothingSelected;
                _confirmPayment.ItemSelected += ConfirmPaymentOnItemSelected;

                // Highlighting runs after the labels are filled, so changed values overwrite the
                // text just set.
                if (_differences != null)
                {
                    HighlightOfferChanges(_differences);
                }
            });
        }

        /// <summary>
        /// Runs on the purchase task. The listing is fetched again by id and compared with the one
        /// shown, ignoring UpdateDateTime, so a new timestamp alone does not count as a change.
        /// </summary>
        void ValidateTicketChanges(OfferListingInfo originalOfferListingInfo)
        {
            OfferListingInfo currentOfferListing;
            var result = FsApplication.Logic.GetOfferListing(originalOfferListingInfo.OfferListingId.GetValueOrDefault(),
                out currentOfferListing);
            if (result != ReturnLookups.Success)
            {
                FsApplication.HandleIssues(this, this, result);
            }

            if (currentOfferListing != null)
            {
                var differences = originalOfferListingInfo.GetOfferListingDifferences(currentOfferListing,
                    new List<string>() { "UpdateDateTime" });

                if (differences != null && differences.Count > 0)
                {
                    // OK reports Result.Ok and reopens this screen with the new listing and the
                    // changed fields. CANCEL reports Result.Canceled and goes to the event's
                    // available tickets.
                    FsApplication.ShowGeneralYesNoDialog(this, this, 
                        Resources.GetString(Resource.String.ConfirmPurchaseChangesMessage), (c, e) =>
                    {
                        SetResult(Result.Ok);
                        ReloadConfirmPurchaseActivity(currentOfferListing, _quantityVal, differences);
                    }, (c, e) =>
                    {
                        SetResult(Result.Canceled);
                        GoToAvailableTicketsActivity(currentOfferListing.Event);
                    }, Resources.GetString(Resource.String.ConfirmPurchaseChangesTitle),
                        "OK", "CANCEL");
                }
                else if (currentOfferListing.QuantityAvailable == 0)
                {
                    RunOnUiThread(() => FsApplication.ShowToast(this, Resources.GetString(Resource.String
                        .ConfirmPurchaseTicketsNoLongerAvailable)));
                    GoToAvailableTicketsActivity(originalOfferListingInfo.Event);
                }
                else
                {
                    // Only this branch buys; BuyTickets runs on this same background thread.
                    BuyTickets();
                }
            }
            else
            {
                // A null listing from the fetch is treated as no longer available, and the event
                // is taken from the listing that was shown.
                RunOnUiThread(() => FsApplication.ShowToast(this,
                    Resources.GetString(Resource.String.ConfirmPurchaseTicketsNoLongerAvailable)));
                GoToAvailableTicketsActivity(originalOfferListingInfo.Event);
            }
        }

        /// <summary>
        /// Five keys are handled: each one bolds its label and replaces the text with the
        /// dictionary value as given. Any other key, such as UpdateDateTime or a field with no
        /// label here, is skipped.
        /// </summary>
        void HighlightOfferChanges(Dictionary<string, string> difference)
        {
            if (difference != null)
            {
                foreach (var d in difference)
                {
                    switch (d.Key)
                    {
                        case "AskPrice":
                            {
                                _eventPrice.SetTypeface(null, TypefaceStyle.Bold);
                                // This replaces the currency text set in LoadControls, so the
                                // price shows as the string stored in the dictionary, not
                                // formatted with "c".
                                _eventPrice.Text = d.Value;
                                break;
                            }
                        case "QuantityAvailable":
                            {
                                _quantity.SetTypeface(null, TypefaceStyle.Bold);
                                _quantity.Text = d.Value;
                                break;
                            }
                        case "NeighborhoodName":
                            {
                                _eventNeighborhood.SetTypeface(null, TypefaceStyle.Bold);
                                _eventNeighborhood.Text = d.Value;
                                break;
                            }
                        case "SectionName":
                            {
                                _eventSection.SetTypeface(null, TypefaceStyle.Bold);
                                _eventSection.Text = d.Value;
                                break;
                            }
                        case "RowName":
                            {
                                _eventRow.SetTypeface(null, TypefaceStyle.Bold);
                                _eventRow.Text = d.Value;
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// The extras use the keys Initialize reads, with Quantity passed as a string for its
        /// int.Parse. Calling Finish right after starting the new instance leaves the reloaded
        /// screen in place of this one.
        /// </summary>
        void ReloadConfirmPurchaseActivity(OfferListingInfo currentOfferListing, int quantity,
            Dictionary<string, string> diff)
        {
            var intent = new Intent(this, typeof(ConfirmPurchaseActivity));
            intent.PutExtra("OfferListing", FsApplication.Serializer.Serialize(currentOfferListing));
            intent.PutExtra("Quantity", quantity.ToString());
            intent.PutExtra("Differences", FsApplication.Serializer.Serialize(diff));
            StartActivityForResult(intent, 99);
            Finish();
        }

        /// <summary>
        /// Serializes the event under EventConfigInfo for AvailableTicketsActivity and finishes
        /// this screen, so going back does not return to the outdated review.
        /// </summary>
        void GoToAvailableTicketsActivity(EventConfigInfo item)
        {
            var intent = new Intent(this, typeof(AvailableTicketsActivity));
            intent.PutExtra("EventConfigInfo", FsApplication.Serializer.Serialize(item));
            StartActivity(intent);
            Finish();
        }
    }
}
