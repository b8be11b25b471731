using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyraNia.F.Services.Event;

namespace Cyrania.Activities.Account
{
	/// <summary>
	/// Lists a group of the member's tickets for sale: the seats, the price per ticket, how the
	/// seats may be split, when the listing expires and whether bids are e-mailed. The listing is
	/// confirmed on PreviewSellActivity.
	/// </summary>
	[Activity(Label = "Sell Tickets", ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenLayout, ScreenOrientation = ScreenOrientation.Portrait)]
	public class SellTicketActivity : CyraniaActivity
	{
		/// <summary>
		/// Raised when the sale of this screen's tickets has been confirmed.
		/// </summary>
		public static EventHandler Finished;

		/// <summary>
		/// The expiry choices in the spinner's order; the texts are those the preview shows. A custom
		/// date is not offered.
		/// </summary>
		private static readonly ExpiryFormat[] ExpiryFormats =
			{
				ExpiryFormat.OneDayFromNow, ExpiryFormat.TwoDaysFromNow, ExpiryFormat.ThreeDaysFromNow, ExpiryFormat.OneWeekFromNow,
				ExpiryFormat.DayBeforeEvent, ExpiryFormat.HourBeforeEvent, ExpiryFormat.AtEventStart, ExpiryFormat.HourAfterEventStart
			};

		private static readonly string[] ExpiryTexts =
			{
				"One day from now", "Two days from now", "Three days from now", "One week from now",
				"One day before event", "One hour before event", "At the start of the event", "One hour after the event starts"
			};

		private GroupedTicketInfo _tickets;
		private LinearLayout _displayseats;
		private EditText _price;
		private CheckBox _checkSplit;
		private LinearLayout _splitBlock;
		private RadioButton[] _splitButtons;
		private Spinner _expireSpinner;
		private EditText _comments;
		private RadioButton _emailYes;
		private RadioButton _emailNo;

		/// <summary>
		/// Request code 123 is the preview screen; a confirmed sale closes this screen too.
		/// </summary>
		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			if (requestCode == 123 && resultCode == Result.Ok)
			{
				if (Finished != null)
				{
					Finished(this, null);
				}

				Finish();
			}
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.createsell);

			// The grouped ticket arrives serialized in the "GroupedTicket" extra.
			_tickets = FsApplication.Serializer.Deserialize<GroupedTicketInfo>(new MemoryStream(Intent.GetByteArrayExtra("GroupedTicket")));

			Initialize();
			EnableDeepMenu();
			LoadUi();
		}

		protected override void OnResume()
		{
			base.OnResume();

			GAManager.SendPageView("Sell Tickets View");
		}

		private void Initialize()
		{
			_displayseats = FindViewById<LinearLayout>(Resource.Id.eventavailseats);
			_price = FindViewById<EditText>(Resource.Id.priceperticket);
			_checkSplit = FindViewById<CheckBox>(Resource.Id.checkSplit);
			_splitBlock = FindViewById<LinearLayout>(Resource.Id.splitBlock);
			_splitButtons = new[]
				{
					FindViewById<RadioButton>(Resource.Id.splitDontLeaveTicket),
					FindViewById<RadioButton>(Resource.Id.splitSellPairs),
					FindViewById<RadioButton>(Resource.Id.splitSellAtLeastOne),
					FindViewById<RadioButton>(Resource.Id.splitSellAsManyAsAvailable)
				};
			_expireSpinner = FindViewById<Spinner>(Resource.Id.expireSpinner);
			_comments = FindViewById<EditText>(Resource.Id.comments);
			_emailYes = FindViewById<RadioButton>(Resource.Id.emailYes);
			_emailNo = FindViewById<RadioButton>(Resource.Id.emailNo);

			// The split choices only apply when the seats may be split.
			_checkSplit.CheckedChange += (sender, args) =>
				{
					_splitBlock.Visibility = args.IsChecked ? ViewStates.Visible : ViewStates.Gone;
				};
			_splitBlock.Visibility = _checkSplit.Checked ? ViewStates.Visible : ViewStates.Gone;

			// One choice of each group at a time.
			foreach (var button in _splitButtons)
			{
				button.CheckedChange += (sender, args) =>
					{
						if (args.IsChecked)
						{
							foreach (var other in _splitButtons.Where(x => x != sender))
								other.Checked = false;
						}
					};
			}
			_emailYes.CheckedChange += (sender, args) => { if (args.IsChecked) _emailNo.Checked = false; };
			_emailNo.CheckedChange += (sender, args) => { if (args.IsChecked) _emailYes.Checked = false; };

			FindViewById<Button>(Resource.Id.previewSellBtn).Click += PreviewBtnOnClick;
		}

		private void LoadUi()
		{
			FindViewById<TextView>(Resource.Id.eventTitle).Text = _tickets.Event.Name;
			FindViewById<TextView>(Resource.Id.eventVenue).Text = _tickets.Event.VenueName;
			FindViewById<TextView>(Resource.Id.eventDate).Text = _tickets.Event.GetFormattedDateTimeString();

			// Neighborhood, section and row are read from the first ticket of the group.
			FindViewById<TextView>(Resource.Id.eventNeighborhood).Text = GetString(Resource.String.neighborhood) + _tickets.Tickets.First().Neighborhood;
			FindViewById<TextView>(Resource.Id.eventSection).Text = GetString(Resource.String.section) + _tickets.Tickets.First().Section;
			FindViewById<TextView>(Resource.Id.eventRow).Text = GetString(Resource.String.row) + _tickets.Tickets.First().Row;

			var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, ExpiryTexts);
			adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
			_expireSpinner.Adapter = adapter;

			LoadSeats();
		}

		/// <summary>
		/// One toggle per ticket, tagged with its TicketId, as on the transfer screen.
		/// </summary>
		private void LoadSeats()
		{
			foreach (var ticket in _tickets.Tickets)
			{
				var toggle = new ToggleButton(this)
				{
					Focusable = true,
					Text = ticket.Seat,
					Tag = ticket.TicketId.HasValue ? (Java.Lang.Object)ticket.TicketId.Value : null,
				};
				toggle.SetWidth(30);
				toggle.TextOn = ticket.Seat;
				toggle.TextOff = ticket.Seat;

				_displayseats.AddView(toggle);
			}
		}

		private List<string> CheckedTicketIds()
		{
			var ids = new List<string>();
			for (int i = 0; i < _displayseats.ChildCount; i++)
			{
				var toggle = _displayseats.GetChildAt(i) as ToggleButton;
				if (toggle != null && toggle.Checked && toggle.Tag != null)
				{
					ids.Add((string)toggle.Tag);
				}
			}
			return ids;
		}

		/// <summary>
		/// Not split: All (no split required); otherwise the checked choice, "as many as available" when none
		/// is checked.
		/// </summary>
		private SplitFormat ChosenSplitFormat()
		{
			if (!_checkSplit.Checked)
				return SplitFormat.All;
			if (_splitButtons[0].Checked)
				return SplitFormat.All;
			if (_splitButtons[1].Checked)
				return SplitFormat.Pairs;
			if (_splitButtons[2].Checked)
				return SplitFormat.MinimumSize;
			return SplitFormat.Any;
		}

		private void PreviewBtnOnClick(object sender, EventArgs eventArgs)
		{
			GAManager.SendEvent("Button", "Tapped", "Preview Sell", null);

			decimal price;
			var ticketIds = CheckedTicketIds();
			if (!ValidateUi(ticketIds, out price))
				return;

			var splitFormat = ChosenSplitFormat();
			var listingInfo = new ListingInfo
				{
					AskingPrice = price,
					TicketIds = ticketIds,
					ListingNotes = _comments.Text,
					SplitFormat = splitFormat,
					// Selling at least one at a time is a minimum split of one ticket.
					MinimumSplit = splitFormat == SplitFormat.MinimumSize ? 1 : 0,
					OfferExpiryFormat = ExpiryFormats[Math.Max(0, _expireSpinner.SelectedItemPosition)],
					NotificationInfo = new NotificationInfo
						{
							BidNotification = _emailYes.Checked ? BidNotification.AllBids : BidNotification.NoBids
						}
				};

			var intent = new Intent(this, typeof(PreviewSellActivity));
			intent.PutExtra("GroupedTicketInfo", FsApplication.Serializer.Serialize(_tickets));
			intent.PutExtra("ListingInfo", FsApplication.Serializer.Serialize(listingInfo));

			// Code 123 lets OnActivityResult close this screen after a confirmed sale.
			StartActivityForResult(intent, 123);
		}

		/// <summary>
		/// Checks the seats, then the price, then that pairs leave no single seat; the first failure
		/// shows a dialog and returns false.
		/// </summary>
		private bool ValidateUi(List<string> ticketIds, out decimal price)
		{
			var builder = new AlertDialog.Builder(this);
			builder.SetNegativeButton("Dismiss", delegate { return; });

			price = 0;
			if (ticketIds.Count == 0)
			{
				builder.SetMessage(Resource.String.invalidTicketNotSelected);
				builder.Show();
				return false;
			}

			if (!decimal.TryParse(_price.Text.Trim().TrimStart('$'), NumberStyles.Number, CultureInfo.CurrentCulture, out price) || price <= 0)
			{
				builder.SetMessage(Resource.String.invalidPrice);
				builder.Show();
				_price.RequestFocus();
				return false;
			}

			if (ChosenSplitFormat() == SplitFormat.Pairs && ticketIds.Count % 2 != 0)
			{
				builder.SetMessage(Resource.String.invalidPairSplit);
				builder.Show();
				return false;
			}

			return true;
		}
	}
}
