/*
 * Gives tab screens the same base behaviour as the other activity bases: the Menu key toggles a
 * popup once it has been enabled, portrait mode without a title bar, and a single progress dialog.
 * ShowLoading and HideLoading run on the calling thread, which must be the UI thread. A second
 * ShowLoading while a dialog is showing is ignored. OnPause always hides the dialog first.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Cyrania.Controls;

namespace Cyrania
{
	[Activity(ConfigurationChanges = (ConfigChanges.KeyboardHidden | ConfigChanges.ScreenLayout | ConfigChanges.Orientation))]
	public class CyraniaTabActivity : TabActivity
	{
		private PopupWindow _deepMenu;
		private ProgressDialog _dialog;

        protected CyraniaApp FsApplication => Application as CyraniaApp;

		/// <summary>
		/// Enables the deep menu.
		/// </summary>
		public void EnableDeepMenu()
		{
			if (_deepMenu == null)
			{
				_deepMenu = DeepMenu.GetDeepMenu(this);
			}
		}

		public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
		{
			if (keyCode == Keycode.Menu && _deepMenu != null)
			{
				if (_deepMenu.IsShowing)
				{
					_deepMenu.Dismiss();
				}
				else
				{
					// Anchors the popup to the window's content view at the bottom, with no
					// offset.
					_deepMenu.ShowAtLocation(this.Window.DecorView.FindViewById(Android.Resource.Id.Content), GravityFlags.Bottom, 0, 0);
				}
			}
			return base.OnKeyDown(keyCode, e);
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			RequestWindowFeature (WindowFeatures.NoTitle);
			this.RequestedOrientation = ScreenOrientation.Portrait;
			this.SetTheme (Resource.Style.HGKTTheme);
		}

		public void ShowLoading(string message)
		{
			if (_dialog != null)
				return;
			_dialog = new ProgressDialog(this, Resource.Style.DialogTheme);
			_dialog.SetMessage (message);
			_dialog.SetCanceledOnTouchOutside(false);
			_dialog.SetCancelable (false);
			_dialog.Show();
		}
		
		public void HideLoading()
		{
			if (_dialog != null)
			{
				_dialog.Dismiss ();
			}
			// Cleared even when no dialog exists, so the next ShowLoading always creates a new
			// dialog.
			_dialog = null;
		}
		
		protected override void OnPause()
		{
			HideLoading ();
			base.OnPause ();
		}
	}
}
