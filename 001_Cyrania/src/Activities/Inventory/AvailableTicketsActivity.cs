/*
 * Shows the ticket listings for one event, read from a serialized EventConfigInfo extra, as a
 * sortable and filterable list that opens a purchase screen when a row is tapped. Listings are
 * fetched on a background task into _tickets, which stays the full set. The price slider, section
 * spinner and quantity spinner narrow that set into _uiBoundTickets, and SortList orders the
 * subset and rebinds the adapter through BindTable. Column taps pick the sort field, and
 * SetArrowBackgrounds steps the direction through GetSortArrow before SortList reads it. LoadUI
 * must set lowPrice and the slider range before filtering, because the price cap is lowPrice plus
 * the slider position.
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
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using CyraNia.F.Services.Event;
using Console = System.Console;

namespace Cyrania.Activities.Inventory
{
    /// <summary>
    /// These configuration changes are declared as handled, so Android keeps this activity instance
    /// across rotation, keyboard and screen-layout changes instead of recreating it. Loaded tickets
    /// and sort state survive those changes, and the screen is locked to portrait.
    /// </summary>
    [Activity(Label = "Available Tickets", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenLayout, ScreenOrientation = ScreenOrientation.Portrait)]
    public class AvailableTicketsActivity : CyraniaListActivity
    {
        /// <summary>
        /// A column the list can be ordered by. With None, both sort methods return _uiBoundTickets
        /// in its current order.
        /// </summary>
        internal enum SortField 
        { 
            None, 
            Neighborhood, 
            Section,
            Row, 
            Availability, 
            Price 
        }

        /// <summary>
        /// Direction of the current sort, stepped by GetSortArrow. None shows the filtered tickets
        /// in the order of _tickets.
        /// </summary>
        internal enum SortDirection
        {
            None,
            Ascending,
            Descending
        }

        private ImageView _availarrow;
        private LinearLayout _availCol;
        private TextView _date;
        private long _eventConfigId;
        private EventConfigInfo _eventConfigInfo;
        private TextView _highprice;
        private TextView _lowprice;
        private Button _map;
        private TextView _name;
        private ImageView _neighborhoodarrow;
        private LinearLayout _neighborhoodCol;
        private ImageView _pricearrow;
        private LinearLayout _priceCol;
        private SeekBar _priceseek;
        private ImageView _rowarrow;
        private LinearLayout _rowCol;
        private ImageView _sectionarrow;
        private LinearLayout _sectionCol;
        private Spinner _ticketquantityspinner;
        private List<string> _ticketQuantitySpinnerArray;
        private Spinner _sectionSpinner;
        private List<string> _sectionSpinnerArray;
        /// <summary>
        /// Full listing set from the last server load. Only LoadFromServer replaces it, and every
        /// filter pass starts from it.
        /// </summary>
        private IEnumerable<OfferListingInfo> _tickets;
        /// <summary>
        /// One listing per section name, ordered by the NumericValue of the name, used to fill the
        /// section spinner.
        /// </summary>
        private IEnumerable<OfferListingInfo> _distinctListings;
        /// <summary>
        /// The filtered and sorted subset on screen. BindTable gives this same list to the adapter,
        /// so a tapped position indexes into it. It is null until the first load, which InitialLoad
        /// uses to detect that load.
        /// </summary>
        private IEnumerable<OfferListingInfo> _uiBoundTickets;
        private TextView _venue;
        private PullToRefresharp.Android.Widget.ListView _myListView;
        /// <summary>
        /// Set from the start of a pull-to-refresh load until its continuation ends. While it is
        /// set, OnResume skips its own load, and spinner changes made with no tickets loaded are
        /// reset with a toast.
        /// </summary>
        private bool _pullToRefreshActivated;
        /// <summary>
        /// Floor of the cheapest ask price, set in LoadUI. It is the slider's zero point, so the
        /// price cap is lowPrice plus the slider progress.
        /// </summary>
        private decimal lowPrice;
        private decimal highPrice;
        private TextView filterSectionText;

        /// <summary>
        /// The starting state is Price and Descending. On the first load SetArrowBackgrounds steps
        /// it to Ascending, so the list first shows the cheapest tickets at the top.
        /// </summary>
        private SortDirection _sortDirection = SortDirection.Descending;
        private SortField _sortField = SortField.Price;
        private OfferListingInfoAdapter offerAdapter;

        /// <summary>
        /// Back opens HomeActivity on its "Buy" tab and finishes this activity, instead of
        /// returning to whatever screen was underneath.
        /// </summary>
        public override void OnBackPressed()
        {
            var intent = new Intent(this, typeof(HomeActivity));
            intent.PutExtra("tab", "Buy");

            StartActivity(intent);

            Finish();
        }

        protected override void OnResume()
        {
            GAManager.SendPageView("Listing Grid View");

            // While a pull-to-refresh is running, its own path loads and rebinds, so this load is
            // skipped.
            if (!_pullToRefreshActivated)
            {
                ShowLoading("Loading...");

                // InitialLoad runs on a thread-pool task, and this continuation runs however that
                // task ends. LoadUI fills the price range and applies the filters on the UI
                // thread; the filters run again when a quantity or FlashInfo.filterString is set.
                Task.Factory.StartNew(InitialLoad).ContinueWith(res =>
                {
                    LoadUI();

                    if ((_ticketquantityspinner.SelectedItemPosition != 0)
                        || (FlashInfo.filterString != null
                        && FlashInfo.filterString.Length > 0))
                    {

                        ApplyFilter();
                    }

                    HideLoading();
                });
            }

            base.OnResume();
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.Inventory_available_tickets);
            EnableDeepMenu();
            
            // Initialize must come before the first OnResume, because the load path reads the
            // views and the _eventConfigId it sets.
            Initialize();

            ShowLoading("Loading...");

            _myListView = FindViewById<PullToRefresharp.Android.Widget.ListView>(Android.Resource.Id.List);
            _myListView.EmptyView = FindViewById(Android.Resource.Id.Empty);
            // A refresh reloads on a background task, then rebuilds the price range and filters.
            // It tells the list on the UI thread that the refresh is done, then clears the flag.
            _myListView.RefreshActivated += (o, e) =>
            {
                Task.Factory.StartNew(ProcessPullToRefresh).ContinueWith(res =>
                {
                    LoadUI();

                    if (_ticketquantityspinner.SelectedItemPosition != 0)
                    {
                        ApplyFilter();
                    }

                    RunOnUiThread(_myListView.OnRefreshCompleted);

                    _pullToRefreshActivated = false;
                });
            };

            filterSectionText = FindViewById<TextView>(Resource.Id.filterSectionText);
            _sectionSpinner = FindViewById<Spinner>(Resource.Id.filterSectionSpinner);
            
        }
            /// <summary>
            /// Opens PurchaseActivity for the tapped listing. TicketQuantity is the spinner
            /// position: 1 to 4 equal the shown count, 0 stands for "Any" and 5 for "&gt;4".
            /// </summary>
            protected override void OnListItemClick(ListView l, View v, int position, long id)
        {
            var item = _uiBoundTickets.ElementAt(position);

            var intent = new Intent(this, typeof(PurchaseActivity));
            intent.PutExtra("OfferListingId", item.OfferListingId.GetValueOrDefault());
            intent.PutExtra("EventConfigId", _eventConfigId);
            intent.PutExtra("TicketQuantity", _ticketquantityspinner.SelectedItemPosition);

            StartActivity(intent);
        }

        /// <summary>
        /// Groups _tickets by section name, keeps the first listing of each group and orders them
        /// by the NumericValue of the section. The result goes to FilterSectionActivity through the
        /// static FlashInfo.listings, not through intent extras. Nothing happens before tickets are
        /// loaded.
        /// </summary>
        private void FilterButtonClicked(object sender, EventArgs e)
        {
            if (_tickets != null)
            {

                FlashInfo.listings = (from x in _tickets
                                      group x by x.SectionName into g
                                      select g.First()).OrderBy(o => SystemExtensionHelper.NumericValue(o.SectionName)).ToList();


                Intent iSortFilter = new Intent(this, typeof(FilterSectionActivity));
                StartActivity(iSortFilter);
                
            }
        }

        /// <summary>
        /// Every column tap follows this pattern. Choosing a new field resets the direction to
        /// None, so SetArrowBackgrounds steps it to Descending. Tapping the same field again steps
        /// Descending to Ascending, then to None; for example, Row tapped three times gives
        /// descending, ascending, then unsorted with no arrow.
        /// </summary>
        private void AvailarrowOnClick(object sender, EventArgs eventArgs)
        {
            GAManager.SendEvent("Button", "Tapped", "Available Grid", null);

            if (_sortField != SortField.Availability)
            {
                _sortDirection = SortDirection.None;
                _sortField = SortField.Availability;
            }

            // SetArrowBackgrounds changes _sortDirection through GetSortArrow. From a click on the
            // UI thread, RunOnUiThread runs its action at once, so the new direction is set before
            // SortList reads it.
            SetArrowBackgrounds();

            SortList();
        }

        /// <summary>
        /// Binds the given tickets, or a copy of all of _tickets when none are given.
        /// _uiBoundTickets and the new adapter get the same list, so click positions match rows.
        /// Only the adapter assignment is posted to the UI thread, so background threads can call
        /// this.
        /// </summary>
        private void BindTable(List<OfferListingInfo> tickets = null)
        {
        	if (tickets == null)
        		tickets = _tickets.ToList();

            _uiBoundTickets = tickets;

            offerAdapter = new OfferListingInfoAdapter(this, _uiBoundTickets);

            RunOnUiThread(() =>
                {
                    ListAdapter = offerAdapter;

                    offerAdapter.NotifyDataSetChanged();
                });
        }

        /// <summary>
        /// Steps _sortDirection once and returns the drawable for the new state. None becomes
        /// Descending and shows desc_selector, Descending becomes Ascending and shows asc_selector,
        /// and Ascending becomes None with 0, which clears the background. Each call moves the
        /// state, so two calls for one tap would skip a step.
        /// </summary>
        private int GetSortArrow()
        {
            switch (_sortDirection)
            {
                case SortDirection.Ascending:
                    _sortDirection = SortDirection.None;
                    return 0;

                case SortDirection.Descending:
                    _sortDirection = SortDirection.Ascending;
                    return Resource.Drawable.asc_selector;

                case SortDirection.None:
                    _sortDirection = SortDirection.Descending;
                    return Resource.Drawable.desc_selector;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Finds the views, wires the handlers and reads the event from the "EventConfigInfo"
        /// byte-array extra, which is deserialized without a presence check. The section spinner
        /// holds only "Any" until InitialLoad fills it.
        /// </summary>
        private void Initialize()
        {
		    _name = FindViewById<TextView>(Resource.Id.eventName);
		    _date = FindViewById<TextView>(Resource.Id.eventDate);
		    _venue = FindViewById<TextView>(Resource.Id.eventVenue);
		    _eventConfigInfo =
		        FsApplication.Serializer.Deserialize<EventConfigInfo>(
		            new MemoryStream(Intent.GetByteArrayExtra("EventConfigInfo")));

		    _neighborhoodarrow = FindViewById<ImageView>(Resource.Id.neighborhoodarrow);
		    _neighborhoodCol = FindViewById<LinearLayout>(Resource.Id.neighborhoodcol);
		    _neighborhoodCol.Click += NeighborhoodarrowOnClick;

		    _sectionarrow = FindViewById<ImageView>(Resource.Id.sectionarrow);
		    _sectionCol = FindViewById<LinearLayout>(Resource.Id.sectioncol);
		    _sectionCol.Click += SectionarrowOnClick;

		    _availarrow = FindViewById<ImageView>(Resource.Id.availarrow);
		    _availCol = FindViewById<LinearLayout>(Resource.Id.availcol);
		    _availCol.Click += AvailarrowOnClick;

		    _rowarrow = FindViewById<ImageView>(Resource.Id.rowarrow);
		    _rowCol = FindViewById<LinearLayout>(Resource.Id.rowcol);
		    _rowCol.Click += RowarrowOnClick;

		    _pricearrow = FindViewById<ImageView>(Resource.Id.pricearrow);
		    _priceCol = FindViewById<LinearLayout>(Resource.Id.pricecol);
		    _priceCol.Click += PricearrowOnClick;

		    _map = FindViewById<Button>(Resource.Id.bmap);
		    _map.Click += MapOnClick;

		    _lowprice = FindViewById<TextView>(Resource.Id.lowprice);
		    _highprice = FindViewById<TextView>(Resource.Id.highprice);

		    _priceseek = FindViewById<SeekBar>(Resource.Id.priceseek);
		    _priceseek.ProgressChanged += PriceseekOnProgressChanged;
		    _priceseek.StopTrackingTouch += PriceseekStopTrackingTouch;

		    _ticketquantityspinner = FindViewById<Spinner>(Resource.Id.ticketquantityspinner);

		    // Filters and PurchaseActivity read the position in this list. 0 sets no quantity
		    // filter, 1 to 4 require that exact quantity to be purchasable, and 5 requires some
		    // purchasable quantity above 4.
		    _ticketQuantitySpinnerArray = new List<string>
		    {
		        "Any",
		        "1",
		        "2",
		        "3",
		        "4",
		        ">4"
		    };

		    var ticketQuantitySpinnerArrayAdapter = new ArrayAdapter<string>(this,
		        Android.Resource.Layout.SimpleSpinnerItem, _ticketQuantitySpinnerArray);

		    ticketQuantitySpinnerArrayAdapter.SetDropDownViewResource(
		        Android.Resource.Layout.SimpleSpinnerDropDownItem);

		    _ticketquantityspinner.Adapter = ticketQuantitySpinnerArrayAdapter;
		    _ticketquantityspinner.ItemSelected += TicketquantityspinnerOnItemSelected;

		    _sectionSpinner = FindViewById<Spinner>(Resource.Id.filterSectionSpinner);
		    _sectionSpinnerArray = new List<string>()
		    {
		        "Any"
		    };

		    var sectionSpinnerArrayAdapter = new ArrayAdapter<string>(this,
		        Android.Resource.Layout.SimpleSpinnerItem, _sectionSpinnerArray);

		    sectionSpinnerArrayAdapter.SetDropDownViewResource(
		        Android.Resource.Layout.SimpleSpinnerDropDownItem);

		    _sectionSpinner.Adapter = sectionSpinnerArrayAdapter;
		    _sectionSpinner.ItemSelected += sectionSpinnerOnItemSelected;

		    _name.Text = _eventConfigInfo.Name;

		    // The branding image is fetched off the UI thread at the screen's pixel width and
		    // drawn faintly, at alpha 25 of 255, behind the list. The continuation is skipped when
		    // the fetch throws, and decoding errors are only written to the console.
		    Task<byte[]>.Factory.StartNew(() =>
		    {
		        byte[] imageData;
		        var width = Resources.DisplayMetrics.WidthPixels;

		        FsApplication.Logic.GetBrandingImage(_eventConfigInfo.EventConfigId.Value, width, out imageData);

		        return imageData;
		    }).ContinueWith(r =>
		    {
		        try
		        {
		            var imageData = r.Result;

		            var bitmap = BitmapFactory.DecodeByteArray(imageData, 0, imageData.Length);
		            var bitmapDrawable = new BitmapDrawable(bitmap);
		            bitmapDrawable.SetAlpha(25);

		            RunOnUiThread(() => { ListView.SetBackgroundDrawable(bitmapDrawable); });
		        }
		        catch (Exception error)
		        {
		            Console.WriteLine(error.ToString());
		        }
		    }, TaskContinuationOptions.NotOnFaulted);

		    _date.Text = _eventConfigInfo.GetFormattedDateTimeString();
		    _venue.Text = $"{_eventConfigInfo.VenueName}, {_eventConfigInfo.City}, {_eventConfigInfo.State}";
		    // A missing id becomes 0, and the loads and intents then use that value.
		    _eventConfigId = _eventConfigInfo.EventConfigId.GetValueOrDefault();
        }

        /// <summary>
        /// Runs on a background task. It fetches tickets, rebuilds the section spinner from the
        /// distinct section names, resets _uiBoundTickets to the full set and then sorts on the UI
        /// thread.
        /// </summary>
        private void InitialLoad()
        {
            // Only the first load draws the arrow, which moves the direction as a tap would; a
            // later resume keeps the user's order.
            var firstLoad = _uiBoundTickets == null;
            LoadFromServer(_eventConfigId);

			// Load the tickets for the filter by section.
			if (_tickets != null)
			{
				// Uses the same grouping as FilterButtonClicked, the first listing per section
				// ordered by the NumericValue of the name, so each section appears once in the
				// spinner.
				_distinctListings = (from x in _tickets
									 group x by x.SectionName into g
									 select g.First()).OrderBy(o => SystemExtensionHelper.NumericValue(o.SectionName)).ToList();

				_sectionSpinnerArray = new List<string>()
				{
					"Any"
				};

				foreach (OfferListingInfo section in _distinctListings)
				{
					_sectionSpinnerArray.Add(section.SectionName);
				}

				// The adapter is built on the background thread; only its assignment to the
				// spinner is posted to the UI thread.
				var sectionSpinnerArrayAdapter = new ArrayAdapter<string>(this,
					Android.Resource.Layout.SimpleSpinnerItem, _sectionSpinnerArray);

				sectionSpinnerArrayAdapter.SetDropDownViewResource(
										Android.Resource.Layout.SimpleSpinnerDropDownItem);

				RunOnUiThread(() =>
				{
					_sectionSpinner.Adapter = sectionSpinnerArrayAdapter;
					_sectionSpinner.ItemSelected += sectionSpinnerOnItemSelected;
				});

			}

			// Any earlier filter is dropped here. The LoadUI call that follows in OnResume applies
			// the current filters again.
			_uiBoundTickets = _tickets;           

            // Sorting follows on the UI thread, after the arrow has moved the direction.
            RunOnUiThread(() =>
            {
                if (firstLoad) SetArrowBackgrounds();
                SortList();
            });
        }

        /// <summary>
        /// Runs on a background task. The flag is set first so OnResume and the spinners see a load
        /// in progress. The whole new set is then shown in the current direction without moving the
        /// arrow, and the continuation in OnCreate clears the flag.
        /// </summary>
        private void ProcessPullToRefresh()
        {
            _pullToRefreshActivated = true;

            LoadFromServer(_eventConfigId);

            _uiBoundTickets = _tickets;
            SortList();
        }

        /// <summary>
        /// Fills _tickets through the out parameter of GetTickets. A non-success result goes to
        /// FsApplication.HandleIssues, and _tickets keeps whatever GetTickets wrote.
        /// </summary>
        private void LoadFromServer(long eventConfigId)
        {
            var retVal = FsApplication.Logic.GetTickets(eventConfigId, out _tickets);

            if (retVal != Zennerio.Mobile.Api.ReturnValues.ReturnLookups.Success)
            {
                FsApplication.HandleIssues(this, this, retVal, false);
            }
        }

        /// <summary>
        /// Runs only when at least one listing exists. It sets the slider range from whole-unit
        /// bounds of the ask prices and moves the slider to its maximum, so the cap admits every
        /// priced listing. For example, asks of 42.50 and 118.20 give lowPrice 42, highPrice 119
        /// and Max 77, for a cap of 42 + 77 = 119. Min and Max skip null prices, and if every price
        /// is null both bounds are 0.
        /// </summary>
        private void LoadUI()
        {
             if (_tickets != null && _tickets.Count() > 0)
             {
		        RunOnUiThread(() =>
		        {
		            lowPrice = Math.Floor(_tickets.Min(x => x.AskPrice) ?? 0);
		            highPrice = Math.Ceiling(_tickets.Max(x => x.AskPrice) ?? 0);

		            _lowprice.Text = lowPrice.ToString("c");
		            _highprice.Text = highPrice.ToString("c");
		            _priceseek.Max = Convert.ToInt32(highPrice - lowPrice);
		            _priceseek.Progress = _priceseek.Max;

		            ApplyFilter();
                });
             }
        }

        /// <summary>
        /// Opens the map for this event, passing the same event id.
        /// </summary>
        private void MapOnClick(object sender, EventArgs eventArgs)
        {
            var intent = new Intent(this, typeof(MapActivity));
		    intent.PutExtra("EventConfigId", _eventConfigId);
            StartActivity(intent);
        }

        private void NeighborhoodarrowOnClick(object sender, EventArgs eventArgs)
        {
            GAManager.SendEvent("Button", "Tapped", "Neighborhood Grid", null);

            if (_sortField != SortField.Neighborhood)
            {
                _sortDirection = SortDirection.None;
                _sortField = SortField.Neighborhood;
            }

            SetArrowBackgrounds();

            SortList();
        }

        private void PricearrowOnClick(object sender, EventArgs eventArgs)
        {
            GAManager.SendEvent("Button", "Tapped", "Price Grid", null);

			if (_sortField != SortField.Price)
			{
				_sortDirection = SortDirection.None;
				_sortField = SortField.Price;
			}

			SetArrowBackgrounds();

			SortList();
        }

		/// <summary>
		/// While dragging, only the label changes; filtering waits until the touch ends. The label
		/// shows lowPrice plus progress, rounded up, so progress 30 with lowPrice 42 shows 72 in
		/// currency format.
		/// </summary>
		private void PriceseekOnProgressChanged(object sender, SeekBar.ProgressChangedEventArgs progressChangedEventArgs)
		{
			if (_tickets == null || _tickets.Count() == 0) { return; }

			var amount = progressChangedEventArgs.Progress + lowPrice;

			RunOnUiThread(() =>
			{
				_highprice.Text = Math.Ceiling(amount).ToString("c");
			});
		}

		/// <summary>
		/// On release, builds the filters from the full _tickets set in the same order as
		/// ApplyFilter, then sorts. A listing with no ask price never passes the price test,
		/// because comparing a null decimal gives false.
		/// </summary>
		private void PriceseekStopTrackingTouch(object sender, SeekBar.StopTrackingTouchEventArgs e)
        {
        	if (_tickets == null || _tickets.Count() == 0) { return; }

			var highest = e.SeekBar.Progress + lowPrice;

			var criteriaResults = _tickets.Where(x => x.AskPrice <= highest);
			var pos = _ticketquantityspinner.SelectedItemPosition;

			// The chosen section stays applied, as in ApplyFilter.
			if (_sectionSpinner.SelectedItemPosition > 0)
				criteriaResults = criteriaResults.Where(x => x.SectionName == _sectionSpinner.SelectedItem.ToString());

			if (pos != 0)
			{
				if (pos == 5)
				{				
				    // ">4" keeps listings that can be bought in some quantity above 4.
				    criteriaResults = criteriaResults.Where(x => x.PurchasableQuantityList.Any(q => q > 4));
				}
				else
				{				
					// Keeps listings whose purchasable quantities include exactly pos, so position
					// 2 keeps listings sold as a pair.
					criteriaResults = criteriaResults.Where(x => x.PurchasableQuantityList.Contains(pos));
				}
			}

			_uiBoundTickets = criteriaResults.ToList();

			SortList();
        }

        private void RowarrowOnClick(object sender, EventArgs eventArgs)
        {
            GAManager.SendEvent("Button", "Tapped", "Row Grid", null);

            if (_sortField != SortField.Row)
            {
                _sortDirection = SortDirection.None;
                _sortField = SortField.Row;
            }

            SetArrowBackgrounds();

            SortList();
        }

        private void SectionarrowOnClick(object sender, EventArgs eventArgs)
        {
            GAManager.SendEvent("Button", "Tapped", "Section Grid", null);

            if (_sortField != SortField.Section)
            {
                _sortDirection = SortDirection.None;
                _sortField = SortField.Section;
            }

            SetArrowBackgrounds();

            SortList();
        }

        /// <summary>
        /// Clears all five arrows, then shows the arrow for the new direction on the current
        /// field's column. Its GetSortArrow call also steps _sortDirection, so this method moves
        /// the sort state on each tap.
        /// </summary>
        private void SetArrowBackgrounds()
        {
            RunOnUiThread(() =>
            {
                _neighborhoodarrow.SetBackgroundResource(0);
                _sectionarrow.SetBackgroundResource(0);
                _rowarrow.SetBackgroundResource(0);
                _availarrow.SetBackgroundResource(0);
                _pricearrow.SetBackgroundResource(0);

                switch (_sortField)
                {
                    case SortField.Neighborhood:
                        _neighborhoodarrow.SetBackgroundResource(GetSortArrow());
                        break;
                    case SortField.Section:
                        _sectionarrow.SetBackgroundResource(GetSortArrow());
                        break;
                    case SortField.Row:
                        _rowarrow.SetBackgroundResource(GetSortArrow());
                        break;
                    case SortField.Availability:
                        _availarrow.SetBackgroundResource(GetSortArrow());
                        break;
                    case SortField.Price:
                        _pricearrow.SetBackgroundResource(GetSortArrow());
                        break;
                }
            });
        }

        /// <summary>
        /// Returns a lazy ordering of _uiBoundTickets by the field, or an empty list before any
        /// load. Section and Row sort on the SystemExtensionHelper.NumericValue of the name.
        /// </summary>
        private IEnumerable<OfferListingInfo> SortAscendingBy(SortField field)
        {
            if (_uiBoundTickets == null)
            {
                return new List<OfferListingInfo>();
            }

            var results = _uiBoundTickets;

            switch (field)
            {
                case SortField.Neighborhood:
                    results = _uiBoundTickets.OrderBy(x => x.NeighborhoodName);
                    break;

                case SortField.Section:
                    results = _uiBoundTickets.OrderBy(x => SystemExtensionHelper.NumericValue(x.SectionName));
                    break;
                case SortField.Row:
                    results = _uiBoundTickets.OrderBy(x => SystemExtensionHelper.NumericValue(x.RowName));
                    break;

                case SortField.Availability:
                    results = _uiBoundTickets.OrderBy(x => x.QuantityAvailable);
                    break;
                case SortField.Price:
                    results = _uiBoundTickets.OrderBy(x => x.AskPrice);
                    break;
            }

            return results;
        }

        /// <summary>
        /// Same as SortAscendingBy, with descending orders and the same empty-list result before
        /// any load.
        /// </summary>
        private IEnumerable<OfferListingInfo> SortDescendingBy(SortField field)
        {
            if (_uiBoundTickets == null)
            {
                return new List<OfferListingInfo>();
            }

            var results = _uiBoundTickets;

            switch (field)
            {
                case SortField.Neighborhood:
                    results = _uiBoundTickets.OrderByDescending(x => x.NeighborhoodName);
                    break;

                case SortField.Section:
                    results = _uiBoundTickets.OrderByDescending(x => SystemExtensionHelper.NumericValue(x.SectionName));
                    break;
                case SortField.Row:
                    results = _uiBoundTickets.OrderByDescending(x => SystemExtensionHelper.NumericValue(x.RowName));
                    break;

                case SortField.Availability:
                    results = _uiBoundTickets.OrderByDescending(x => x.QuantityAvailable);
                    break;
                case SortField.Price:
                    results = _uiBoundTickets.OrderByDescending(x => x.AskPrice);
                    break;
            }

            return results;
        }

        /// <summary>
        /// This always rebinds the adapter, even when the order is unchanged. With direction None,
        /// the filtered tickets are shown in the order of _tickets.
        /// </summary>
        private void SortList()
        {
            switch (_sortDirection)
            {
                case SortDirection.Ascending:
                    BindTable(SortAscendingBy(_sortField).ToList());
                    break;

                case SortDirection.Descending:
                    BindTable(SortDescendingBy(_sortField).ToList());
                    break;
                case SortDirection.None:
                    // Keeps the members of the filtered set in _tickets order. Each listing in
                    // _tickets is checked with Contains against the whole filtered list.
                    BindTable(_tickets.Where(_uiBoundTickets.Contains).ToList());
                    break;
            }
        }

        /// <summary>
        /// The section choice is ignored until tickets are loaded; during a refresh it is reset to
        /// "Any" with a toast. Otherwise every filter is applied again.
        /// </summary>
        private void sectionSpinnerOnItemSelected(object sender, AdapterView.ItemSelectedEventArgs itemSelectedEventArgs)
        {
            if (_tickets == null || _tickets.Count() == 0)
            {
                if (_pullToRefreshActivated)
                {
                    _sectionSpinner.SetSelection(0);

                    RunOnUiThread(() =>
                                        Toast.MakeText(this,
                                                        "Tickets are being loaded, please try again after loading is complete.",
                                                        ToastLength.Long).Show());
                }
                return;
            }
	        ApplyFilter();
        }

        /// <summary>
        /// The analytics event is sent first, even when the guard below then ignores the selection.
        /// </summary>
        private void TicketquantityspinnerOnItemSelected(object sender, AdapterView.ItemSelectedEventArgs itemSelectedEventArgs)
        {
            GAManager.SendEvent("Picker", "Selected", $"Grid Quantity {_ticketquantityspinner.SelectedItemPosition}", null);

            if (_tickets == null || _tickets.Count() == 0)
            {
                if (_pullToRefreshActivated)
                {
                    _ticketquantityspinner.SetSelection(0);

                    RunOnUiThread(() =>
                        Toast.MakeText(this,
                                        "Tickets are being loaded, please try again after loading is complete.",
                                        ToastLength.Long).Show());
                }
                return;
            }
            ApplyFilter();
        }

        /// <summary>
        /// Filters run in this order: price cap, then section, then quantity, then the current
        /// sort. Callers must ensure _tickets is loaded and LoadUI has set lowPrice.
        /// </summary>
        private void ApplyFilter()
        {

            // Slider progress is the offset above lowPrice. Progress 30 with lowPrice 42 gives a
            // cap of 72, which keeps a listing at 72.00 and drops one at 72.01.
            var highestPrice = _priceseek.Progress;
            // The base is the floored lowPrice used by the slider and its label.
            var highest = lowPrice + highestPrice;
            var criteriaResults = _tickets.Where(x => x.AskPrice <= highest);

            var pos = _ticketquantityspinner.SelectedItemPosition;
            _uiBoundTickets = criteriaResults.ToList();

			//apply section filter.
			if (_sectionSpinner.SelectedItemPosition > 0)
			{
				// SelectedItem is read once, so every listing is compared against the same name.
				string selectedSection = _sectionSpinner.SelectedItem.ToString();
			    _uiBoundTickets = _uiBoundTickets.Where(x => x.SectionName == selectedSection).ToList();
			}

			// Position 0 is "Any". A negative position, which Spinner reports as -1 when nothing
			// is selected, also means no quantity filter.
			if (pos <= 0)
			{
				_uiBoundTickets = _uiBoundTickets.ToList();
                SortList();
            }
			else if (pos == 5)
			{              
				_uiBoundTickets = _uiBoundTickets.Where(x => x.PurchasableQuantityList.Any(q => q > 4)).ToList();
				SortList();
			}
			else
			{
			    _uiBoundTickets = _uiBoundTickets.Where(x => x.PurchasableQuantityList.Contains(pos)).ToList();               
                SortList();
			}

        }

    }
}
