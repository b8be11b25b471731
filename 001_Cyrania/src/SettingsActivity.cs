/*
 * Settings screen hosted by HomeActivity: it shows the signed-in user's name and email, opens the
 * about screen, and offers a logout button. ShowOrHideUserCredentials runs after setup and on
 * every resume, so the logout button is visible only while FsApplication.Logic reports a signed-in
 * user. Logout is confirmed in a dialog. Only a successful FsApplication.Logic.Logout clears the
 * stored two-step flag and restarts at LoginActivity.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Media;
using Android.OS;
using Android.Views;
using Android.Widget;
using static Zennerio.Mobile.Api.ReturnValues;
using Cyrania.Activities.Inventory;
using Android.Util;

namespace Cyrania
{
	[Activity(Label = "My Settings", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.KeyboardHidden, ScreenOrientation = ScreenOrientation.Portrait, Theme = "@android:style/Theme.NoTitleBar")]
    public class SettingsActivity : CyraniaActivity
    {
        Button _aboutCyraNia;
		Button _deleteMobileId;
		
		bool _loaded;

        bool _apiServerLoaded;
        Spinner _apiServerSpinner;
        TextView _apiLabel;

        public override void OnBackPressed()
        {
            ((HomeActivity)Parent).OnBackPressed();
        }
        
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
                       
            SetContentView(Resource.Layout.activity_settings);

            Initialize();
        }				

        protected override void OnResume()
        {
            base.OnResume();
            // Rerun on every resume so the name, email and button visibility follow a sign-in or
            // sign-out done on other screens.
            RunOnUiThread(ShowOrHideUserCredentials);
			GAManager.SendPageView("Settings View");
        }

        void AboutCyraNiaClick(object sender, EventArgs args)
        {
            Intent intent = new Intent(this, typeof(AboutCyraNiaActivity));
            StartActivity(intent);
        }

		void DeleteMobileIdClick(object sender, EventArgs eventArgs)
		{
			AlertDialog.Builder confirmationMessage = new AlertDialog.Builder(this);
			confirmationMessage.SetMessage("Are you sure you want to logout? Your account will no longer be associated with this phone.");
			// Only the Logout button acts; Cancel has an empty handler and just closes the dialog.
			confirmationMessage.SetPositiveButton("Logout", OkClicked);
			confirmationMessage.SetNegativeButton("Cancel", delegate
			{
				
			});
			confirmationMessage.Show();
		}      

        void Initialize()
        {
			_deleteMobileId = FindViewById<Button>(Resource.Id.btnDeleteMobileId);
			_deleteMobileId.Click += DeleteMobileIdClick;

            _aboutCyraNia = FindViewById<Button>(Resource.Id.btnAboutCyraNia);
            _aboutCyraNia.Click += AboutCyraNiaClick;

            RunOnUiThread(ShowOrHideUserCredentials);
        }

		private void ShowOrHideUserCredentials()
		{
			// When signed out, only the button is hidden; the name and email fields keep whatever
			// they showed before.
			if (FsApplication.Logic.IsLoggedIn)
			{
				var txtFirstName = FindViewById<EditText>(Resource.Id.txtFirstname);
				var txtEmail = FindViewById<EditText>(Resource.Id.txtEmail);
				// First and last names are joined with one space, so "A" and "B" become "A B".
				txtFirstName.Text = String.Format("{0} {1}", FsApplication.Logic.FirstName, FsApplication.Logic.LastName);
				txtEmail.Text = FsApplication.Logic.EmailAddress;

				_deleteMobileId.Visibility = ViewStates.Visible;
			}
			else
			{
				_deleteMobileId.Visibility = ViewStates.Gone;
			}
		}

		void OkClicked(object sender, DialogClickEventArgs args)
		{
			GAManager.SendEvent("Button", "Tapped","Settings Logout", null);
			ReturnLookups deletionReturn = FsApplication.Logic.Logout ();
			
			if (deletionReturn == ReturnLookups.Success)
			{
				ISharedPreferences mPreferences = this.GetSharedPreferences ("FlashPreferences", FileCreationMode.Private);
				
				if (mPreferences != null)
				{
					ISharedPreferencesEditor editor = mPreferences.Edit ();
					
					if (editor != null)
					{
						// Resets the TwoStepVerified flag in FlashPreferences so it does not carry
						// over to a later sign-in.
						editor.PutBoolean ("TwoStepVerified", false);
						editor.Commit ();
					}
				}
				Toast.MakeText (this, "You have been logged out!", ToastLength.Long).Show ();
				Intent intent = new Intent (this, typeof(LoginActivity));
                Helpers.ClearHistory(intent);
                StartActivity(intent);
                Finish();
            }
            else
            {
                // On failure the user stays signed in, no screen change happens, and the stored
                // flag is left untouched.
                FsApplication.HandleIssues(this,this,deletionReturn);
            }
        }

		
    }
}
