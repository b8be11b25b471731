/*
 * Shows the signed-in user's mobile ID screen as a page flipper with one page per upcoming event,
 * each page carrying a data-matrix barcode and seat details. OnCreate fills the email label and
 * prepares the flipper. Each OnResume resets the placeholder labels to "Loading..." and starts
 * GetNextEvent on a worker thread. GetNextEvent fetches events and grouped tickets, orders them
 * with PrepareEvents into _eventsWithGroupedTickets, and posts ShowNextEvents or an error text
 * back to the UI thread. The list index of each page is stored on its more button so that
 * MoreButtonTapped can find the event again and open the seat locator list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using Cyrania.Activities.Inventory;
using CyraNia.F.Services;
using CyraNia.F.Services.Event;
using System.Threading.Tasks;

namespace Cyrania.Activities.Account
{
    [Activity(Label = "Mobile Id", ClearTaskOnLaunch = true, ConfigurationChanges = (ConfigChanges.Orientation | ConfigChanges.ScreenLayout | ConfigChanges.KeyboardHidden), ScreenOrientation = ScreenOrientation.Portrait, Theme = "@android:style/Theme.NoTitleBar")]
    public class MobileIdActivity : CyraniaActivity
    {
        /// <summary>
        /// Ordered event pages produced by PrepareEvents. It is written on the worker thread in
        /// GetNextEvent and read on the UI thread by ShowNextEvents and MoreButtonTapped. Its
        /// positions match the page indexes passed to CreateEventFlipperView.
        /// </summary>
        private List<Tuple<EventConfigInfo, List<GroupedTicketInfo>>> _eventsWithGroupedTickets;
        private TextView _mobileIdentifier;
        /// <summary>
        /// Bound once in SetupEventFlipper. Every later page build and every stop call goes through
        /// this reference.
        /// </summary>
        public ViewFlipper _eventFlipper;

        #region [ Overrides ]

        /// <summary>
        /// Stops auto-flipping before the activity goes away, then passes the back press on to the
        /// hosting activity. The cast requires Parent to be a HomeActivity.
        /// </summary>
        public override void OnBackPressed()
        {
            StopEventFlipper();
            base.OnBackPressed();
            ((HomeActivity)Parent).OnBackPressed();
            Finish();
        }

        /// <summary>
        /// SetupEventFlipper must run here, before OnResume, because the background load ends in
        /// AddFlipperEvents, which uses _eventFlipper.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

			SetContentView(Resource.Layout.MobileId);

            // The label is filled from FsApplication.Logic.EmailAddress, despite the identifier's
            // name.
            _mobileIdentifier = FindViewById<TextView>(Resource.Id.EmailTextView);
            _mobileIdentifier.SetText(FsApplication.Logic.EmailAddress, TextView.BufferType.Normal);
			
            var mobileIdInfoButton = FindViewById<ImageButton>(Resource.Id.MobileIdInfoButton);
            mobileIdInfoButton.Click += (sender, args) =>
			{
				GAManager.SendEvent("Button", "Tapped", "Mobile ID Info", null);
				var dialog = new AlertDialog.Builder(this);
				dialog.SetMessage(Resource.String.FlipToRedeemDescription);
				dialog.SetPositiveButton("Ok", (o, eventArgs) => dialog.Dispose());
				dialog.Show();
			};
            SetupEventFlipper();
            TextView textView = FindViewById<TextView>(Resource.Id.activity_mobileid_finetuning_link);
            // The string resource holds HTML. LinkMovementMethod makes its links respond to taps,
            // and they are drawn white.
            textView.TextFormatted = Html.FromHtml(
				Resources.GetString(Resource.String.learnmore_mobileid_link));
            textView.MovementMethod = LinkMovementMethod.Instance;
            textView.SetLinkTextColor(Color.White);          
        }

        /// <summary>
        /// Flipping is stopped on pause, destroy and back press, so the flipper only auto-advances
        /// while the screen is in front.
        /// </summary>
        protected override void OnDestroy()
        {
            StopEventFlipper();
            base.OnDestroy();
        }

        protected override void OnPause()
        {
            StopEventFlipper();
            base.OnPause();
        }

        /// <summary>
        /// Resets the screen to a loading state on every resume, so events are fetched again each
        /// time the user returns.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
			
            FindViewById<TextView>(Resource.Id.NextBarcodeEvent).Visibility = ViewStates.Visible;
            FindViewById<TextView>(Resource.Id.NextBarcodeEventDescription).Visibility = ViewStates.Visible;
            FindViewById<TextView>(Resource.Id.LabelEventDateTime).Visibility = ViewStates.Visible;
            FindViewById<TextView>(Resource.Id.LabelEventVenue).Visibility = ViewStates.Visible;
            FindViewById<ImageButton>(Resource.Id.MoreButton).Visibility = ViewStates.Gone;

			FindViewById<TextView>(Resource.Id.NextBarcodeEvent).Text = "Loading...";
			FindViewById<TextView>(Resource.Id.NextBarcodeEventDescription).Text = string.Empty;
			FindViewById<TextView>(Resource.Id.LabelEventDateTime).Text = string.Empty;
			FindViewById<TextView>(Resource.Id.LabelEventVenue).Text = string.Empty;
			
            // The flipper stays hidden until ShowNextEvents has filled it. On the failure paths
            // only the "Loading..." text is replaced.
            FindViewById<ViewFlipper>(Resource.Id.MobileIdFlipper).Visibility = ViewStates.Gone;
			
			// The event lookup runs off the UI thread. Every view change after it is posted back
			// with RunOnUiThread.
			System.Threading.Tasks.Task.Factory.StartNew(GetNextEvent);
			
			GAManager.SendPageView("Mobile ID View");
        }

        #endregion [ Overrides ]

        #region [ Barcode Helpers ]

        /// <summary>
        /// Maps value linearly from [srcMin, srcMax) to [dstMin, dstMax) and floors the result. For
        /// example, value 50 with source 0..200 and target 0..20 gives 50/200 = 0.25, times 20 = 5.
        /// srcMax equal to srcMin divides by zero.
        /// </summary>
        private static int ScaleToRange(double value, double srcMin, double srcMax, double dstMin, double dstMax)
        {
            return ((Int32)(Math.Floor(((value - srcMin) / (srcMax - srcMin)) * (dstMax - dstMin) + dstMin)));
        }

        /// <summary>
        /// Scales the matrix up to size by nearest-neighbour sampling. With size 200 and a
        /// 20-module matrix, each module becomes a 10×10 block of pixels. Because i and j stay
        /// below size, the last pixel 199 maps to 199/200×20 = 19.9, which floors to 19, so the
        /// index always stays inside the matrix.
        /// </summary>
        private void FillWithMatrix(Bitmap bitmap, ZXing.Common.BitMatrix matrix, int size)
        {
            Color color = Color.Black;
            Color backColor = Color.White;

            for (int i = 0; i < size; i++)
            {
                for (int j = 0; j < size; j++)
                {
                    // i is the pixel's x and j its y, so col and row index the matrix as x then y.
                    int col = ScaleToRange(i, 0, size, 0, matrix.Dimension);
                    int row = ScaleToRange(j, 0, size, 0, matrix.Dimension);
                    
                    bitmap.SetPixel(i, j, matrix[col, row] ? color : backColor);
                }
            }
        }

        /// <summary>
        /// Encodes contents as a square data matrix and draws it into a size-by-size bitmap.
        /// </summary>
        private Bitmap CreateBarcode(string contents, int size)
        {
            // FORCE_SQUARE matters because FillWithMatrix scales both axes by matrix.Dimension,
            // which assumes a square matrix. Width and height 0 leave all scaling to
            // FillWithMatrix.
            ZXing.Common.BitMatrix matrix = new ZXing.Datamatrix.DataMatrixWriter().encode(contents, ZXing.BarcodeFormat.DATA_MATRIX, 0, 0,
                new Dictionary<ZXing.EncodeHintType, object> { { ZXing.EncodeHintType.DATA_MATRIX_SHAPE, ZXing.Datamatrix.Encoder.SymbolShapeHint.FORCE_SQUARE } });
            // Argb8888 allows each pixel to be set to pure black or white through SetPixel.
            Bitmap bitmap = Bitmap.CreateBitmap(size, size, Bitmap.Config.Argb8888);
            FillWithMatrix(bitmap, matrix, size);
            return bitmap;
        }

		#endregion [ Barcode Helpers ]

		#region [ Events ]

		/// <summary>
		/// Returns the events whose groups are all Redeemed first, then every other event. Each
		/// part is sorted by StartDateTime. A group is kept only while now is on or before the
		/// event's EndDateTime, so a finished event that has tickets is left out entirely. An event
		/// with no id, or with no entry in ticketDictionary, is always kept with a null ticket
		/// list, whatever its end time. An event with both kinds of group is placed in both parts,
		/// so it gets two pages.
		/// </summary>
		private List<Tuple<EventConfigInfo, List<GroupedTicketInfo>>> PrepareEvents(IEnumerable<EventConfigInfo> events, Dictionary<long?, List<GroupedTicketInfo>> ticketDictionary)
		{
			// Separate events whose tickets are all loaded from the others
			var validEventsWithTickets = new Dictionary<EventConfigInfo, List<GroupedTicketInfo>> ();
			var invalidEventsWithTickets = new Dictionary<EventConfigInfo, List<GroupedTicketInfo>> ();
			
			// Taken once, so every event is compared against the same instant.
			var now = DateTime.UtcNow;
			foreach (EventConfigInfo eventInfo in events)
			{
				List<GroupedTicketInfo> groupedTickets;
				// The lookup uses the nullable id as the key, matching the dictionary's long?
				// keys.
				if (eventInfo.EventConfigId.HasValue && ticketDictionary.TryGetValue(eventInfo.EventConfigId, out groupedTickets))
				{
					foreach (GroupedTicketInfo groupedTicket in groupedTickets)
					{
                        // True when every ticket in the group is Redeemed (the Loaded state). All() on an empty Tickets
                        // list also gives true, so an empty group lands in the first bucket.
                        bool invalid =
                            groupedTicket.Tickets.All(
                                ticket => ticket.TicketState == (int) Zennerio.Mobile.Api.TicketState.Redeemed);
                        // The example tickets all Redeemed with EndDateTime still ahead goes to
                        // the first bucket. The same group after EndDateTime is dropped by both
                        // branches.
                        if (invalid && now <= eventInfo.EndDateTime)
                        {
                            if (!validEventsWithTickets.ContainsKey(eventInfo))
                            {
                                validEventsWithTickets[eventInfo] = new List<GroupedTicketInfo>();
                            }
                            validEventsWithTickets[eventInfo].Add(groupedTicket);
                        }
                        else if (!invalid && now <= eventInfo.EndDateTime)
                        {
                            if (!invalidEventsWithTickets.ContainsKey(eventInfo))
                            {
                                invalidEventsWithTickets[eventInfo] = new List<GroupedTicketInfo>();
                            }
                            invalidEventsWithTickets[eventInfo].Add(groupedTicket);
                        }
                    }
				}
				else
				{
					// Assigning by indexer, not Add, means a duplicate event without tickets
					// overwrites its entry instead of throwing.
					invalidEventsWithTickets[eventInfo] = null;
				}
			}

			// The two parts are sorted separately and then joined, so a later all-Redeemed event
			// still comes before an earlier event of the other kind.
			return validEventsWithTickets.Select(eventsWithGroupedTickets => new Tuple<EventConfigInfo, List<GroupedTicketInfo>>(eventsWithGroupedTickets.Key, eventsWithGroupedTickets.Value))
				.OrderBy(eventWithGroupedTickets => eventWithGroupedTickets.Item1.StartDateTime)
					.Concat(invalidEventsWithTickets.Select(eventsWithGroupedTickets => new Tuple<EventConfigInfo, List<GroupedTicketInfo>>(eventsWithGroupedTickets.Key, eventsWithGroupedTickets.Value))
						.OrderBy(eventWithGroupedTickets => eventWithGroupedTickets.Item1.StartDateTime)).ToList();
		}

		/// <summary>
		/// Sets up animations and timing only. Pages are added later by AddFlipperEvents.
		/// </summary>
		private void SetupEventFlipper()
		{
			_eventFlipper = FindViewById<ViewFlipper>(Resource.Id.MobileIdFlipper);

			_eventFlipper.SetInAnimation(this, Resource.Animation.slide_in_from_right);
			_eventFlipper.SetOutAnimation(this, Resource.Animation.slide_out_to_left);

			// The interval only takes effect once StartFlipping is called, which happens only when
			// there are two or more pages.
			_eventFlipper.SetFlipInterval(FsApplication.EventFlipInterval);

			FsApplication.MaxNextEventsShown = FsApplication.MaxNextEventsShown;
		}

        /// <summary>
        /// Rebuilds every page from scratch. An empty list gets one placeholder page titled
        /// NoNextEvents with no tickets, so it shows no barcode and no more button. A single event
        /// gets one static page. Two or more events get one page each, with indexes 0, 1, 2
        /// matching their list positions, and start auto-flipping.
        /// </summary>
        private void AddFlipperEvents(List<Tuple<EventConfigInfo, List<GroupedTicketInfo>>> eventsWithGroupedTickets)
        {
            _eventFlipper.RemoveAllViews();

            if (eventsWithGroupedTickets.Count() == 0)
            {
                var fakeEventConfigInfo = new EventConfigInfo();

                fakeEventConfigInfo.Name = Resources.GetString(Resource.String.NoNextEvents);
                fakeEventConfigInfo.EventDate = string.Empty;
                fakeEventConfigInfo.VenueName = string.Empty;

                // Passing null tickets makes CreateEventFlipperView skip the seats text, the
                // barcode and the more-button wiring.
                CreateEventFlipperView(new Tuple<EventConfigInfo, List<GroupedTicketInfo>>(fakeEventConfigInfo, null), 0, _eventFlipper);

                _eventFlipper.DisplayedChild = 0;
            }
            else if (eventsWithGroupedTickets.Count() == 1)
            {
                CreateEventFlipperView(eventsWithGroupedTickets.First(), 0, _eventFlipper);

                _eventFlipper.DisplayedChild = 0;
            }
            else
            {
                var idCounter = 0;
                // The post-increment keeps each page's index equal to its position in the list,
                // which MoreButtonTapped relies on.
                foreach (Tuple<EventConfigInfo, List<GroupedTicketInfo>> eventWithGroupedTickets in eventsWithGroupedTickets)
                {
                    CreateEventFlipperView(eventWithGroupedTickets, idCounter++, _eventFlipper);
                }

                _eventFlipper.DisplayedChild = 0;
                _eventFlipper.StartFlipping();
            }
        }

        /// <summary> 
        /// Some explanation on IDs for these items - since the ViewFlipper has multiple charilds and some of these elements
        /// are dynamically added - we need to generate unique IDs. For the parent layout we increment the counter by 1
		/// - we will ever have 1 event added (for no events). For all the elements inside, then we offset the counter
		/// by a fixed value per element to give us a pretty solid list of unique IDs.
        /// </summary>
        /// <returns>The event flipper item.</returns>
        /// <param name="eventWithGroupedTickets">Event config info with its grouped tickets.</param>
        /// <param name="idCounter">Id counter.</param>
        /// <param name="flipper">Flipper.</param>
        private RelativeLayout CreateEventFlipperItem(Tuple<EventConfigInfo, List<GroupedTicketInfo>> eventWithGroupedTickets, ref int idCounter, ViewFlipper flipper)
        {
			var eventConfigInfo = eventWithGroupedTickets.Item1;
			var tickets = eventWithGroupedTickets.Item2;

            RelativeLayout eventLayout;
			TextView titleView, timeView, venueView, ticketsView;
            ImageButton moreButton;
			// Reuses the flipper child at position idCounter when one exists. Android returns null
			// for a position past the last child, and that case falls through to building new
			// views. The child IDs are idCounter plus 1000 to 5000, so counter 2 gives 1002, 2002,
			// 3002, 4002 and 5002.
			if (flipper.ChildCount > 0 && (eventLayout = (RelativeLayout) flipper.GetChildAt(idCounter)) != null)
			{
				titleView = eventLayout.FindViewById<TextView> (idCounter + 1000);
				timeView = eventLayout.FindViewById<TextView> (idCounter + 2000);
				venueView = eventLayout.FindViewById<TextView> (idCounter + 3000);
				ticketsView = eventLayout.FindViewById<TextView> (idCounter + 4000);
                moreButton = eventLayout.FindViewById<ImageButton>(idCounter + 5000);
            }
            else
			{
	            eventLayout = new RelativeLayout(this);

				titleView = new TextView(this);
				timeView = new TextView(this);
				venueView = new TextView(this);
				ticketsView = new TextView(this);
                moreButton = new ImageButton(this);

				eventLayout.AddView(titleView);
				eventLayout.AddView(timeView);
				eventLayout.AddView(venueView);
				eventLayout.AddView(ticketsView);

				flipper.AddView(eventLayout);
			}
            
            // IDs are set before the Below rules that follow, so that each row is placed under the
            // row before it by these numbers.
            titleView.Id = idCounter + 1000;
            titleView.Text = eventConfigInfo.Name;
            titleView.SetTextAppearance(this, Resource.Style.MobileId_EventText);
            titleView.SetPadding(28, 0, 0, 0);
            titleView.SetSingleLine();
            titleView.Ellipsize = TextUtils.TruncateAt.End;

            timeView.Id = idCounter + 2000;
			timeView.Text = eventConfigInfo.EventLocalStartDateTime.GetFSDisplayString() + " " + eventConfigInfo.TimeZoneDisplay;
            timeView.SetTextAppearance(this, Resource.Style.MobileId_EventDateTimeText);
            var timeParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            timeParams.AddRule(LayoutRules.Below, idCounter + 1000);
            timeView.LayoutParameters = timeParams;
            timeView.SetPadding(28, 0, 0, 0);
            timeView.SetSingleLine();
            timeView.Ellipsize = TextUtils.TruncateAt.End;

            venueView.Id = idCounter + 3000;
			venueView.Text = eventConfigInfo.VenueName;
            venueView.SetTextAppearance(this, Resource.Style.MobileId_VenueText);
            var venueParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            venueParams.AddRule(LayoutRules.Below, idCounter + 2000);
            venueView.LayoutParameters = venueParams;
            venueView.SetPadding(28, 0, 0, 0);
            venueView.SetSingleLine();
            venueView.Ellipsize = TextUtils.TruncateAt.End;

			// Seats come only from the first group. Section and Row are taken from its first
			// ticket, which must exist whenever the group list is non-empty.
			string seats = string.Empty;
			if (tickets != null && tickets.Count > 0)
			{
				GroupedTicketInfo groupedTicket = tickets[0];
				string seatValues = string.Join(", ", groupedTicket.Tickets.Select(y => y.Seat));
				seats = string.Format ("Section: {0}  Row: {1}  Seats: {2}", groupedTicket.Tickets [0].Section, groupedTicket.Tickets [0].Row, seatValues);

                if (tickets.Count > 1)
				{
					moreButton.Visibility = ViewStates.Visible;
				}
				else
				{
					moreButton.Visibility = ViewStates.Visible;
				}
			}

            ticketsView.Id = idCounter + 4000;
			ticketsView.Text = seats;
            ticketsView.SetTextAppearance(this, Resource.Style.MobileId_VenueText);
            var ticketParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            ticketParams.AddRule(LayoutRules.Below, idCounter + 3000);
            ticketsView.LayoutParameters = ticketParams;
            ticketsView.SetPadding(28, 0, 0, 0);
            ticketsView.SetSingleLine();
            ticketsView.Ellipsize = TextUtils.TruncateAt.End;

            // Gives a fixed 30×30 size with margins of 2 on top and 10 on the right.
            var layoutParams = new Android.Widget.FrameLayout.LayoutParams(Android.Widget.FrameLayout.LayoutParams.WrapContent, Android.Widget.FrameLayout.LayoutParams.WrapContent);
            layoutParams.Height = 30;
            layoutParams.Width = 30;
            layoutParams.SetMargins(0, 2, 10, 0);
            moreButton.LayoutParameters = layoutParams;
            moreButton.Id = idCounter + 5000;
            moreButton.SetBackgroundResource(Resource.Drawable.moreBtn);
            moreButton.SetMaxHeight(30);
            moreButton.SetMaxWidth(30);

            return eventLayout;
        }

        /// <summary>
        /// Inflates one MobileIdItem page and appends it to the flipper.
        /// eventWithGroupedTicketsIndex is stored on the more button so that taps can be mapped
        /// back to _eventsWithGroupedTickets. Each child view is null-checked, so a layout without
        /// one of them still produces a page without that part.
        /// </summary>
        private void CreateEventFlipperView(Tuple<EventConfigInfo, List<GroupedTicketInfo>> eventWithGroupedTickets, int eventWithGroupedTicketsIndex, ViewFlipper flipper)
        {
	        var upcomingEvent = eventWithGroupedTickets.Item1;
	        var groupedTickets = eventWithGroupedTickets.Item2;

	        // With a null root the inflated view gets no parent until flipper.AddView adds it.
	        View item = LayoutInflater.Inflate(Resource.Layout.MobileIdItem, null);
            if (item != null)
            {
                TextView mobileIdType = item.FindViewById<TextView>(Resource.Id.Mobile_Id_Type_IdTextView);
                if (mobileIdType != null)
                {
                    mobileIdType.Text = Resources.GetString(Resource.String.BarcodeId);
                }
                
                TextView eventName = item.FindViewById<TextView>(Resource.Id.Mobile_Id_Event_EventTextView);
                if (eventName != null)
                {
                    eventName.Text = upcomingEvent.Name;
                }

                TextView eventDate = item.FindViewById<TextView>(Resource.Id.Mobile_Id_EventDateTextView);
                if (eventDate != null)
                {
                    eventDate.Text = upcomingEvent.GetFormattedDateTimeString();
                }

                TextView venueName = item.FindViewById<TextView>(Resource.Id.Mobile_Id_EventVenueTextView);
                if (venueName != null)
                {
                    venueName.Text = upcomingEvent.VenueName;
                }

                TextView tickets = item.FindViewById<TextView>(Resource.Id.Mobile_Id_SeatsTextView);
                var moreButton = item.FindViewById<ImageButton>(Resource.Id.MoreButton);
                if (tickets != null)
                {
				    string seats = string.Empty;
				    // Tickets from groups after the first are not shown on the page. They can be
				    // reached through the more button.
				    if (groupedTickets != null && groupedTickets.Count > 0)
				    {
					    GroupedTicketInfo groupedTicket = groupedTickets[0];
                        if (mobileIdType != null)
                        {
                            // The type label is switched to InvalidBarcodeId only when every
                            // ticket in the first group is Redeemed. Otherwise it keeps BarcodeId.
                            if (groupedTicket.Tickets.All(ticket => ticket.TicketState == (Int16) Zennerio.Mobile.Api.TicketState.Redeemed))
                            {
                                mobileIdType.Text = Resources.GetString(Resource.String.InvalidBarcodeId);
                            }
                        }
						string seatValues = string.Join(", ", groupedTicket.Tickets.Select(y => y.Seat));
					    seats = string.Format("Section: {0}  Row: {1}  Seats: {2}", groupedTicket.Tickets[0].Section, groupedTicket.Tickets[0].Row, seatValues);
					}
                    // show the more button if there are any localSeatInfo
                    bool localSeatInfo = false;
                    // The scan continues through all groups even after a match, and only
                    // ExternalSeatInfo1 is checked.
                    if (groupedTickets != null)
                    {
                        foreach (var tg in groupedTickets)
                        {
                            foreach (var t in tg.Tickets)
                            {
                                if (!string.IsNullOrEmpty(t.ExternalSeatInfo1))
                                {
                                    localSeatInfo = true;
                                }
                            }
                        }
                    }
                    if (moreButton != null)
                    {
                        // The single | binds tighter than &&, so this reads as groupedTickets !=
                        // null && (Count > 1 | localSeatInfo). For example, one group with no
                        // external seat info hides the button.
                        if (groupedTickets != null && (groupedTickets.Count > 1) | localSeatInfo)
					    {
                            // The handler is attached to a freshly inflated button, so each button
                            // gets exactly one subscription.
                            moreButton.Tag = eventWithGroupedTicketsIndex;
                            moreButton.Click += MoreButtonTapped;
                            moreButton.Visibility = ViewStates.Visible;
					    }
					    else
					    {
						    moreButton.Visibility = ViewStates.Gone;
					    }
                    }
                    tickets.Text = seats;
                }
                // The page's barcode holds the id of the first ticket of the first group.
                ImageView barcode = item.FindViewById<ImageView>(Resource.Id.Mobile_Id_BarcodeImageView);
                // Placeholder pages, such as no events or guest list, have null tickets and so
                // keep the layout's empty barcode image. The first group's first ticket must
                // exist.
                if (barcode != null && groupedTickets != null && groupedTickets.Count > 0)
                {
                    barcode.SetImageBitmap(CreateBarcode(groupedTickets[0].Tickets[0].TicketId.ToString(), FsApplication.DataMatrixCodeSize));
                }
                flipper.AddView(item);
            }
        }

        /// <summary>
        /// Reads the page index from the button's Tag and passes that event and its groups through
        /// the static FlashInfo fields, which SeatLocatorListActivity is then started to use.
        /// </summary>
        private void MoreButtonTapped(object sender, EventArgs e)
        {
            // Valid only while _eventsWithGroupedTickets is the same list that the pages were
            // built from.
            int index = (int) ((ImageButton) sender).Tag;
            var eventWithTickets = _eventsWithGroupedTickets[index];
            if (eventWithTickets.Item2 != null)
            {
                var seatLocatorListIntent = new Intent(this, typeof(SeatLocatorListActivity));

                FlashInfo.eventConfigInfo = eventWithTickets.Item1;
                FlashInfo.ticketInfoList  = eventWithTickets.Item2;

                StartActivity(seatLocatorListIntent);
            }
        }

	    /// <summary>
	    /// Safe to call before SetupEventFlipper and when the flipper is not flipping, which allows
	    /// every lifecycle exit to call it.
	    /// </summary>
	    private void StopEventFlipper()
	    {
		    if (_eventFlipper != null && _eventFlipper.IsFlipping)
		    {
			    _eventFlipper.StopFlipping();
	        }
	    }

        /// <summary>
        /// Runs on the worker thread started by OnResume. For guest-list-only accounts it adds a
        /// single GuestListBarcode page and does no lookup. Otherwise it fetches events and
        /// tickets, orders them, and posts one of three UI updates: the event pages, the
        /// NoNextEvents text, or the NextEventsError text.
        /// </summary>
        private void GetNextEvent()
		{
			// Guest-list-only accounts get a single placeholder page and no event lookup; the
			// views change on the UI thread, as in ShowNextEvents.
			if (FsApplication.Logic.GuestListOnly)
			{
				RunOnUiThread(() =>
				{
				FindViewById<TextView>(Resource.Id.NextBarcodeEvent).Text = string.Empty;
				FindViewById<TextView>(Resource.Id.NextBarcodeEvent).Visibility = ViewStates.Gone;
				FindViewById<TextView>(Resource.Id.NextBarcodeEventDescription).Visibility = ViewStates.Gone;
				FindViewById<TextView>(Resource.Id.LabelEventDateTime).Visibility = ViewStates.Gone;
				FindViewById<TextView>(Resource.Id.LabelEventVenue).Visibility = ViewStates.Gone;
				FindViewById<ImageButton>(Resource.Id.MoreButton).Visibility = ViewStates.Gone;
                
                CyraNia.F.Services.Event.EventConfigInfo guestListOnlyInfo = new CyraNia.F.Services.Event.EventConfigInfo();
                guestListOnlyInfo.Name = Resources.GetString(Resource.String.GuestListBarcode);
                guestListOnlyInfo.EventDate = string.Empty;
                guestListOnlyInfo.VenueName = string.Empty;
                CreateEventFlipperView(new Tuple<EventConfigInfo, List<GroupedTicketInfo>>(guestListOnlyInfo, null), 0, _eventFlipper);
                _eventFlipper.DisplayedChild = 0;
				});
                return;
            }

			try
			{
				// This is the blocking call that keeps the method off the UI thread. Its result's
				// Item1 holds the events and Item2 holds the tickets keyed by event id.
				var eventsWithTickets = FsApplication.Logic.GetUpcomingEventsWithGroupedTickets();

				if (eventsWithTickets.FsResponseSuccess)
				{
					// The field is set before ShowNextEvents is posted, so the UI thread reads the
					// finished list.
					_eventsWithGroupedTickets = PrepareEvents(eventsWithTickets.ResultObject.Item1, eventsWithTickets.ResultObject.Item2);

					RunOnUiThread(ShowNextEvents);
				}
				else
				{
					RunOnUiThread(ShowNoNextEvents);
				}
			}
			catch (Exception ex)
			{
				// Any exception from the fetch or from PrepareEvents ends in the error text. The
				// flipper stays hidden.
				RunOnUiThread(ShowNextEventsError);
			}
        }

        /// <summary>
        /// Hides the loading labels and the layout's own more button, builds the pages, and then
        /// reveals the flipper that OnResume hid.
        /// </summary>
        private void ShowNextEvents()
        {
            FindViewById<TextView>(Resource.Id.NextBarcodeEvent).Text = string.Empty;
            FindViewById<TextView>(Resource.Id.NextBarcodeEvent).Visibility = ViewStates.Gone;
            FindViewById<TextView>(Resource.Id.NextBarcodeEventDescription).Visibility = ViewStates.Gone;
            FindViewById<TextView>(Resource.Id.LabelEventDateTime).Visibility = ViewStates.Gone;
            FindViewById<TextView>(Resource.Id.LabelEventVenue).Visibility = ViewStates.Gone;
            FindViewById<ImageButton>(Resource.Id.MoreButton).Visibility = ViewStates.Gone;

            AddFlipperEvents(_eventsWithGroupedTickets);

            FindViewById<ViewFlipper>(Resource.Id.MobileIdFlipper).Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Only the label text changes, and the flipper stays hidden. This differs from an empty
        /// successful result, which shows a NoNextEvents page inside the flipper.
        /// </summary>
        private void ShowNoNextEvents()
        {
            FindViewById<TextView>(Resource.Id.NextBarcodeEvent).Text = Resources.GetString(Resource.String.NoNextEvents);
        }

        private void ShowNextEventsError()
        {
            FindViewById<TextView>(Resource.Id.NextBarcodeEvent).Text = Resources.GetString(Resource.String.NextEventsError);
        }

		#endregion [ Events ]
    }
}
