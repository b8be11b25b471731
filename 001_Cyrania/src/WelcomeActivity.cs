/*
 * Entry screen before sign-in: a signed-in user is sent straight to HomeActivity, and anyone else
 * sees a login button that opens LoginActivity.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using static Zennerio.Mobile.Api.ReturnValues;
using Cyrania.Activities.Inventory;
using Android.Content;

namespace Cyrania
{
	[Activity (Label = "Welcome", ConfigurationChanges= Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.KeyboardHidden, ScreenOrientation = ScreenOrientation.Portrait, Theme = "@android:style/Theme.NoTitleBar")]			
	public class WelcomeActivity : CyraniaActivity
	{
		private Button _createBtn;

        protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			
			SetContentView (Resource.Layout.activity_welcome);
			
			// Redirects without animation and finishes, so a signed-in user does not stay on this
			// screen.
			if (FsApplication.Logic.IsLoggedIn)
			{
				Intent intent = new Intent(this, typeof(HomeActivity));
				intent.SetFlags(ActivityFlags.NoAnimation);
				StartActivity(intent);
				Finish();
			}

			_createBtn = FindViewById<Button>(Resource.Id.welcomeloginbtn);
			_createBtn.Click += CreateBtnClick;
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			GAManager.SendPageView("Welcome View");
		}

		void CreateBtnClick (object sender, EventArgs e)
		{
			GAManager.SendEvent("Button", "Tapped","Welcome Login", null);
			Intent intent = new Intent (this, typeof(LoginActivity));
			// No "return" extra is set, so LoginActivity starts HomeActivity after a successful
			// sign-in. This screen finishes now and is not on the back stack.
			intent.PutExtra ("FromHomePage", true);
			StartActivity (intent);
			Finish ();
		}
    }
}
