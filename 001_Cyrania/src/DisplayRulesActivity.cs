/*
 * Shows a title and a body of text that the caller passes in the "label" and "rules" string
 * extras, as AboutCyraNiaActivity does for its terms and privacy pages.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;

namespace Cyrania
{
	[Activity(Label = "Display Page", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.KeyboardHidden, ScreenOrientation = ScreenOrientation.Portrait)]	
    public class DisplayRulesActivity : CyraniaActivity
    {
		TextView label;
		TextView rules;
		
		protected override void OnCreate(Bundle bundle)
		{
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.activity_display);

			label = FindViewById<TextView>(Resource.Id.display_label);
			rules = FindViewById<TextView>(Resource.Id.txtDisplaycontent);

			// GetStringExtra returns null when the caller did not supply that extra.
			label.Text = Intent.GetStringExtra("label");
			rules.Text = Intent.GetStringExtra("rules");
		}

        protected override void OnResume()
        {
			base.OnResume ();
			GAManager.SendPageView("Rules View");
		}
    }
}
