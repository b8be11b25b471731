/*
 * Gate screen that makes the user accept the terms and privacy policy before reaching
 * WelcomeActivity. If FsApplication.Logic.HasAcceptedTermsAndPrivacy is already true, it starts
 * WelcomeActivity without animation and finishes. Otherwise the user can read both texts in
 * dialogs and must tick the agree box. Accept then records the current terms version in
 * FlashPreferences and the acceptance time in FsApplication.Logic before moving on.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Text;
using Android.Widget;
using Cyrania.Activities.Inventory;

namespace Cyrania
{
	[Activity(Label = "Terms and Conditions", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.KeyboardHidden, Theme = "@android:style/Theme.NoTitleBar")]
	public class TermsAndConditionsActivity : CyraniaActivity
	{
		private Button _tncButton;
		private Button _ppButton;
		private Button _acceptButton;
		private CheckBox _iAgree;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			if (FsApplication.Logic.HasAcceptedTermsAndPrivacy)
			{
				Intent intent = new Intent(this, typeof(WelcomeActivity));
				// NoAnimation makes the hand-off to WelcomeActivity instant for users who have
				// already accepted.
				intent.SetFlags(ActivityFlags.NoAnimation);
				StartActivity(intent);
				Finish();
			}
			
			SetContentView(Resource.Layout.activity_TermsConditions);

			_tncButton = FindViewById<Button>(Resource.Id.btnTermsandCondition);
			_ppButton = FindViewById<Button>(Resource.Id.btnPrivacyPolicy);
			_iAgree = FindViewById<CheckBox>(Resource.Id.chkIagree);
			_iAgree.CheckedChange += IAgreeChecked;
			_acceptButton = FindViewById<Button>(Resource.Id.btnAccept);


			_tncButton.Click += TermsandconditionsClick;
			_ppButton.Click += PrivacyClick;
			_acceptButton.Click += AcceptButtonClick;
		}

		/// <summary>
		/// Only reports the change. Accept reads the box's state again when pressed.
		/// </summary>
		private void IAgreeChecked(object sender, CheckBox.CheckedChangeEventArgs e)
		{
			if (e.IsChecked)
			{
				GAManager.SendEvent("Button", "Tapped","Agree to Terms", null);
				return;
			}
			GAManager.SendEvent("Button", "Tapped","Do Not Agree to Terms", null);
		}

		protected override void OnResume()
		{
			base.OnResume();
			GAManager.SendPageView("Accept Terms View");
		}

		private void AcceptButtonClick(object sender, System.EventArgs e)
		{
			GAManager.SendEvent("Button", "Tapped","Accept Terms", null);
			// Without the tick, an error dialog is shown and nothing is stored.
			if (!_iAgree.Checked)
			{
				FsApplication.ShowExceptionDialog(this, this, GetString(Resource.String.termsandconditionsnotagreed), false);
				
			}
			else
			{
				// The version written to TermsVersion comes from an integer resource, so it
				// changes only when that resource changes.
				int termsVersion = Resources.GetInteger(Resource.Integer.CurrentTChttpsTermsVersion);
				ISharedPreferences mPreferences = GetSharedPreferences("FlashPreferences",
					FileCreationMode.Private);
				if (mPreferences != null)
				{
					ISharedPreferencesEditor editor = mPreferences.Edit();
					if (editor != null)
					{
						editor.PutInt("TermsVersion", termsVersion);
						editor.Commit();
					}
				}
				// Taken from DateTime.Now, so it is the device's local time.
				FsApplication.Logic.AcceptedTermsAndPrivacyPolicyOn = System.DateTime.Now;
				Intent intent = new Intent(this, typeof(WelcomeActivity));
				StartActivity(intent);
				Finish();
			}
		}

		private void TermsandconditionsClick(object o, System.EventArgs eventArgs)
		{
			GAManager.SendEvent("Button", "Tapped","Terms and Conditions", null);
			AlertDialog.Builder dialog = new AlertDialog.Builder(this);
			dialog.SetCancelable(false);
			// The dialog gets the parsed HTML, so its formatting is kept, whereas
			// AboutCyraNiaActivity passes the same resource as plain text.
			dialog.SetMessage(Html.FromHtml(GetString(Resource.String.termsandconditions)));
			dialog.SetPositiveButton("Continue", (sender, args) =>
			{
				dialog.Dispose();
			});
			RunOnUiThread(() =>
			{
				dialog.Show();
			});
		}

		private void PrivacyClick(object o, System.EventArgs eventArgs)
		{
			GAManager.SendEvent("Button", "Tapped","Privacy Policy", null);
			AlertDialog.Builder dialog = new AlertDialog.Builder(this);
			dialog.SetCancelable(false);
			// The privacy policy is shown from its resource id as it stands, without HTML parsing.
			dialog.SetMessage(Resource.String.privacypolicy);
			dialog.SetPositiveButton("Continue", (sender, args) =>
			{
				dialog.Dispose();
			});
			RunOnUiThread(() =>
			{
				dialog.Show();
			});
		}
    }
}
