/*
 * Shows the about screen: the about text, the app version, and two buttons that open
 * DisplayRulesActivity with the terms and conditions or the privacy policy passed as "label" and
 * "rules" extras. The version text is also a hidden button whose click handler plays a bundled
 * sound on every tenth tap. SetupPlayer creates the MediaPlayer and resets the tap counter.
 * ClearPlayer releases the player on pause and destroy, and the next resume creates it again.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Media;
using Android.Content;
using Android.Text;

namespace Cyrania
{	
	[Activity (Label = "About CyraNia®", ConfigurationChanges= Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.KeyboardHidden, ScreenOrientation = ScreenOrientation.Portrait)]			
	public class AboutCyraNiaActivity : CyraniaActivity
	{
		Button termsAndConditions;
        Button privacyPolicy;
        Button _versionButton;
        /// <summary>
        /// Taps counted toward the trigger. It starts at 1, and SetupPlayer and each playback set
        /// it back to 1.
        /// </summary>
        int _versionClickCount;
        int _versionClickTrigger;
        MediaPlayer _player;
	
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			
			SetContentView (Resource.Layout.activity_about);

			termsAndConditions = FindViewById <Button> (Resource.Id.btnTerms);
            privacyPolicy = FindViewById<Button>(Resource.Id.btnPrivacyPolicy);

			FindViewById <TextView> (Resource.Id.textAbout).Text = GetString(Resource.String.aboutcyrania);
            // If anything here throws, the click handler is never attached, so the hidden sound is
            // lost while the rest of the screen still loads.
            try
            {
                _versionButton = FindViewById<Button>(Resource.Id.twoStepText);
                SetupPlayer();                   // get player ready for boca printer
                _versionButton.Click += BocaPrinterMagic;
            }
            catch(Exception)
            // if something wrong with the version button increment, we dont need the functionality... no need to choke
            {
            }

            termsAndConditions.Click += ShowTermsAndConditions;
            privacyPolicy.Click += ShowPrivacyPolicy;

            // This is the same view as _versionButton, so the version text is what the user taps.
            FindViewById<TextView>(Resource.Id.twoStepText).Text = string.Format("CyraNia® Version: {0}", FsApplication.AppVersion);
		}

        protected override void OnResume()
        {
            // Recreates the player that OnPause released. On the first resume after OnCreate the
            // player already exists, so only the counter is reset.
            SetupPlayer(); // Setup player for boca printer
            base.OnResume();
            GAManager.SendPageView("About View");
        }

        protected override void OnPause()
        {
            ClearPlayer();
            base.OnPause();
        }

        protected override void OnDestroy()
        {
            ClearPlayer();
            base.OnDestroy();
        }

        private void ShowTermsAndConditions(object sender, EventArgs args)
        {
            Intent intent = new Intent(this, typeof(DisplayRulesActivity));
            intent.PutExtra("label", GetString(Resource.String.termsandconditionslabel));
            // The extra is a plain string, so the HTML is parsed and turned back into text, which
            // drops its markup before DisplayRulesActivity shows it.
            Android.Text.ISpanned termsAndConditions = Html.FromHtml(GetString(Resource.String.termsandconditions));
            intent.PutExtra("rules", termsAndConditions.ToString());
            StartActivity(intent);            
        }

        private void ShowPrivacyPolicy(object sender, EventArgs args)
        {
            Intent intent = new Intent(this, typeof(DisplayRulesActivity));
            intent.PutExtra("label", GetString(Resource.String.privacypolicylabel));
            intent.PutExtra("rules", GetString(Resource.String.privacypolicy));
            StartActivity(intent);            
        }

        private void BocaPrinterMagic(object sender, EventArgs args)
        {
            // With the counter at 1 and the trigger at 10, taps one to nine raise the counter to
            // 10, and the tenth tap plays and resets it to 1, so the sound plays on taps 10, 20,
            // 30 and so on.
            if (_versionClickCount == _versionClickTrigger)
            {
                if (_player != null) _player.Start();
                _versionClickCount = 1;
            }
            else
            {
                _versionClickCount++;
            }


        }
        private void ClearPlayer()
        {
            if (_player != null)
            {
                try
                {
                    _player.Release();
                }
                catch (Exception)
                {
                }
                _player = null;
            }
        }

        private void SetupPlayer()
        {
            if (_player == null)
            {
                try
                {
                    // If creation throws, _player stays null, and taps still count but play
                    // nothing.
                    _player = MediaPlayer.Create(this, Resource.Raw.mvp);
                }
                catch (Exception)
                {
                }
            }
            _versionClickCount = 1;
            _versionClickTrigger = 10;
        }


    }
}
