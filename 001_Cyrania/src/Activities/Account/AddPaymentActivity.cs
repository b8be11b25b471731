using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Zennerio.Mobile.Api;
using static Zennerio.Mobile.Api.ReturnValues;
using Zennerio.Mobile.Objects;

namespace Cyrania.Activities.Account
{
	/// <summary>
	/// Adds a credit card to the member's account. Started with "goHome" after registering, it goes
	/// on to the home screen; otherwise it returns Ok to the screen that asked for a card.
	/// </summary>
	[Activity(Label = "Add Payment", ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenLayout, ScreenOrientation = ScreenOrientation.Portrait)]
	public class AddPaymentActivity : CyraniaActivity
	{
		private EditText _cardHolderName;
		private Spinner _cardType;
		private EditText _cardNumber;
		private Spinner _month;
		private Spinner _year;
		private EditText _cvv;
		private EditText _address1;
		private EditText _address2;
		private EditText _city;
		private Spinner _country;
		private EditText _zip;
		private bool _adding;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.registertwo);

			// The card type, month, year and country spinners take their items from the layout's
			// arrays; item 0 of each is its prompt.
			_cardHolderName = FindViewById<EditText>(Resource.Id.registercardholdername);
			_cardType = FindViewById<Spinner>(Resource.Id.Spinnercardtype);
			_cardNumber = FindViewById<EditText>(Resource.Id.registercardnumber);
			_month = FindViewById<Spinner>(Resource.Id.Spinnermonth);
			_year = FindViewById<Spinner>(Resource.Id.Spinneryear);
			_cvv = FindViewById<EditText>(Resource.Id.registerCvv);
			_address1 = FindViewById<EditText>(Resource.Id.registerbillingaddress1);
			_address2 = FindViewById<EditText>(Resource.Id.registerbillingaddress2);
			_city = FindViewById<EditText>(Resource.Id.registercity);
			_country = FindViewById<Spinner>(Resource.Id.Spinnercountry);
			_zip = FindViewById<EditText>(Resource.Id.registerzip);

			FindViewById<Button>(Resource.Id.registerButton).Click += AddCardOnClick;

			EnableDeepMenu();
		}

		protected override void OnResume()
		{
			base.OnResume();

			GAManager.SendPageView("Add Payment View");
		}

		private void AddCardOnClick(object sender, EventArgs eventArgs)
		{
			GAManager.SendEvent("Button", "Tapped", "Add Card", null);

			CreditCard card;
			if (!ValidateUi(out card))
				return;

			// A second tap while the card is on its way does nothing.
			if (_adding)
				return;
			_adding = true;

			ShowLoading("Processing...");
			Task.Factory.StartNew(() =>
				{
					var response = FsApplication.Logic.AddCreditCard(card);
					RunOnUiThread(() =>
						{
							HideLoading();
							_adding = false;
							switch (response)
							{
								case ReturnLookups.Success:
									FsApplication.ShowToast(this, GetString(Resource.String.addCardSuccessful));
									if (Intent.GetBooleanExtra("goHome", false))
									{
										// After registering: on to the home screen's Mobile ID tab, with
										// nothing left behind it.
										var intent = new Intent(this, typeof(Inventory.HomeActivity));
										intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);
										intent.PutExtra("tab", "MobileId");
										StartActivity(intent);
									}
									else
									{
										SetResult(Result.Ok);
									}
									Finish();
									break;
								case ReturnLookups.CardNumberInvalid:
									ShowError(Resource.String.invalidCardNumber);
									break;
								case ReturnLookups.CreditCardExpired:
									ShowError(Resource.String.invalidCardExpired);
									break;
								case ReturnLookups.CreditCardReEnterErr:
									ShowError(Resource.String.invalidSecurityCode);
									break;
								default:
									FsApplication.HandleIssues(this, this, response);
									break;
							}
						});
				});
		}

		private void ShowError(int messageId)
		{
			var builder = new AlertDialog.Builder(this);
			builder.SetNegativeButton("Dismiss", delegate { return; });
			builder.SetMessage(messageId);
			builder.Show();
		}

		/// <summary>
		/// Checks the name, card type, number, expiry, security code and billing address in the
		/// form's order; the first failure shows a dialog and returns false.
		/// </summary>
		private bool ValidateUi(out CreditCard card)
		{
			card = null;

			if (string.IsNullOrWhiteSpace(_cardHolderName.Text))
			{
				ShowError(Resource.String.invalidName);
				_cardHolderName.RequestFocus();
				return false;
			}

			if (_cardType.SelectedItemPosition < 1)
			{
				ShowError(Resource.String.invalidCardType);
				return false;
			}

			// Spaces and dashes between the digit groups are allowed.
			var digits = new string(_cardNumber.Text.Where(c => c != ' ' && c != '-').ToArray());
			long number;
			if (digits.Length < 13 || digits.Length > 19 || !digits.All(char.IsDigit) || !long.TryParse(digits, out number))
			{
				ShowError(Resource.String.invalidCardNumber);
				_cardNumber.RequestFocus();
				return false;
			}

			// A card is good through the last day of its expiration month.
			int year;
			int month = _month.SelectedItemPosition;
			if (month < 1 || _year.SelectedItemPosition < 1 || !int.TryParse(_year.SelectedItem.ToString(), out year)
				|| new DateTime(year, month, 1).AddMonths(1) <= DateTime.Today)
			{
				ShowError(Resource.String.invalidCardExpired);
				return false;
			}

			var cvv = _cvv.Text.Trim();
			if (cvv.Length < 3 || cvv.Length > 4 || !cvv.All(char.IsDigit))
			{
				ShowError(Resource.String.invalidSecurityCode);
				_cvv.RequestFocus();
				return false;
			}

			if (string.IsNullOrWhiteSpace(_address1.Text) || string.IsNullOrWhiteSpace(_city.Text) || string.IsNullOrWhiteSpace(_zip.Text))
			{
				ShowError(Resource.String.invalidBillingAddress);
				return false;
			}

			card = new CreditCard
				{
					FullName = _cardHolderName.Text.Trim(),
					// The card type goes as its number in the cardtype array (1 = the first card type).
					CardType = _cardType.SelectedItemPosition.ToString(),
					Number = number,
					ExpirationMonth = month,
					ExpirationYear = year,
					SecurityCode = cvv,
					Address1 = _address1.Text.Trim(),
					Address2 = _address2.Text.Trim(),
					City = _city.Text.Trim(),
					CountryId = Math.Max(0, _country.SelectedItemPosition),
					ZipCode = _zip.Text.Trim()
				};
			return true;
		}
	}
}
