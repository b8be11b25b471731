/*
 * Shows a summary of a pending ticket transfer and sends it when the member confirms. OnCreate
 * deserializes the TransferInfo from an intent extra. It then fetches the transfer fee and the
 * member's saved payment methods on one worker task, in that order, before LoadUi fills the screen
 * on the UI thread. LoadUi shows the event, seats, recipient and fee figures, builds the
 * payment-method spinner from _creditCards and wires the confirm button. ConfirmTransfer submits
 * the transfer and, on success, returns Result.Ok and closes the screen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyraNia.F.Services.Account;
using CyraNia.F.Services.Event;
using CyraNia.F.Services.Transfer;

using Zennerio.Mobile.Api;
using static Zennerio.Mobile.Api.ReturnValues;

namespace Cyrania.Activities.Account
{
    [Activity(Label = "Preview Transfer", ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenLayout, ScreenOrientation = ScreenOrientation.Portrait)]
    public class PreviewTransferActivity : CyraniaActivity
    {
        /// <summary>
        /// Filled by GetPaymentMethods and read by LoadUi for the spinner labels.
        /// </summary>
        private List<SettlementMethodInfo> _creditCards;
        private bool _madeTransfer;
        private TransferInfo _transferInfo;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.activity_preview_transfer);
            _transferInfo = FsApplication.Serializer.Deserialize<TransferInfo>(new MemoryStream(Intent.GetByteArrayExtra("TransferInfo")));
            ShowLoading("Loading...");
            EnableDeepMenu();
            // Both fetches run in sequence on one worker; the continuation runs even if either
            // throws, so LoadUi still executes.
            Task.Factory.StartNew(() =>
            {
                GetFees();
                GetPaymentMethods();
            }).ContinueWith(res =>
            {
                RunOnUiThread(LoadUi);
                HideLoading();
            });
        }

        private void ConfirmTransfer(object sender, System.EventArgs eventArgs)
        {
            var errorMessages = new System.Collections.Generic.List<string>();
            // On failure the out messages are joined with spaces into one dialog; on success the
            // result is set before Finish so the caller sees Ok.
            var response = FsApplication.Logic.Tranfer(_transferInfo, out errorMessages);
            if (response == ReturnLookups.Success)
            {
                FsApplication.ShowToast(this, "Your tickets have been successfully transferred");
                _madeTransfer = true;
                this.SetResult(Result.Ok);
                this.Finish();
            }
            else
            {
                FsApplication.ShowExceptionDialog(this, this, string.Join(" ", errorMessages));
            }
        }

        private void GetFees()
        {
            string fee;
            // The fee comes back as a ready-made string and is written straight into the total-fee
            // field; the write is posted to the UI thread because this runs on the worker.
            var response = FsApplication.Logic.GetTransferFees(_transferInfo, out fee);
            if (response == ReturnLookups.Success)
                RunOnUiThread(() =>
                FindViewById<TextView>(Resource.Id.txt_total_fee).Text = fee);
            else
                FsApplication.HandleIssues(this, this, response);
        }

        private void GetPaymentMethods()
        {
            var response = FsApplication.Logic.GetCreditCards(out _creditCards);
            if (response != ReturnLookups.Success)
                FsApplication.HandleIssues(this, this, response);
        }

        private void LoadUi()
        {
            FindViewById<TextView>(Resource.Id.txt_event_name).Text = _transferInfo.Event.Name;
            FindViewById<TextView>(Resource.Id.txt_event_venue).Text = _transferInfo.Event.VenueName;
            FindViewById<TextView>(Resource.Id.txt_event_datetime).Text = _transferInfo.Event.GetFormattedDateTimeString();

            // Location fields come from the first ticket, so the transfer must hold at least one
            // ticket.
            FindViewById<TextView>(Resource.Id.txt_neighborhood).Text = GetString(Resource.String.txt_neighborhood) + _transferInfo.Tickets.First().Neighborhood;
            FindViewById<TextView>(Resource.Id.txt_section).Text = GetString(Resource.String.txt_section) + _transferInfo.Tickets.First().Section;
            FindViewById<TextView>(Resource.Id.txt_row).Text = GetString(Resource.String.txt_row) + _transferInfo.Tickets.First().Row;
            FindViewById<TextView>(Resource.Id.txt_seat).Text = FormatSeats(_transferInfo);

            // The format puts the first name before the last, although the arguments are passed
            // last-name first; e.g. last B, first A gives "A B".
            FindViewById<TextView>(Resource.Id.txt_name).Text = string.Format("{1} {0}", _transferInfo.ToLastName, _transferInfo.ToFirstName);
            FindViewById<TextView>(Resource.Id.txt_name).Invalidate();
            FindViewById<TextView>(Resource.Id.txt_email).Text = _transferInfo.ToEmailAddress;
            FindViewById<TextView>(Resource.Id.txt_email).Invalidate();
            FindViewById<TextView>(Resource.Id.txt_message).Text = _transferInfo.ToMessage;
            // A null fee or tax amount shows as zero in currency format.
            FindViewById<TextView>(Resource.Id.txt_transfer_fee).Text = (_transferInfo.TransferConnectionFee ?? 0).ToString("C");
            FindViewById<TextView>(Resource.Id.txt_tax_on_fee).Text = (_transferInfo.SalesTaxOnFee ?? 0).ToString("C");
            // _creditCards is filled by GetPaymentMethods; GetCreditCards hands back an empty list
            // when that call fails.
            var spinnerAdapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, _creditCards.Select(x => x.DisplayName).ToList());
            spinnerAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            FindViewById<Spinner>(Resource.Id.spn_payment_method).Adapter = spinnerAdapter;
            // With a zero connection fee the spinner is made Invisible and keeps its space in the
            // layout; a null fee does not equal 0 and leaves it visible.
            if (_transferInfo.TransferConnectionFee == 0)
                FindViewById<Spinner>(Resource.Id.spn_payment_method).Visibility = ViewStates.Invisible;
            FindViewById<Button>(Resource.Id.btn_confirm_transfer).Click += ConfirmTransfer;

        }

        private string FormatSeats(TransferInfo transferInfo)
        {
            var label = GetString(Resource.String.txt_seat);
            // Tickets with a null or empty seat are skipped, e.g. seats "", "7", "8" give "7,8";
            // if none remain, the general-admission string is shown instead.
            var seat = string.Join(",", transferInfo.Tickets.Where(t => !string.IsNullOrEmpty(t.Seat)).Select(t => t.Seat));
            return label + (string.IsNullOrEmpty(seat) ? GetString(Resource.String.txt_seat_ga) : seat);
        }
    }
}
