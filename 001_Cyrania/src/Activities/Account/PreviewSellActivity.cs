/*
 * Shows a summary of tickets about to be listed for sale and submits the listing when the member
 * confirms. OnCreate deserializes the ticket group and the listing request from byte-array intent
 * extras. It then fetches seller fees on a worker thread into _associatedFees before LoadUi fills
 * the screen on the UI thread. LoadUi derives the seat list, per-ticket and total prices, the fee
 * rows and readable expiry and split texts from those objects, then wires the confirm button to
 * ConfirmSale. ConfirmSale sends the listing and, on success, returns Result.Ok and closes;
 * NoHistory also keeps this screen off the back stack once it is left.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyraNia.F.Services.Event;
using Zennerio.Mobile.Api;
using static Zennerio.Mobile.Api.ReturnValues;
using Zennerio.Mobile.Objects;

namespace Cyrania.Activities.Account
{
	[Activity(Label = "Preview Sale", NoHistory = true, ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenLayout, ScreenOrientation = ScreenOrientation.Portrait)]
	public class PreviewSellActivity : CyraniaActivity
	{
		private ListingInfo _listingInfo;
		private GroupedTicketInfo _tickets;
		/// <summary>
		/// Stays null if the fee call fails or throws, in which case LoadUi leaves the fee rows as
		/// laid out and the payout text empty.
		/// </summary>
		private Fee _associatedFees;
		public static EventHandler Finished;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.activity_preview_sale);
			// Both extras must be present and hold serialized objects of these types; each extra
			// key matches its type name.
			_tickets = FsApplication.Serializer.Deserialize<GroupedTicketInfo>(new MemoryStream(Intent.GetByteArrayExtra("GroupedTicketInfo")));
			_listingInfo = FsApplication.Serializer.Deserialize<ListingInfo>(new MemoryStream(Intent.GetByteArrayExtra("ListingInfo")));

			EnableDeepMenu();
			ShowLoading("Loading...");
			// The continuation runs after both success and fault: a fault shows the error dialog,
			// and LoadUi still runs, falling back to the null-fee path.
			Task.Factory.StartNew(GetSellerFees).ContinueWith(res =>
				{
					if (res.IsFaulted)
						FsApplication.ShowExceptionDialog(this, this, "There was an error with listing your tickets");
					RunOnUiThread(LoadUi);
					HideLoading();
				});
		}

		protected override void OnResume()
		{
			base.OnResume();

			GAManager.SendPageView("Sell Review View");
		}

		private void GetSellerFees()
		{
			long memberId;
			// If MemberId does not parse, TryParse leaves memberId at 0 and the fee request is
			// still made with that value.
			long.TryParse(ApiHelper.MemberId, out memberId);
			// The asking price is per ticket, and each string ticket id is parsed to long; a
			// non-numeric id throws FormatException here and faults the task.
			var response = FsApplication.Logic.GetSellerFees(memberId, Convert.ToDouble(_listingInfo.AskingPrice),
				_listingInfo.TicketIds.Select(long.Parse).ToList(), out _associatedFees);
			if (response != ReturnLookups.Success)
			{
				FsApplication.ShowExceptionDialog(this, this, "There was an error with listing your tickets");
			}
		}

		private void ConfirmSale(object sender, EventArgs eventArgs)
		{
			GAManager.SendEvent("Button", "Tapped", "Confirm Sell", null);
			
			var errorMessages = new System.Collections.Generic.List<string>();
			// errorMessages is replaced by the out argument; on failure its entries are joined
			// with spaces into one dialog message.
			var response = FsApplication.Logic.Sell(_listingInfo, out errorMessages);
			if (response == ReturnLookups.Success)
			{
				FsApplication.ShowToast(this, "Your tickets have been listed for sale");
				// SetResult comes before Finish, so the caller receives Ok when this screen
				// closes.
				this.SetResult(Result.Ok);
				this.Finish();
			}
			else
				FsApplication.ShowExceptionDialog(this, this, String.Join(" ", errorMessages));
		}

		private void LoadUi()
		{
			FindViewById<TextView>(Resource.Id.txt_event_name).Text = _tickets.Event.Name;
			FindViewById<TextView>(Resource.Id.txt_event_venue).Text = _tickets.Event.VenueName;
			FindViewById<TextView>(Resource.Id.txt_event_datetime).Text = _tickets.Event.GetFormattedDateTimeString();

			// Neighborhood, section and row come from the group's first ticket, so the group must
			// hold at least one ticket; First throws on an empty list.
			FindViewById<TextView>(Resource.Id.txt_neighborhood).Text = GetString(Resource.String.txt_neighborhood) + _tickets.Tickets.First().Neighborhood;
			FindViewById<TextView>(Resource.Id.txt_section).Text = GetString(Resource.String.txt_section) + _tickets.Tickets.First().Section;
			FindViewById<TextView>(Resource.Id.txt_row).Text = GetString(Resource.String.txt_row) + _tickets.Tickets.First().Row;
			// Only seats whose ticket id, as a string, is among the listing's TicketIds are shown;
			// e.g. ids "11" and "13" against tickets 11, 12, 13 with seats 4, 5, 6 give "4,6".
			FindViewById<TextView>(Resource.Id.txt_seat).Text = GetString(Resource.String.txt_seat) + string.Join(",", _tickets.Tickets.Where(x => _listingInfo.TicketIds.Contains(x.TicketId.ToString())).Select(t => t.Seat));

			FindViewById<TextView>(Resource.Id.txt_price_each).Text = _listingInfo.AskingPrice.ToString("C");
			FindViewById<TextView>(Resource.Id.txt_number).Text = _listingInfo.TicketIds.Count.ToString();
			// Total is the per-ticket price times the listed ticket count; e.g. 25.00 each for 3
			// tickets shows 75.00 in the current culture's currency format.
			FindViewById<TextView>(Resource.Id.txt_price_total).Text = (_listingInfo.AskingPrice * _listingInfo.TicketIds.Count).ToString("C");

			var tableRowAdmissionTax = FindViewById<TableRow>(Resource.Id.table_row_admission_tax);
			var tableRowSales = FindViewById<TableRow>(Resource.Id.table_row_sales);

			if (_associatedFees != null)
			{
				// A zero connection fee shows FREE; any other amount gets a leading minus sign.
				FindViewById<TextView>(Resource.Id.txt_fee_connection).Text = _associatedFees.ConnectionFee == 0 ? "FREE" : "-" + _associatedFees.ConnectionFee.ToString("C");
				// Tax rows are shown only when their amount is non-zero, and hidden with Gone so
				// they take no space.
				if (_associatedFees.SalesTax != 0)
				{
					tableRowSales.Visibility = ViewStates.Visible;
					FindViewById<TextView>(Resource.Id.txt_fee_sales).Text = "-" + _associatedFees.SalesTax.ToString("C");
				}
				else
					tableRowSales.Visibility = ViewStates.Gone;

				if (_associatedFees.AdmissionTax != 0)
				{
					tableRowAdmissionTax.Visibility = ViewStates.Visible;
					FindViewById<TextView>(Resource.Id.txt_fee_admission).Text = "-" + _associatedFees.AdmissionTax.ToString("C");
				}
				else
					tableRowAdmissionTax.Visibility = ViewStates.Gone;
			}

			// The fee call's TotalPrice is shown as the amount received; without fees the field is
			// left empty.
			FindViewById<TextView>(Resource.Id.txt_you_get).Text = _associatedFees != null ? _associatedFees.TotalPrice.ToString("C") : string.Empty;

			var txtExpiryTime = FindViewById<TextView>(Resource.Id.txt_expiry_time);
			switch (_listingInfo.OfferExpiryFormat)
			{
				case ExpiryFormat.OneDayFromNow:
					txtExpiryTime.Text = "One day from now";
					break;
				case ExpiryFormat.TwoDaysFromNow:
					txtExpiryTime.Text = "Two days from now";
					break;
				case ExpiryFormat.ThreeDaysFromNow:
					txtExpiryTime.Text = "Three days from now";
					break;
				case ExpiryFormat.OneWeekFromNow:
					txtExpiryTime.Text = "One week from now";
					break;
				case ExpiryFormat.DayBeforeEvent:
					txtExpiryTime.Text = "One day before event";
					break;
				case ExpiryFormat.HourBeforeEvent:
					txtExpiryTime.Text = "One hour before event";
					break;
				case ExpiryFormat.CUSTOM:
					// Only the custom format uses the stored UTC date; a null date becomes
					// DateTime's default value before conversion to local time.
					txtExpiryTime.Text = _listingInfo.SellExpirationDateInUtc.GetValueOrDefault().ToLocalTime().ToString() + " Local";
					break;
				case ExpiryFormat.AtEventStart:
					txtExpiryTime.Text = "At the start of the event";
					break;
				case ExpiryFormat.HourAfterEventStart:
					txtExpiryTime.Text = "One hour after the event starts";
					break;
				default:
					// Any expiry format not listed above throws, which stops LoadUi before the
					// notes, bid flag, confirm button and split fields are set.
					throw new ArgumentOutOfRangeException();
			}

			FindViewById<TextView>(Resource.Id.txt_expiry_notes).Text = _listingInfo.ListingNotes;
			// Only AllBids shows On; every other notification setting shows Off.
			FindViewById<TextView>(Resource.Id.txt_bid_notification).Text = _listingInfo.NotificationInfo.BidNotification == BidNotification.AllBids ? "On" : "Off";
			// The confirm handler is attached only here, after the fee load has finished.
			FindViewById<Button>(Resource.Id.btn_confirm_sell).Click += ConfirmSale;

			var txtSplitRequired = FindViewById<TextView>(Resource.Id.txt_is_split_required);
			var txtSplitFormat = FindViewById<TextView>(Resource.Id.txt_split_format);

			// All and any unlisted format show No for split required; the other three show Yes
			// with their own description.
			switch (_listingInfo.SplitFormat)
			{
				case SplitFormat.All:
					txtSplitRequired.Text = "No";
					txtSplitFormat.Text = "Don't leave me with a single ticket";
					break;
				case SplitFormat.Pairs:
					txtSplitRequired.Text = "Yes";
					txtSplitFormat.Text = "Sell in Pairs";
					break;
				case SplitFormat.MinimumSize:
					txtSplitRequired.Text = "Yes";
					txtSplitFormat.Text = "Sell atleast one ticket at a time";
					break;
				case SplitFormat.Any:
					txtSplitRequired.Text = "Yes";
					txtSplitFormat.Text = "Sell as many as available";
					break;
				default:
					txtSplitRequired.Text = "No";
					txtSplitFormat.Text = "N/A";
					break;
			}
		}
	}
}
