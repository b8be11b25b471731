/*
 * Shows the account menu and sends each of its four tappable rows to another activity, logging an
 * analytics event before each launch. The rows are wired once in OnCreate after the layout is set.
 * OnResume logs a page view each time the screen comes back to the front. Back presses are handed
 * to the hosting HomeActivity.
 */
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

namespace Cyrania.Activities.Account
{
    [Activity(Label ="My Account", ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenLayout, ScreenOrientation = ScreenOrientation.Portrait, Theme = "@android:style/Theme.NoTitleBar")]
    public class AccountActivity : CyraniaActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The layout must be set before the FindViewById lookups below, or they find no views
            // to attach handlers to.
            SetContentView(Resource.Layout.AccountView);

	        // Both this row and PurchaseHistory open MyTicketActivity. The only difference between
	        // the two launches is the Redeemed extra, set to true here.
	        FindViewById<RelativeLayout> (Resource.Id.ActiveListings).Click += (sender, args) => {
				GAManager.SendEvent("Account Cell", "Selected", "Active Tickets", null);
				var intent = new Intent (this, typeof(MyTicketActivity));
				intent.PutExtra("Redeemed", true);
		        StartActivity(intent);
	        };

			FindViewById<RelativeLayout> (Resource.Id.PurchaseHistory).Click += (sender, args) => {
				GAManager.SendEvent("Account Cell", "Selected", "My Tickets", null);
				var intent = new Intent(this, typeof(MyTicketActivity));
		        StartActivity(intent);
	        };

			FindViewById<RelativeLayout> (Resource.Id.MyListings).Click += (sender, args) => {
				GAManager.SendEvent("Account Cell", "Selected", "Active Listings", null);
				var intent = new Intent(this, typeof(MyActiveListingsActivity));
		        StartActivity(intent);
	        };

			FindViewById<RelativeLayout> (Resource.Id.TransferHistory).Click += (sender, args) => {
				GAManager.SendEvent("Account Cell", "Selected", "Pending Transfers View", null);
				var intent = new Intent(this, typeof(MyPendingTransferActivity));
				StartActivity(intent);
			};
        }

        protected override void OnResume()
        {
            base.OnResume();
            GAManager.SendPageView("Account View");
        }

        public override void OnBackPressed()
        {
            // Back is forwarded to the HomeActivity hosting this screen, so that activity decides
            // what back does instead of this one simply finishing.
            var parent = Parent as HomeActivity;
            parent.OnBackPressed ();
        }
    }
}
