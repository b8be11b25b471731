/*
 * Shows a group of tickets for one event, lets the user pick seats as toggle buttons, and submits
 * the picked tickets as a transfer, after which a second activity shows what was sent.
 * ExchangeActivity reads the group from the "GroupedTicket" intent extra, builds the header and
 * seat buttons in LoadUi, and on confirm gathers the checked buttons into a TransferInfo in
 * ConfirmClicked. startExchangeProcess runs on a background task, attaches the first stored card
 * and calls the transfer. On success it serializes both objects into extras for
 * ExchangeConfirmationActivity, which shows the event header and the transferred seats and closes
 * on Done.
 */
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;


using CyraNia.F.Services.Event;

namespace Cyrania
{
    [Activity(Label = "ExchangeActivity")]
    public class ExchangeActivity : CyraniaActivity
    {
        private LinearLayout _displayseats;
        private TextView _seatsLabel;
        private Button _confirmListing;
        /// <summary>
        /// Group passed in by the caller; LoadUi reads header fields from its first ticket, so an
        /// empty Tickets list makes First() throw.
        /// </summary>
        private GroupedTicketInfo _tickets;
        /// <summary>
        /// Built fresh on each confirm tap and read afterwards by startExchangeProcess on another
        /// thread.
        /// </summary>
        private CyraNia.F.Services.Transfer.TransferInfo _transferInfo;
        /// <summary>
        /// Running count of checked seat buttons, kept at zero or above; ConfirmClicked reads the
        /// buttons themselves rather than this count.
        /// </summary>
        private int _noOfSeatsSelected;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.ExchangeLayout);

            // The extra holds the serializer's bytes for the group; a missing extra gives a null
            // array, and building the MemoryStream throws before any UI is set up.
            _tickets = FsApplication.Serializer.Deserialize<GroupedTicketInfo>(new System.IO.MemoryStream(this.Intent.GetByteArrayExtra("GroupedTicket")));

            EnableDeepMenu();

            ShowLoading("Loading...");

            // The task only posts LoadUi to the UI thread; the continuation then hides the loading
            // indicator.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
                                                         {
                                                             this.RunOnUiThread(LoadUi);
                                                         }).ContinueWith((res) =>
                                                                         {
                                                                             HideLoading();
                                                                         });
        }

        private void LoadSeats()
        {
            foreach (TicketInfo ticket in _tickets.Tickets)
            {
                // One button per ticket; the seat text is also how ConfirmClicked maps a checked
                // button back to its ticket, so seat strings need to be distinct within the group.
                ToggleButton button = new ToggleButton(this)
                {
                    Focusable = true,
                    Text = ticket.Seat,
                };

                button.SetWidth(30);
                // TextOn and TextOff both carry the seat so the label stays the same when toggled,
                // since a ToggleButton otherwise shows its on/off texts in place of Text.
                button.TextOn = ticket.Seat;
                button.TextOff = ticket.Seat;

                button.Click += (sender, args) =>
                                {
                                    if (button.Checked)
                                    {
                                        _noOfSeatsSelected += 1;
                                    }
                                    else
                                    {
                                        // Click reports the state after toggling, so an unchecked
                                        // button lowers the count; the guard keeps it from
                                        // dropping below zero.
                                        if (_noOfSeatsSelected != 0)
                                        {
                                            _noOfSeatsSelected -= 1;
                                        }
                                    }
                                };

                // Each button is added on the UI thread; when LoadSeats already runs there, as it
                // does from LoadUi, the action runs at once.
                this.RunOnUiThread(() =>
                                   {
                                       _displayseats.AddView(button);
                                       _displayseats.Invalidate();
                                   });
            }
        }

        private void LoadUi()
        {
            FindViewById<TextView>(Resource.Id.offerLabel).Text = _tickets.Event.Name;

            FindViewById<TextView>(Resource.Id.evneTVenueName).Text = _tickets.Event.VenueName;
            FindViewById<TextView>(Resource.Id.eventDateTime).Text = _tickets.Event.GetFormattedDateTimeString();
            // Neighborhood, section and row are read from the first ticket only and shown for the
            // whole group.
            FindViewById<TextView>(Resource.Id.neighborhood).Text = GetString(Resource.String.neighborhood) + _tickets.Tickets.First().Neighborhood;

            FindViewById<TextView>(Resource.Id.section).Text = GetString(Resource.String.section) + _tickets.Tickets.First().Section;

            FindViewById<TextView>(Resource.Id.row).Text = GetString(Resource.String.row) + _tickets.Tickets.First().Row;

            // Lists every seat in the group, e.g. seats 12, 13 and 14 give "Seat(s):12,13,14".
            FindViewById<TextView>(Resource.Id.tvSeats).Text = $"Seat(s):{string.Join(",", _tickets.Tickets.Select(x => x.Seat))}";
            _displayseats = (LinearLayout)FindViewById(Resource.Id.ticketSelectSeats);
            _seatsLabel = FindViewById<TextView>(Resource.Id.seatslabel);

            FindViewById<TextView>(Resource.Id.seatsSelectedLabel);

            _confirmListing = FindViewById<Button>(Resource.Id.listingConfirm);

            LoadSeats();
            // The handler is attached only after the seat buttons exist, since ConfirmClicked
            // walks them.
            _confirmListing.Click += ConfirmClicked;
        }

        private void ConfirmClicked(object sender, System.EventArgs e)
        {
            // The recipient fields below are fixed values, and both fee fields are zero.
            _transferInfo = new CyraNia.F.Services.Transfer.TransferInfo();

            _transferInfo.ToFirstName = "Sample";
            _transferInfo.ToLastName = "Partner";
            _transferInfo.ToEmailAddress = "exchange@partner.example";
            _transferInfo.ToMessage = "";
            _transferInfo.Event = _tickets.Event;
            _transferInfo.TransferConnectionFee = 0;
            _transferInfo.SalesTaxOnFee = 0;
            _transferInfo.Tickets = new List<TicketInfo>();

            var ticketIds = new List<string>();

            // Walks the seat container's children in display order, skipping anything that is not
            // a ToggleButton, and keeps only checked ones.
            for (int i = 0; i < _displayseats.ChildCount; i++)
            {
                View view = _displayseats.GetChildAt(i);

                if (view is ToggleButton)
                {
                    ToggleButton button = view as ToggleButton;

                    if (button.Checked)
                    {
                        var ticket = button.Text;

                        // List.Find returns the first ticket whose seat equals the button's text,
                        // or null if none matches.
                        _transferInfo.Tickets.Add(_tickets.Tickets.Find((x) =>
                                                                        {
                                                                            return x.Seat == ticket;
                                                                        }));

                        // A null TicketId becomes 0; picked tickets 501 and 502 give "501,502",
                        // and with nothing checked the string is empty.
                        ticketIds.Add(_tickets.Tickets.Find((x) =>
                                                            {
                                                                return x.Seat == ticket;
                                                            }).TicketId.GetValueOrDefault().ToString());
                    }
                }
            }

            _transferInfo.TicketIds = string.Join(",", ticketIds);

            // The transfer runs off the UI thread, so _transferInfo must be complete before this
            // call.
            System.Threading.Tasks.Task.Factory.StartNew(startExchangeProcess);
        }

        private void startExchangeProcess()
        {
            ShowLoading("Loading...");

            List<CyraNia.F.Services.Account.SettlementMethodInfo> cards = new List<CyraNia.F.Services.Account.SettlementMethodInfo>();

            FsApplication.Logic.GetCreditCards(out cards);

            // Takes the first card; with no cards on file the transfer is tried without one, and
            // the server's answer is shown below.
            CyraNia.F.Services.Account.SettlementMethodInfo card = cards.FirstOrDefault();

            _transferInfo.SettlementMethodId = card?.SettlementMethodId;

            List<string> messages = new List<string>();
            // Tranfer returns a status and fills messages; any status other than Success shows
            // those messages joined by spaces.
            var res = FsApplication.Logic.Tranfer(_transferInfo, out messages);

            this.HideLoading();

            if (res != Zennerio.Mobile.Api.ReturnValues.ReturnLookups.Success)
            {
                FsApplication.ShowExceptionDialog(this, this, "Error initiating the NFL Exchange process. " + string.Join(" ", messages), false);
            }
            else
            {
                Intent nextScreenIntent = new Intent(this, typeof(ExchangeConfirmationActivity));

                // Both objects go to the confirmation screen as serialized bytes under the keys it
                // reads back.
                nextScreenIntent.PutExtra("TransferInfo", FsApplication.Serializer.Serialize(_transferInfo));
                nextScreenIntent.PutExtra("GroupedTicket", FsApplication.Serializer.Serialize(_tickets));
                nextScreenIntent.SetFlags(ActivityFlags.ReorderToFront); // Clear this activity from the Activity stack.
                this.StartActivity(nextScreenIntent);
            }
        }
    }

    [Activity(Label = "ExchangeConfirmationActivity")]
    public class ExchangeConfirmationActivity : CyraniaActivity
    {
        private GroupedTicketInfo _tickets;
        private CyraNia.F.Services.Transfer.TransferInfo _transferInfo;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.ExchangeConfirmationLayout);

            _tickets = FsApplication.Serializer.Deserialize<GroupedTicketInfo>(new System.IO.MemoryStream(this.Intent.GetByteArrayExtra("GroupedTicket")));
            // Both extras must be present; the seat list comes from the transfer, while the header
            // comes from the full group.
            _transferInfo = FsApplication.Serializer.Deserialize<CyraNia.F.Services.Transfer.TransferInfo>(new System.IO.MemoryStream(this.Intent.GetByteArrayExtra("TransferInfo")));

            EnableDeepMenu();

            ShowLoading("Loading...");

            System.Threading.Tasks.Task.Factory.StartNew(() =>
                                                         {
                                                             this.RunOnUiThread(LoadUi);
                                                         }).ContinueWith((res) =>
                                                                         {
                                                                             HideLoading();
                                                                         });
        }

        private void LoadUi()
        {
            FindViewById<TextView>(Resource.Id.offerLabel).Text = _tickets.Event.Name;

            FindViewById<TextView>(Resource.Id.evneTVenueName).Text = _tickets.Event.VenueName;
            FindViewById<TextView>(Resource.Id.eventDateTime).Text = _tickets.Event.GetFormattedDateTimeString();
            FindViewById<TextView>(Resource.Id.neighborhood).Text = GetString(Resource.String.neighborhood) + _tickets.Tickets.First().Neighborhood;

            FindViewById<TextView>(Resource.Id.section).Text = GetString(Resource.String.section) + _tickets.Tickets.First().Section;

            FindViewById<TextView>(Resource.Id.row).Text = GetString(Resource.String.row) + _tickets.Tickets.First().Row;

            // Shows only the seats that were transferred, not every seat in the group.
            FindViewById<TextView>(Resource.Id.tvSeats).Text = $"Seat(s):{string.Join(",", _transferInfo.Tickets.Select(x => x.Seat))}";

            FindViewById<TextView>(Resource.Id.seatsSelectedLabel);

            FindViewById<Button>(Resource.Id.exchangeDone).Click += DoneButtonClicked;
        }

        private void DoneButtonClicked(object sender, System.EventArgs e)
        {
            // Done closes this screen and returns to whatever is below it in the task.
            this.Finish();
        }
    }
}
