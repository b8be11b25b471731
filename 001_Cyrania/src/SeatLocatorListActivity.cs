/*
 * Lists every ticket of the current event, one row per seat, sorted by section, row and seat.
 * OnCreate reads the event and its ticket groups from static FlashInfo fields set elsewhere, fills
 * the title, date and venue views, then flattens all groups into one sorted list for
 * SeatLocatorListAdapter. The adapter reuses recycled row views and shows a second line of
 * external seat information only when the ticket has one. If FlashInfo.eventConfigInfo is null
 * nothing is filled in, the list included.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cyrania;
using CyraNia.F.Services.Event;
using CyraniaActivity = Cyrania.CyraniaActivity;

namespace Cyrania
{
    [Activity(Label = "SeatLocatorListActivity", Theme = "@android:style/Theme.NoTitleBar", ClearTaskOnLaunch = true, ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.ScreenLayout | ConfigChanges.KeyboardHidden | ConfigChanges.Orientation)]
    public class SeatLocatorListActivity : CyraniaActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.SeatLocatorListLayout);

            EventConfigInfo info = FlashInfo.eventConfigInfo;

            List<GroupedTicketInfo> listings = FlashInfo.ticketInfoList;

            if (info != null)
            {
                TextView titleView = FindViewById<TextView>(Resource.Id.eventTitleEventView);

                if (titleView != null)
                {
                    titleView.Text = info.Name;
                }

                TextView dateView = FindViewById<TextView>(Resource.Id.eventDateEventView);

                if (dateView != null)
                {
                    // The formatted date is followed by the time zone label after a single space.
                    dateView.Text = info.EventLocalStartDateTime.GetFSDisplayString() + " " + info.TimeZoneDisplay;
                }

                TextView venueView = FindViewById<TextView>(Resource.Id.eventVenueView);

                if (venueView != null)
                {
                    venueView.Text = info.VenueName;
                }

                // Each view lookup is null-checked, so a layout lacking one of these views still
                // loads.
                ListView vw = FindViewById<ListView>(Resource.Id.seatLocatorListView);

                if (vw != null)
                {
                    // Orders sections by name, rows and seats by NumericValue, so seat "9" sorts
                    // before "10". Throws if ticketInfoList is null.
                    var listItems = listings.SelectMany(g => g.Tickets).ToList().OrderBy(o => o.Section).ThenBy(r => SystemExtensionHelper.NumericValue(r.Row ?? string.Empty)).ThenBy(s => SystemExtensionHelper.NumericValue(s.Seat ?? string.Empty)).ToList();

                    vw.Adapter = new SeatLocatorListAdapter(listItems, this);
                }
            }
        }
    }

    /// <summary>
    /// Adapter for the seat locator list
    /// </summary>
    public class SeatLocatorListAdapter : BaseAdapter<TicketInfo>
    {
        /// <summary>
        /// Sorted list built by the activity; its indexes are the row positions.
        /// </summary>
        private List<TicketInfo> _ticketInfoList;
        private Activity _context;

        /// <summary>
        /// Constructor that takes a list of TicketInfo and the binding Activity as a parameter
        /// </summary>
        /// <param name="ticketInfoList"></param>
        /// <param name="context"></param>
        public SeatLocatorListAdapter(List<TicketInfo> ticketInfoList, Activity context)
        {
            // The adapter keeps the caller's list reference rather than a copy.
            _ticketInfoList = ticketInfoList;
            _context = context;
        }

        /// <summary>
        /// Ids are just positions, so they do not stay with a ticket if the list changes.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Gets the View for the ListView item and binds the data to the View
        /// </summary>
        /// <param name="position"></param>
        /// <param name="convertView"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;

            TicketInfo ticket = this[position];

            // Inflates only when no recycled view is offered; a reused view still carries the
            // previous ticket's text and visibility, so each field is set below.
            if (view == null)
            {
                view = _context.LayoutInflater.Inflate(Resource.Layout.SeatLocatorListItem, parent, false);
            }

            TextView sectionTitle = view.FindViewById<TextView>(Resource.Id.sectionSeatLocatorListItem);
            TextView tvExternalSeatInfo = view.FindViewById<TextView>(Resource.Id.tvExternalSeatInfo);

            if (sectionTitle != null)
            {
                // E.g. section 110, row 5, seat 9 gives "Section: 110  Row: 5  Seat: 9".
                sectionTitle.Text = $"Section: {ticket.Section}  Row: {ticket.Row}  Seat: {ticket.Seat}";

                tvExternalSeatInfo.Text = ticket.ExternalSeatInfo1;

            }

            // Visibility is set in both branches because a recycled row may have been hidden or
            // shown for another ticket; Gone also removes the line's space.
            if (string.IsNullOrEmpty(ticket.ExternalSeatInfo1))
            {
                tvExternalSeatInfo.Visibility = ViewStates.Gone;
            }
            else
            {
                tvExternalSeatInfo.Visibility = ViewStates.Visible;
            }

            return view;
        }

        /// <summary>
        /// Gets the number of ListView items
        /// </summary>
        public override int Count
        {
            get
            {
                return _ticketInfoList.Count;
            }
        }

        /// <summary>
        /// Gets an indexed TicketInfo object
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override TicketInfo this[int index]
        {
            get { return _ticketInfoList[index]; }
        }

    }
}
