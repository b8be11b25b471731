/*
 * Builds a full-width popup strip of icons, each of which starts HomeActivity on a named tab, or
 * MoreActivity for the More icon. Every click handler captures the parent activity to build its
 * Intent and start the next screen. The popup is returned without being shown, so the caller
 * decides where and when it appears.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;

using Cyrania.Activities.Inventory;

namespace Cyrania.Controls
{
    public class DeepMenu
    {
        public static PopupWindow GetDeepMenu(Activity parent)
        {

            // Inflated without a root, so the layout's own root size is ignored and the size comes
            // only from the PopupWindow constructor below.
            View popupView = (parent.GetSystemService(Context.LayoutInflaterService) as LayoutInflater)
                                    .Inflate(Resource.Layout.MenuLayout, null, false);
                                    
            // Converts 65 dp to pixels with the system display metrics; at a density of 2.0 this
            // gives a height of 130 pixels.
            int height = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 65, Resources.System.DisplayMetrics);
            // Creating the PopupWindow
            PopupWindow popup = new PopupWindow(popupView, ViewGroup.LayoutParams.MatchParent, height);
            // Touches outside the popup are delivered to it; the black background set next also
            // fills the strip behind the icons.
            popup.OutsideTouchable = true;

            ColorDrawable colorDrawable = new ColorDrawable(Android.Graphics.Color.Black);
            popup.SetBackgroundDrawable(colorDrawable);

            ImageView mobileId = popupView.FindViewById<ImageView>(Resource.Id.mobileid);
            // Each tab icon starts HomeActivity with a "tab" string extra naming the tab; a new
            // activity is started on every click, and the popup is not dismissed here.
            mobileId.Click += delegate (object sender, System.EventArgs args)
            {
                Intent i = new Intent(parent, typeof(HomeActivity));
                i.PutExtra("tab", "MobileId");
                parent.StartActivity(i);
            };
            ImageView buy = popupView.FindViewById<ImageView>(Resource.Id.buy);
            buy.Click += delegate (object sender, System.EventArgs args)
            {
                Intent i = new Intent(parent, typeof(HomeActivity));
                i.PutExtra("tab", "Buy");
                parent.StartActivity(i);

            };
            ImageView account = popupView.FindViewById<ImageView>(Resource.Id.account);
            account.Click += delegate (object sender, System.EventArgs args)
            {
                Intent i = new Intent(parent, typeof(HomeActivity));
                i.PutExtra("tab", "Account");
                parent.StartActivity(i);
            };
            ImageView settings = popupView.FindViewById<ImageView>(Resource.Id.settings);
            settings.Click += delegate (object sender, System.EventArgs args)
            {
                Intent i = new Intent(parent, typeof(HomeActivity));
                i.PutExtra("tab", "Settings");
                parent.StartActivity(i);
            };

            ImageView rc = popupView.FindViewById<ImageView>(Resource.Id.settings);
            rc.Click += delegate (object sender, System.EventArgs args)
            {
                Intent i = new Intent(parent, typeof(HomeActivity));
                i.PutExtra("tab", "Settings");
                parent.StartActivity(i);
            };

            ImageView more = popupView.FindViewById<ImageView>(Resource.Id.more);
            more.Click += delegate (object sender, System.EventArgs args)
            {
                // The More icon opens MoreActivity instead of HomeActivity, still passing a "tab"
                // extra.
                Intent i = new Intent(parent, typeof(Activities.Misc.MoreActivity));
                i.PutExtra("tab", "More");
                parent.StartActivity(i);

                };
            // The caller must show it, for example with ShowAtLocation or ShowAsDropDown.
            return popup;
        }
    }
}
