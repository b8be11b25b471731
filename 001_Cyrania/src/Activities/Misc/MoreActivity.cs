/*
 * Shows the More menu, whose two rows open either the in-app about screen or a contact page in
 * another app, each logging an analytics event first. Click handlers are attached in OnCreate once
 * the layout is set. OnResume logs a page view on each return to the screen. Back goes to a
 * hosting HomeActivity when there is one and otherwise uses the default handling.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Net;
using Cyrania.Activities.Inventory;

namespace Cyrania.Activities.Misc
{
    [Activity(Label = "More", ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenLayout, ScreenOrientation = ScreenOrientation.Portrait, Theme = "@android:style/Theme.NoTitleBar")]
    public class MoreActivity : CyraniaActivity
    {
        /// <summary>
        /// The {0} slot receives the site base URL; the fixed query string is appended unchanged.
        /// </summary>
        const string ContactUsUrlTemplate = "{0}/Default.aspx?pid=518&ss=0";

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.MoreView);

            FindViewById(Resource.Id.AboutCyraNia).Click += ShowAboutUs;
            FindViewById(Resource.Id.ContactUs).Click += ContactUs;
        }

        protected override void OnResume()
        {
            base.OnResume();
            GAManager.SendPageView("More View");
        }

        /// <summary>
        /// The analytics label reads "About CyraNia" while the target is AboutCyraNiaActivity;
        /// reports filter on this exact string.
        /// </summary>
        void ShowAboutUs(object sender, EventArgs args)
        {
            GAManager.SendEvent("More Cell", "Selected", "About CyraNia", null);
            var intent = new Intent(this, typeof(AboutCyraNiaActivity));
            StartActivity(intent);
        }

        public override void OnBackPressed()
        {
            var parent = Parent as HomeActivity;
            // When this activity is not hosted inside a HomeActivity, the default back handling
            // applies and finishes it.
            if (parent != null) {
                parent.OnBackPressed();
            }
            else
            {
                base.OnBackPressed();
            }
        }

        void ContactUs (object sender, EventArgs args)
        {
            GAManager.SendEvent("More Cell", "Selected", "Contact Us", null);
            // TrimEnd removes every trailing slash from the base URL, so a base ending in "/" or
            // "//" still joins the template path with exactly one slash.
            var uri = Android.Net.Uri.Parse (string.Format (ContactUsUrlTemplate, FsApplication.BaseWebSiteURL.TrimEnd ('/')));
            // An ActionView intent with a URI passes the page to whatever app is registered to
            // view that URI, rather than showing it inside this app.
            var urlIntent = new Intent (Intent.ActionView, uri);
            StartActivity (urlIntent);
        }
    }
}
