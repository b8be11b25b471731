/*
 * Shows one offer listing and lets the user start buying it, and also defines an adapter that
 * binds a list of listings to rows. PurchaseActivity fetches the listing named by the
 * "OfferListingId" extra on a background thread into _offerListing. Populate then fills the views
 * and the quantity spinner on the UI thread. Continue first requires sign-in through LoginActivity
 * (request 200), then opens ConfirmPurchaseActivity (request 99) unless the listing is the user's
 * own; a successful confirmation closes this screen. The map button forwards the "EventConfigId"
 * extra to MapActivity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Webkit;
using Android.Widget;

using CyraNia.F.Services.Event;

using static Zennerio.Mobile.Api.ReturnValues;
using Zennerio.Mobile.Logic;
using Zennerio.Mobile.Objects;

namespace Cyrania.Activities.Inventory {
  [Activity(Label = "Purchase",
     Theme = "@android:style/Theme.NoTitleBar",
     ScreenOrientation = ScreenOrientation.Portrait,
     ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden
         | ConfigChanges.ScreenLayout)]
  public class PurchaseActivity : CyraniaActivity {
    private Button _continueBtn;
    private TextView _eventDate;
    private TextView _eventNeighborhood;
    private TextView _eventRow;
    private TextView _eventSeats;
    private TextView _eventSection;
    private TextView _eventTitle;
    private TextView _eventVenue;
    private Button _mapBtn;
    private TextView _offerexpires;
    /// <summary>
    /// Set by LoadFromServer on a background thread; Populate and LoadConfirmPurchaseActivity read
    /// it afterwards.
    /// </summary>
    private OfferListingInfo _offerListing;
    private TextView _price;
    private TextView _qtyavailable;
    private Spinner _quantitySpinner;
    private TextView _sellernotes;

    protected override void OnCreate(Bundle bundle) {
      base.OnCreate(bundle);
      SetContentView(Resource.Layout.Purchase);

      Initialize();
      EnableDeepMenu();

      ShowLoading("Loading...");
      // The continuation runs when loading ends, whether it succeeded or threw, so the loading
      // indicator is hidden either way.
      Task.Factory.StartNew(LoadFromServer)
          .ContinueWith(res => {
            HideLoading();
          });
    }

    protected override void OnResume() {
      base.OnResume();

      GAManager.SendPageView("Buy Listing Detail View");
    }

    private void ContinueBtnOnClick(object sender, EventArgs eventArgs) {
      GAManager.SendEvent("Button", "Tapped", "Buy Continue");
      if (!FsApplication.Logic.IsLoggedIn) {
        var builder = new AlertDialog.Builder(this);
        builder.SetMessage(GetString(Resource.String.Dialog_Login_Message));
        builder.SetNegativeButton("Cancel", (o, args) => { });
        // After a successful sign-in, OnActivityResult sees request 200 and goes on to the
        // confirmation screen.
        builder.SetPositiveButton("Ok", (o, args) => {
          Intent i = new Intent(this, typeof(LoginActivity));
          i.PutExtra("return", true);
          this.StartActivityForResult(i, 200);
        });
        builder.Show();
      }
      else {
        LoadConfirmPurchaseActivity();
      }
    }

    private void LoadConfirmPurchaseActivity() {
      // A null MemberId counts as 0 when compared with the signed-in member's id.
      if (_offerListing.MemberId.GetValueOrDefault() != Zennerio.Mobile.Logic.CyraNia.MemberIdAsLong) {
        Intent i = new Intent(this, typeof(ConfirmPurchaseActivity));
        i.PutExtra("OfferListing", FsApplication.Serializer.Serialize(_offerListing));
        // Quantity is passed as the text of the selected spinner item, one of the
        // PurchasableQuantityList values set in Populate.
        i.PutExtra("Quantity", _quantitySpinner.SelectedItem.ToString());
        this.StartActivityForResult(i, 99);
      }
      else {
        Toast.MakeText(this, "You cannot buy or place a bid on your own listing", ToastLength.Long).Show();
      }
    }

    protected override void OnActivityResult(int requestCode, Result resultCode, Intent data) {
      // The request codes tie back to the two launches: 200 is the login prompt from
      // ContinueBtnOnClick and 99 is the confirmation from LoadConfirmPurchaseActivity. Results
      // other than Ok do nothing.
      if (resultCode == Result.Ok && requestCode == 200) {
        RunOnUiThread(LoadConfirmPurchaseActivity);
      }
      if (resultCode == Result.Ok && requestCode == 99) {
        Finish();
      }
    }

    private void Initialize() {
      _eventTitle = FindViewById<TextView>(Resource.Id.purchase_event_title_text);
      _eventVenue = FindViewById<TextView>(Resource.Id.purchase_event_venue_text);
      _eventDate = FindViewById<TextView>(Resource.Id.purchase_event_date_text);
      _quantitySpinner = FindViewById<Spinner>(Resource.Id.purchase_purchaseQuantityListings_spinner);
      _quantitySpinner.ItemSelected += QuantitySelected;
      _eventNeighborhood = FindViewById<TextView>(Resource.Id.purchase_neighborhood_text);
      _eventSection = FindViewById<TextView>(Resource.Id.purchase_section_text);
      _eventRow = FindViewById<TextView>(Resource.Id.purchase_row_text);
      _eventSeats = FindViewById<TextView>(Resource.Id.purchase_seats_text);
      _qtyavailable = FindViewById<TextView>(Resource.Id.purchase_quantityavailable_text);
      _price = FindViewById<TextView>(Resource.Id.purchase_askingprice_text);
      _offerexpires = FindViewById<TextView>(Resource.Id.purchase_offerexpires_text);
      _sellernotes = FindViewById<TextView>(Resource.Id.purchase_sellernotes_text);

      _mapBtn = FindViewById<Button>(Resource.Id.purchase_map_btn);
      _mapBtn.Click += MapBtnOnClick;
      _continueBtn = FindViewById<Button>(Resource.Id.purchase_continue_btn);
      _continueBtn.Click += ContinueBtnOnClick;
    }

    private void QuantitySelected(object sender, AdapterView.ItemSelectedEventArgs e) {
      // Position is zero-based, so the first choice is reported as "Detail Quantity 1".
      GAManager.SendEvent("Picker", "Selected", string.Format("Detail Quantity {0}", e.Position + 1));
    }

    private void LoadFromServer() {
      // A missing extra gives id 0, which is still sent to GetOfferListing.
      long id = Intent.GetLongExtra("OfferListingId", 0);
      ReturnLookups code = FsApplication.Logic.GetOfferListing(id, out _offerListing);
      if (code == ReturnLookups.Success) {
        // Views are filled only on success, and on the UI thread.
        RunOnUiThread(Populate);
      }
      else {
        FsApplication.HandleIssues(this, this, code, false);
      }
    }

    private void MapBtnOnClick(object sender, EventArgs eventArgs) {
      var intent = new Intent(this, typeof(MapActivity));
      // Forwards the EventConfigId this screen was started with, or 0 when it is absent.
      intent.PutExtra("EventConfigId", Intent.GetLongExtra("EventConfigId", 0));
      StartActivity(intent);
    }

    private void Populate() {
      _eventDate.Text = _offerListing.Event.GetFormattedDateTimeString();
      _eventNeighborhood.Text = _offerListing.NeighborhoodName;
      _eventRow.Text = _offerListing.RowName;
      // Seats are joined without spaces, so seats 12, 13 and 14 show as "12,13,14".
      _eventSeats.Text = string.Join(",", _offerListing.Tickets.Select(t => t.Seat));
      _eventSection.Text = _offerListing.SectionName;
      _eventTitle.Text = _offerListing.Event.Name;
      _eventVenue.Text = string.Format("{0}, {1}, {2}",
                                       _offerListing.Event.VenueName,
                                       _offerListing.Event.City,
                                       _offerListing.Event.State);
      // Expiry is shown in device local time with a " Local" suffix.
      _offerexpires.Text = _offerListing.ExpireDateTime.Value.ToLocalTime().GetFSDisplayString() +
                           " Local";
      // A null AskPrice shows as zero in the current culture's currency format.
      _price.Text = _offerListing.AskPrice.GetValueOrDefault().ToString("c");
      _qtyavailable.Text = _offerListing.QuantityAvailable.ToString();
      _sellernotes.Text = _offerListing.SellerNotes;

      // The spinner options are the listing's purchasable quantities, in list order.
      var adapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerItem, _offerListing.PurchasableQuantityList);
      adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
      _quantitySpinner.Adapter = adapter;
    }
  }

  /// <summary>
  /// Binds a sequence of listings to ListItemListing rows. Every access looks items up by position
  /// through ElementAt, which assumes enumerating _items yields the same order each time.
  /// </summary>
  public class OfferListingInfoAdapter : BaseAdapter<OfferListingInfo> {
    private readonly Activity _context;
    public IEnumerable<OfferListingInfo> _items;

    public OfferListingInfoAdapter(Activity context, IEnumerable<OfferListingInfo> items) {
      _context = context;
      _items = items;
    }

    /// <summary>
    /// Row ids are simply the positions.
    /// </summary>
    public override long GetItemId(int position) {
      return position;
    }

    public override View GetView(int position, View convertView, ViewGroup parent) {
      // Reuses the recycled row when one is given; otherwise it inflates a new row without a
      // parent.
      View view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.ListItemListing, null);
      view.FindViewById<TextView>(Resource.Id.purchase_listing_detail_text).Text = _items.ElementAt(position).NeighborhoodName;
      view.FindViewById<TextView>(Resource.Id.purchase_listing_price_text).Text = _items.ElementAt(position).SectionName;
      view.FindViewById<TextView>(Resource.Id.purchase_listing_quantity_text).Text = _items.ElementAt(position).RowName;
      // When partial purchase is allowed, four available shows as "up to 4"; otherwise it shows
      // just "4".
      view.FindViewById<TextView>(Resource.Id.purchase_listing_type_text).Text =
          _items.ElementAt(position).IsPartialPurchaseAllowed
              ? string.Format("up to {0}", _items.ElementAt(position).QuantityAvailable)
              : _items.ElementAt(position).QuantityAvailable.ToString();
      // A null AskPrice shows as zero, as in Populate.
      view.FindViewById<TextView>(Resource.Id.purchase_listing_stock_text).Text = _items.ElementAt(position).AskPrice.GetValueOrDefault().ToString("c");
      return view;
    }

    public override int Count {
      get { return _items.Count(); }
    }

    public override OfferListingInfo this[int position] {
      get { return _items.ElementAt(position); }
    }
  }
}
