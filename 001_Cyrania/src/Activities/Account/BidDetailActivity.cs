/*
 * Shows one bid on the member's listing and lets the member accept it. OnCreate unpacks the
 * listing from the intent, finds the bid by its id and takes as many of the listing's tickets as
 * the bid asks for. GetSellerFees then runs on a worker thread and fills _associatedFees, after
 * which LoadUi fills the screen on the UI thread. Accepting sends the listing, bid id, quantity
 * and version to the logic layer. Success raises the static Finished event and closes the screen;
 * failure shows the reason and lets the member try again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using CyraNia.F.Services.Bid;
using CyraNia.F.Services.Event;
using Zennerio.Mobile.Api;
using static Zennerio.Mobile.Api.ReturnValues;
using Zennerio.Mobile.Objects;

namespace Cyrania.Activities.Account
{
	/// <summary>
	/// Shows a bid on one of the member's listings with what the sale would pay, and accepts it:
	/// the bid's tickets go to the bidder in a trade.
	/// </summary>
	[Activity(Label = "Bid Detail", ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenLayout, ScreenOrientation = ScreenOrientation.Portrait)]
	public class BidDetailActivity : CyraniaActivity
	{
		/// <summary>
		/// Raised when the bid has been accepted.
		/// </summary>
		public static EventHandler Finished;

		/// <summary>
		/// The listing and the bid are read once in OnCreate and are not refreshed while the screen
		/// stays open.
		/// </summary>
		private OfferListingInfo _listing;
		private BidInfo _bid;
		private List<TicketInfo> _bidTickets;
		/// <summary>
		/// Written by GetSellerFees on the worker thread through its out parameter and read by
		/// LoadUi afterwards; it stays null when the fee call fails.
		/// </summary>
		private Fee _associatedFees;
		private bool _accepting;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.biddetail);
			_listing = FsApplication.Serializer.Deserialize<OfferListingInfo>(new MemoryStream(Intent.GetByteArrayExtra("OfferListingInfo")));
			// A missing BidId extra reads as 0.
			long bidId = Intent.GetLongExtra("BidId", 0);

			// The bid is looked up among the listing's active bids, then the highest one.
			_bid = (_listing.ValidActiveBids ?? new List<BidInfo>()).FirstOrDefault(x => x.BidId == bidId);
			// A bid that isn't among the active bids can still match the listing's highest bid.
			if (_bid == null && _listing.HighestBid != null && _listing.HighestBid.BidId == bidId)
				_bid = _listing.HighestBid;
			if (_bid == null)
			{
				// Returning here means no fee lookup is made and no field is filled.
				FsApplication.ShowExceptionDialog(this, this, "This bid is no longer active.", true);
				return;
			}

			// The bid takes the listing's first tickets, as many as it asks for.
			_bidTickets = _listing.Tickets.Take(_bid.BidQuantity.GetValueOrDefault()).ToList();

			EnableDeepMenu();
			ShowLoading("Loading...");
			// ContinueWith runs whether or not the fee call succeeded, so LoadUi always follows
			// it.
			Task.Factory.StartNew(GetSellerFees).ContinueWith(res =>
				{
					RunOnUiThread(LoadUi);
					HideLoading();
				});
		}

		protected override void OnResume()
		{
			base.OnResume();

			GAManager.SendPageView("Bid Detail View");
		}

		private void GetSellerFees()
		{
			// Only tickets that have an id are sent, and the price per ticket goes as a double.
			var response = FsApplication.Logic.GetSellerFees(Zennerio.Mobile.Logic.CyraNia.MemberIdAsLong, Convert.ToDouble(_bid.BidPricePerTicket.GetValueOrDefault()),
				_bidTickets.Where(x => x.TicketId.HasValue).Select(x => x.TicketId.Value).ToList(), out _associatedFees);
			if (response != ReturnLookups.Success)
				FsApplication.HandleIssues(this, this, response);
		}

		private void LoadUi()
		{
			FindViewById<TextView>(Resource.Id.bidTitle).Text = _listing.Event.Name;
			FindViewById<TextView>(Resource.Id.bidVenue).Text = _listing.Event.VenueName;
			FindViewById<TextView>(Resource.Id.bidDate).Text = _listing.Event.GetFormattedDateTimeString();

			FindViewById<TextView>(Resource.Id.bidneighborhood).Text = GetString(Resource.String.txt_neighborhood) + _listing.Tickets.First().Neighborhood;
			FindViewById<TextView>(Resource.Id.bidsection).Text = GetString(Resource.String.txt_section) + _listing.Tickets.First().Section;
			FindViewById<TextView>(Resource.Id.bidrow).Text = GetString(Resource.String.txt_row) + _listing.Tickets.First().Row;
			// Seats come from the bid's tickets only, for example "12,13" for a two-ticket bid.
			FindViewById<TextView>(Resource.Id.bidseats).Text = GetString(Resource.String.txt_seat) + string.Join(",", _bidTickets.Select(t => t.Seat));

			decimal pricePerTicket = _bid.BidPricePerTicket.GetValueOrDefault();
			int quantity = _bid.BidQuantity.GetValueOrDefault();
			FindViewById<TextView>(Resource.Id.biddollaramount).Text = pricePerTicket.ToString("C");
			FindViewById<TextView>(Resource.Id.bidnumbertickets).Text = quantity.ToString();
			// The subtotal is price times quantity: 2 tickets at 45.00 show 90.00.
			FindViewById<TextView>(Resource.Id.bidsubtotal).Text = (pricePerTicket * quantity).ToString("C");

			if (_associatedFees != null)
			{
				// Fees are deducted from what the seller gets, as on the sale preview.
				FindViewById<TextView>(Resource.Id.bidsellerfees).Text = _associatedFees.ConnectionFee == 0 ? "FREE" : "-" + _associatedFees.ConnectionFee.ToString("C");
				FindViewById<TextView>(Resource.Id.bidtax).Text = "-" + _associatedFees.SalesTax.ToString("C");
				FindViewById<TextView>(Resource.Id.bidtotalsale).Text = _associatedFees.TotalPrice.ToString("C");
			}

			FindViewById<TextView>(Resource.Id.bidexpires).Text = _bid.BidExpireDate + " " + _bid.BidExpireTime;

			// The handler is attached only after the fields are filled, so the button does nothing
			// until LoadUi has run.
			FindViewById<Button>(Resource.Id.acceptBidBtn).Click += AcceptBid;
		}

		private void AcceptBid(object sender, EventArgs eventArgs)
		{
			GAManager.SendEvent("Button", "Tapped", "Accept Bid", null);

			// A second tap while the trade is on its way does nothing.
			if (_accepting)
				return;
			_accepting = true;

			ShowLoading("Processing...");
			Task.Factory.StartNew(() =>
				{
					Trade trade;
					List<string> errorMessages;
					var response = FsApplication.Logic.AcceptBid(_listing.OfferListingId.GetValueOrDefault(), _bid.BidId.GetValueOrDefault(),
						_bid.BidQuantity.GetValueOrDefault(), _bid.Version.GetValueOrDefault(), out trade, out errorMessages);
					RunOnUiThread(() =>
						{
							HideLoading();
							if (response == ReturnLookups.Success)
							{
								FsApplication.ShowToast(this, "You have accepted the bid");
								// Finished is static, so every subscriber is told, whichever
								// screen subscribed.
								if (Finished != null)
								{
									Finished(this, null);
								}
								Finish();
							}
							else
							{
								// The flag is cleared only on failure, because on success the
								// screen finishes.
								_accepting = false;
								// Network and sign-in problems go to the shared handler. Any other
								// failure shows the service's messages joined with spaces.
								if (response == ReturnLookups.NetworkIssue || response == ReturnLookups.Unauthorized)
									FsApplication.HandleIssues(this, this, response);
								else
									FsApplication.ShowExceptionDialog(this, this, string.Join(" ", errorMessages));
							}
						});
				});
		}
	}
}
