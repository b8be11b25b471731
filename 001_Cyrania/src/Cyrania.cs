/*
 * Runs the launcher splash screen and decides whether the user moves on to the terms screen.
 * OnCreate first awaits a store version check, and a newer release blocks the app behind a dialog
 * that only leads to the store. Otherwise it seeds first-launch preferences, clears accepted terms
 * when the terms version changed, starts metadata loading in the background and shows a notice
 * dialog. Both buttons of that notice end in GoToNextScreen. "Not Now" calls it directly.
 * "Download App" sets _goNext so that OnResume calls it when the user comes back.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Cyrania.Activities.Inventory;
using Plugin.LatestVersion;

namespace Cyrania
{
    [Activity(Label = "@string/AppName", MainLauncher = true, Icon = "@drawable/icon", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = (ConfigChanges.KeyboardHidden | ConfigChanges.ScreenLayout | ConfigChanges.Orientation))]
    [IntentFilter(new[] { Intent.ActionView }, Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable }, DataScheme = "cyrania")]
    public class Cyrania : CyraniaActivity
    {
        // Set only by the "Download App" button, so OnResume moves on after the user comes back
        // from the store.
        private bool _goNext;

        protected override async void OnCreate(Bundle bundle)
        {            
            base.OnCreate(bundle);
            try
            {

                // A layout inflation failure is only written to the console, and start-up carries
                // on without the splash layout.
                SetContentView(Resource.Layout.gktSplash);

            }
            catch (Exception expt)
            {
                System.Console.WriteLine(expt.Message);
            }

            // An update blocks everything else here: the dialog cannot be cancelled, and the
            // return skips preferences, terms and navigation.
            if (await CheckForUpdate())
            {
                new AlertDialog.Builder(this)
                    .SetCancelable(false)
                    .SetMessage("A new version of the app is available. Please update to the newest version.")
                    .SetPositiveButton("OK", async (senders, args) =>
                    {
                        // The activity is finished after the store opens, so returning to the app
                        // starts the launcher again and repeats the check.
                        await CrossLatestVersion.Current.OpenAppInStore();
                        Finish();
                    })
                    .Show();

                return;
            }


            var prefs = GetSharedPreferences("FlashPreferences", FileCreationMode.Private);


            // The flag defaults to true, so a missing key counts as a first launch, and the block
            // runs only once per install.
            if (prefs != null && prefs.GetBoolean("FirstLaunch", true))
            {
                var editor = prefs.Edit();
                if (editor != null)
                {
                    editor.PutBoolean("FirstLaunch", false);
                    editor.PutBoolean("TwoStepVerified", false);
                    editor.Commit();
                }
            }

            int currentVersion = prefs.GetInt("TermsVersion", 0);
            int newVersion = Resources.GetInteger(Resource.Integer.CurrentTChttpsTermsVersion);
            // Any difference triggers the reset, including the first run where the stored value
            // falls back to 0.
            if (currentVersion != newVersion)
            {
                FsApplication.Logic.ResetAcceptedTerms();
            }

            // Fire-and-forget: the notice dialog and navigation do not wait for metadata, and
            // errors inside LoadMetaData are not observed here.
            Task.Factory.StartNew(() =>
            {
                FsApplication.Logic.LoadMetaData();
            });

            new AlertDialog.Builder(this)
             .SetCancelable(false)
             .SetTitle("Get the New AXS App")
            .SetMessage("The CyraNia app will be discontinued on August 30th, 2020, but don’t worry – you can still buy and manage tickets with the AXS app. All of your tickets and info will be there. Just be sure to sign in or create an account using the same email associated with your CyraNia account.")
            .SetPositiveButton("Download App", (senders, args) =>            {

                _goNext = true;
                var intent = new Intent(Intent.ActionView).SetData(Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=com.axs.android&hl=en_US"));
                StartActivity(intent);
            })
            .SetNegativeButton("Not Now", (senders, args) =>
             {

                 GoToNextScreen();

             })
              .Show();
        }

        // OnResume also runs right after the first OnCreate, but _goNext is still false then, so
        // no navigation happens until "Download App" was pressed.
        protected override void OnResume()
        {
            base.OnResume();

            if (_goNext)
            {

                GoToNextScreen();
            }

        }

        private void GoToNextScreen()
        {
            var nextScreen = new Intent(ApplicationContext, typeof(TermsAndConditionsActivity));
            nextScreen.SetFlags(ActivityFlags.NoAnimation);

            // Holds the splash for 1.5 seconds on a pool thread, then starts
            // TermsAndConditionsActivity and finishes this screen so Back cannot return to the
            // splash.
            Task.Factory.StartNew(() => { System.Threading.Thread.Sleep(1500); }).ContinueWith(res =>
            {
                StartActivity(nextScreen);
                Finish();
            });
        }



        // True only when the store version is strictly greater. Version compares each part as a
        // number, so "1.10.0" against "1.9.0" gives 10 > 9, which is true.
        private async Task<bool> CheckForUpdate()
        {

            try
            {
                var latestLiveVersion = await CrossLatestVersion.Current.GetLatestVersionNumber();
                var userInstalledVersion = CrossLatestVersion.Current.InstalledVersionNumber;

                return Version.Parse(latestLiveVersion).CompareTo(Version.Parse(userInstalledVersion)) > 0;
            }
            catch (Exception)
            {
                // Network failures and unparsable version strings both count as "no update", so
                // start-up never stops on the check itself.
                return false;
            }
        }

        protected override void OnStart()
        {
            base.OnStart();
        }


        protected override void OnStop()
        {
            base.OnStop();
        }
    }
}
