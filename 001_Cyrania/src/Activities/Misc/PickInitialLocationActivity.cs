/*
 * Lets the user pick a site location on first launch, or goes straight to the welcome screen when
 * one is already set. Location names are read from FsApplication.Logic.Skins on a background task
 * while a loading indicator shows, and the list is filled on the UI thread. Tapping a row stores
 * that skin's id and opens WelcomeActivity, finishing this activity so back does not return to the
 * picker. A missing or empty skin list shows a dialog instead, whose Ok button closes this screen.
 */
using System.Linq;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyraNia.F.Services.Shared;
using Zennerio.Mobile.Logic;
using System.Threading.Tasks;

namespace Cyrania.Activities.Misc
{
    [Activity(Label = "My Location", ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenLayout, ScreenOrientation = ScreenOrientation.Portrait, Theme = "@android:style/Theme.NoTitleBar")]
    public class PickInitialLocationActivity : CyraniaListActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

			// A nonzero SiteSkinId means a location was already chosen, so the picker is skipped
			// and nothing is loaded.
			if (Zennerio.Mobile.Logic.CyraNia.SiteSkinId != 0) { //User already selected the cyrania location
				var intent = new Intent(this, typeof(WelcomeActivity));
				StartActivity(intent);
				Finish();
				return;
			}

            SetContentView(Resource.Layout.List);

            ShowLoading("Loading locations...");
            // LoadList runs off the UI thread. The continuation hides the loading indicator once
            // it ends, whether it filled the list or raised the error dialog.
            Task.Factory.StartNew(LoadList).ContinueWith(x => HideLoading());
        }

        protected override void OnResume()
        {
            base.OnResume();
            GAManager.SendPageView("Select Event Location View");
        }

        void LoadList()
        {
            var siteSkins = FsApplication.Logic.Skins;
            if (siteSkins == null || siteSkins.Count == 0)
            {
                // This branch sets no adapter, so the list stays empty. Pressing Ok finishes this
                // activity.
                var alert = new AlertDialog.Builder(this);
                alert.SetMessage("We need to be able to get to our servers at the first login. Click ok to close the app and try again when you have connectivity");
                alert.SetTitle("Connectivity issues");
                alert.SetPositiveButton("Ok", (sender, args) =>
                {
                    Finish();
                });

                RunOnUiThread(() => {
                    alert.Show();
                });
                return;
            }

            RunOnUiThread(() => 
            {
                // Rows are the skin names in collection order, so a row's position equals its
                // index into Skins, which OnListItemClick relies on.
                ListAdapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, siteSkins.Select(x => x.Name).ToArray());
            });
        }

        protected override void OnListItemClick(ListView l, View v, int position, long id)
        {
            if (FsApplication.Logic.Skins != null)
            {
                // position indexes Skins in the order the names were listed. A skin whose
                // SiteSkinId is null is stored as 0.
                var skin = FsApplication.Logic.Skins.ElementAt(position);
                FsApplication.Logic.SetSiteSkinId(skin.SiteSkinId ?? 0);
                GAManager.SendEvent("Location Cell", "Selected", skin.Name, null);
            }
            // This runs even when Skins is null and no id was stored, so the welcome screen opens
            // either way.
            GoToWelcomeScreen();
        }

        void GoToSettingsScreen()
        {
            var intent = new Intent(this, typeof(SettingsActivity));
            StartActivity(intent);
            Finish();
        }

        void GoToWelcomeScreen ()
        {
            var intent = new Intent (this, typeof (WelcomeActivity));
            StartActivity (intent);
            Finish ();
        }
    }
}
