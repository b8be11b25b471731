/*
 * Lets the user pick seats from one group of tickets and name a recipient, then hands the transfer
 * to a preview screen. Initialize deserializes the GroupedTicketInfo from the "GroupedTicket"
 * extra, fills the event header and wires the views. LoadData then fetches the buddy list on a
 * background task, and LoadUi fills the spinner and seat toggles on the UI thread. The recipient
 * fields can be filled from a buddy in the spinner, from a picked device contact (request 999), or
 * typed by hand. PreviewBtnOnClick validates, collects the checked seats into a TransferInfo and
 * starts PreviewTransferActivity with request 123; an Ok result raises the static Finished event
 * and closes this screen.
 */
namespace Cyrania.Activities.Account
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using Account;

    using Android.App;
    using Android.Content;
    using Android.Content.PM;
    using Android.Database;
    using Android.Net;
    using Android.OS;
    using Android.Provider;
    using Android.Views;
    using Android.Widget;

    using CyraNia.F.Services.Account;
    using CyraNia.F.Services.Event;
    using CyraNia.F.Services.Transfer;

    using static Zennerio.Mobile.Api.ReturnValues;


    [Activity(Label = "Transfer Ticket", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenLayout, ScreenOrientation = ScreenOrientation.Portrait)]
    public class TransferTicketActivity : CyraniaActivity
    {
        /// <summary>
        /// Column names of the Android contacts provider's Contacts table, used to read the row
        /// returned by the contact picker.
        /// </summary>
        public static class ContactColumns
        {
            public static readonly string DISPLAY_NAME = "display_name";
            public static readonly string DISPLAY_NAME_SOURCE = "display_name_source";
            public static readonly string ID = "_id";
            public static readonly string HAS_EMAIL = "has_email";
            public static readonly string HAS_PHONE = "has_phone_number";

        }

        /// <summary>
        /// Values of the provider's display_name_source column, which tells where a contact's
        /// display name came from. Only STRUCTURED_NAME is compared, to decide whether the name can
        /// be split into first and last.
        /// </summary>
        public static class DisplayNameSources
        {
            public static readonly int STRUCTURED_NAME = 40;
            public static readonly int NICKNAME = 35;
            public static readonly int ORGANIZATION = 30;
            public static readonly int PHONE = 20;
            public static readonly int EMAIL = 10;
            public static readonly int UNDEFINED = 0;
            public static readonly int UNKNOWN = -1;
        }

        /// <summary>
        /// Because this event is static, a subscriber attached from elsewhere hears any instance of
        /// this activity finish after a successful preview; ChildFinished raises it.
        /// </summary>
        public static EventHandler Finished;
        
        /// <summary>
        /// Filled by LoadData on a background task and read by LoadUi and the spinner handler;
        /// spinner position p maps to _buddies[p - 1].
        /// </summary>
        private List<BuddyInfo> _buddies;
        private LinearLayout _displayseats;
        private Button _mycontactsBtn;
        private Button _previewBtn;
        private Spinner _recenttransferspinner;
        private TextView _registeremail;
        private TextView _registerfirstname;
        private TextView _registerlastname;
        private TextView _registermessage;
        /// <summary>
        /// Deserialized from the intent in Initialize; its Tickets supply both the header's seat
        /// details and the seat toggles.
        /// </summary>
        private GroupedTicketInfo _tickets;

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode == 123)
            {
                if (resultCode == Result.Ok)
                {
                    // A successful preview closes this screen too (raising Finished), so the user
                    // does not return to an already transferred selection.
                    ChildFinished(this, null);
                }
            }

            // Result of the contact picker started by MycontactsBtnClick; data.Data is the chosen
            // contact's URI.
            if (requestCode == 999)
            {
                if (resultCode == Result.Ok)
                {
                    // A null projection returns every column, which the cursor helpers then look
                    // up by name.
                    ICursor c = ContentResolver.Query(data.Data, null, null, null, null);
                    if (c != null && c.MoveToFirst())
                    {
                        string name = "Unknown";
                        string id = "-1";
                        int hasEmail = -1;

                        // The previous recipient is cleared first, so a contact with no structured
                        // name or email leaves the fields empty instead of mixing with an earlier
                        // choice.
                        ClearFields();

                        // The helpers return null or -1 for a missing column, so the name falls
                        // back to "N/A" and the id to "-1".
                        name = GetStringFromCursor(c, ContactColumns.DISPLAY_NAME) ?? "N/A";
                        id = GetStringFromCursor(c, ContactColumns.ID) ?? "-1";
                        hasEmail = GetIntFromCursor(c, ContactColumns.HAS_EMAIL);

                        // Only a name built from structured name parts is split into first and
                        // last; names taken from a nickname, organization, phone or email source
                        // are not copied.
                        if (GetIntFromCursor(c, ContactColumns.DISPLAY_NAME_SOURCE) == DisplayNameSources.STRUCTURED_NAME)
                        {
                            if (name != null)
                            {
                                UpdateFirstLastNameViews(name);
                            }
                        }

                        // The email lookup runs only for a real contact id whose has_email flag is
                        // 1; a missing column gives -1, which skips it.
                        if (id != "-1" && hasEmail == 1)
                        {
                            UpdateEmailAddressView(id);
                        }
                        
                    }
                    // The cursor is closed whether or not a row was found.
                    if (c != null) c.Close();
                }
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.transferticket);

            // Initialize must run before the background load, because LoadUi uses the spinner and
            // seat container that Initialize binds.
            Initialize();

            EnableDeepMenu();

            ShowLoading("Loading...");

            // LoadData runs off the UI thread. With no continuation options, the continuation runs
            // whether LoadData succeeded or threw, and it hands the view work back through
            // RunOnUiThread.
            Task.Factory.StartNew(LoadData)
                .ContinueWith(res =>
                              {
                                  RunOnUiThread(LoadUi);

                                  HideLoading();
                              });
        }

        /// <summary>
        /// Raises Finished for any subscribers, then closes this activity.
        /// </summary>
        private void ChildFinished(object sender, EventArgs eventArgs)
        {
            if (Finished != null)
            {
                Finished(this, null);
            }
         
            Finish();
        }

        /// <summary>
        /// The message field is not cleared, so a typed message survives a change of recipient.
        /// </summary>
        private void ClearFields()
        {
            FindViewById<TextView>(Resource.Id.registerfirstname).Text = string.Empty;
            FindViewById<TextView>(Resource.Id.registerlastname).Text = string.Empty;
            FindViewById<TextView>(Resource.Id.registeremail).Text = string.Empty;
        }

        private void Initialize()
        {
            // The "GroupedTicket" extra is required: a missing extra gives a null array, which the
            // MemoryStream constructor rejects with an exception.
            _tickets = FsApplication.Serializer.Deserialize<GroupedTicketInfo>(new System.IO.MemoryStream(Intent.GetByteArrayExtra("GroupedTicket")));

            FindViewById<TextView>(Resource.Id.inventory_event_name).Text = _tickets.Event.Name;

            FindViewById<TextView>(Resource.Id.inventory_event_venue).Text = _tickets.Event.VenueName;
            FindViewById<TextView>(Resource.Id.inventory_event_date).Text = _tickets.Event.GetFormattedDateTimeString();

            // Neighborhood, section and row come from the first ticket, so the group must hold at
            // least one ticket (First throws on an empty list), and these values are shown as
            // shared by the whole group.
            FindViewById<TextView>(Resource.Id.inventory_event_neighborhood).Text = GetString(Resource.String.neighborhood) + _tickets.Tickets.First().Neighborhood;
            FindViewById<TextView>(Resource.Id.inventory_event_section).Text = GetString(Resource.String.section) + _tickets.Tickets.First().Section;
            FindViewById<TextView>(Resource.Id.inventory_event_row).Text = GetString(Resource.String.row) + _tickets.Tickets.First().Row;

            _registerfirstname = (TextView)FindViewById(Resource.Id.registerfirstname);
            _registerlastname = (TextView)FindViewById(Resource.Id.registerlastname);
            _registeremail = (TextView)FindViewById(Resource.Id.registeremail);
            _registermessage = (TextView)FindViewById(Resource.Id.registermessage);
            _recenttransferspinner = (Spinner)FindViewById(Resource.Id.recentTransferSpinner);
            _recenttransferspinner.ItemSelected += TransferTicketActivityItemSelected;

            _mycontactsBtn = (Button)FindViewById(Resource.Id.MyContactsLookupBtn);

            _mycontactsBtn.Click += MycontactsBtnClick;

            _displayseats = (LinearLayout)FindViewById(Resource.Id.displayseats);

            _previewBtn = FindViewById<Button>(Resource.Id.previewBtn);
            _previewBtn.Click += PreviewBtnOnClick;
        }

        private void LoadData()
        {
            // Fills _buddies through the out parameter; a failed result is passed to HandleIssues
            // while still on the background thread.
            ReturnLookups result = FsApplication.Logic.GetMyBuddyList(out _buddies);
            if (result != ReturnLookups.Success)
                FsApplication.HandleIssues(this, this, result);
        }

        private void LoadSeats()
        {
            // Adds one toggle per ticket, in the group's order.
            foreach (var ticket in _tickets.Tickets)
            {
                // The ticket id is stored in Tag, or null for a ticket without one, so
                // PreviewBtnOnClick can map a checked toggle back to its ticket.
                var toggle = new ToggleButton(this)
                {
                    Focusable = true,
                    Text = ticket.Seat,
                    Tag = ticket.TicketId.HasValue ? (Java.Lang.Object)ticket.TicketId.Value : null,
                };
                // SetWidth takes pixels, so this is 30 raw pixels rather than density-independent
                // units.
                toggle.SetWidth(30);
                // TextOn and TextOff are both the seat label, so the text never changes and only
                // the checked state shows the selection.
                toggle.TextOn = ticket.Seat;
                toggle.TextOff = ticket.Seat;

                _displayseats.AddView(toggle);
            }
        }

        private void LoadUi()
        {
            // Index 0 holds the "Buddies" placeholder, so buddy i sits at spinner position i + 1.
            var buddies = _buddies.Select(x => x.DisplayName).ToList();
            buddies.Insert(0, "Buddies");

            var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, buddies);
            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            _recenttransferspinner.Adapter = adapter;

            // Seat toggles are added only once the buddy list load has finished.
            LoadSeats();
        }

        private void MycontactsBtnClick(object sender, EventArgs eventArgs)
        {
            var contactPickerIntent = new Intent(Intent.ActionPick, ContactsContract.Contacts.ContentUri);
            // Request code 999 routes the picked contact to OnActivityResult.
            StartActivityForResult(contactPickerIntent, 999);
        }

        private void PreviewBtnOnClick(object sender, EventArgs eventArgs)
        {
            if (!ValidateUi())
                return;

            var transferInfo = new TransferInfo
                                   {
                                       ToFirstName =  _registerfirstname.Text,
                                       ToLastName = _registerlastname.Text,
                                       ToEmailAddress = _registeremail.Text,
                                       ToMessage = _registermessage.Text,
                                   };

            List<string> ids = new List<string>();
            transferInfo.Tickets = new List<TicketInfo>();
            // Only checked ToggleButton children count; other views in the container are skipped.
            for (int i = 0; i < _displayseats.ChildCount; i++)
            {
                var child = _displayseats.GetChildAt(i);
                if (child is ToggleButton)
                {
                    var toggle = (child as ToggleButton);
                    if (toggle.Checked)
                    {
                        // The tag is read back as a string and matched to the ticket whose
                        // TicketId.ToString() equals it.
                        var ticket = (string)toggle.Tag;
                        transferInfo.Tickets.Add(_tickets.Tickets.Find(x => x.TicketId.ToString() == ticket));
                        ids.Add(ticket);
                    }
                }
            }

            // The ids are comma-joined in seat order; for example, tags "101" and "102" give
            // "101,102".
            transferInfo.TicketIds = string.Join(",", ids);
            transferInfo.Event = _tickets.Event;

            var intent = new Intent(this, typeof(PreviewTransferActivity));
            // The transfer travels to the preview screen in serialized form under the
            // "TransferInfo" key.
            intent.PutExtra("TransferInfo", FsApplication.Serializer.Serialize(transferInfo));

            // Request code 123 means an Ok result from the preview closes this screen as well.
            StartActivityForResult(intent, 123);
        }

        private void TransferTicketActivityItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // Position 0 is the placeholder. Ignoring it also keeps the SetSelection(0) reset in
            // UpdateFirstLastNameViews from wiping fields just filled from a contact.
            if (e.Position == 0)
                return;

            ClearFields();

            // The position is offset by one for the placeholder, so position 3 gives _buddies[2].
            var buddy = _buddies.ElementAt(e.Position - 1);

            FindViewById<TextView>(Resource.Id.registerfirstname).Text = buddy.FirstName;
            FindViewById<TextView>(Resource.Id.registerlastname).Text = buddy.LastName;
            FindViewById<TextView>(Resource.Id.registeremail).Text = buddy.EmailAddress;
        }

        private bool ValidateUi()
        {
            // One builder serves every failure; its Dismiss button only closes the dialog.
            var builder = new AlertDialog.Builder(this);
            builder.SetNegativeButton("Dismiss", delegate { return; });

            // Names are tested only for null or empty, so whitespace counts as a name. Focus goes
            // to the first empty name field.
            if (string.IsNullOrEmpty(_registerfirstname.Text) || string.IsNullOrEmpty(_registerlastname.Text))
            {
                builder.SetMessage(Resource.String.registerinvalidname);
                if (string.IsNullOrEmpty(_registerfirstname.Text))
                {
                    _registerfirstname.RequestFocus();
                }
                else
                {
                    _registerlastname.RequestFocus();
                }
                builder.Show();
                return false;
            }

            // The email is trimmed before the format check.
            if (!_registeremail.Text.Trim().IsAnEmail())
            {
                builder.SetMessage(Resource.String.registeremailinvalid);
                builder.Show();
                _registeremail.RequestFocus();
                return false;
            }

            // This uses the same scan as PreviewBtnOnClick: at least one checked toggle is
            // required.
            bool hasTicket = false;
            for (int i = 0; i < _displayseats.ChildCount; i++)
            {
                var child = _displayseats.GetChildAt(i);
                if (child is ToggleButton)
                {
                    var toggle = (child as ToggleButton);
                    if (toggle.Checked)
                    {
                        hasTicket = true;
                    }
                }
            }

            if (!hasTicket)
            {
                builder.SetMessage("Please choose at least one seat for transfer...");
                builder.Show();
                return false;
            }

            return true;
        }

        private void UpdateFirstLastNameViews(string name)
        {
            if (name != null)
            {
                RunOnUiThread(() =>
                 {
                    // Resets the spinner to the placeholder so it no longer shows a buddy once a
                    // contact has been chosen.
                    _recenttransferspinner.SetSelection(0, false);

                    ClearFields();

                    // The name is split on single spaces, keeping only the first and last pieces:
                    // "Jo Ann Lee" gives "Jo" and "Lee", dropping the middle. A trailing space
                    // makes the last piece empty.
                    if (name.Contains(" "))
                    {
                        string firstName = name.Split(new[] { ' ' }).First();
                        string lastName = name.Split(new[] { ' ' }).Last();

                        FindViewById<TextView>(Resource.Id.registerfirstname).Text = firstName;
                        FindViewById<TextView>(Resource.Id.registerlastname).Text = lastName;
                    }
                    else if (!name.IsAnEmail())
                    {
                        // A single word that passes the email check is not used as a first name,
                        // so both name fields stay empty.
                        FindViewById<TextView>(Resource.Id.registerfirstname).Text = name;     
                    }

                 });
            }
        }

        private void UpdateEmailAddressView(string id)
        {
            // In the Email data table, data1 holds the address and data2 its type.
            string[] projection = new[] { "data1", "data2" };

            // Selects the email rows that belong to the picked contact id; only the first row is
            // read.
            var emailCursor = ContentResolver.Query(ContactsContract.CommonDataKinds.Email.ContentUri, projection, ContactsContract.CommonDataKinds.Email.InterfaceConsts.ContactId + " = ?", new[] { id }, null);
            if (emailCursor != null && emailCursor.MoveToFirst())
            {
                var contactEmailColumnIndex = emailCursor.GetColumnIndex(projection[0]);
                var contactTypeColumnIndex = emailCursor.GetColumnIndex(projection[1]);

                // This is called from OnActivityResult on the UI thread, where RunOnUiThread runs
                // the action at once, so the cursor is read before the Close below.
                RunOnUiThread(() =>
                 {
                    FindViewById<TextView>(Resource.Id.registeremail).Text = emailCursor.GetString(contactEmailColumnIndex);
                 });
            }
            if (emailCursor != null) emailCursor.Close();

        }

        /// <summary>
        /// Returns null when the column is absent from the cursor.
        /// </summary>
        private string GetStringFromCursor(ICursor cursor, string columnname)
        {
            int index = -1;
            string val = null;

            index = cursor.GetColumnIndex(columnname);

            if (index != -1)
            {
                val = cursor.GetString(index);
            }

            return val;
        }

        /// <summary>
        /// Returns -1 when the column is absent, and -1 never equals any of the flags or sources it
        /// is compared against here.
        /// </summary>
        private int GetIntFromCursor(ICursor cursor, string columnname)
        {
            int index = -1;
            int val = -1;

            index = cursor.GetColumnIndex(columnname);

            if (index != -1)
            {
                val = cursor.GetInt(index);
            }

            return val;
        }
    }
}
