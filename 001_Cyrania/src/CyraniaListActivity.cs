/*
 * Gives list screens the same base behaviour as the plain activity base class: a menu-key popup, a
 * portrait layout without a title bar, and one progress dialog at a time. Unlike that class, its
 * loading methods run on the calling thread, so callers must already be on the UI thread. The
 * dialog is hidden on pause so it does not stay attached to a screen that has left the foreground.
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
	public class CyraniaListActivity : ListActivity
	{
		private PopupWindow _deepMenu;
		private ProgressDialog _dialog;

        protected CyraniaApp FsApplication => Application as CyraniaApp;

		/// <summary>
		/// Enables the deep menu.
		/// </summary>
		public void EnableDeepMenu()
		{
			// Builds the popup once. Later calls keep the existing one, so calling this again is
			// harmless.
			if (_deepMenu == null)
			{
				_deepMenu = DeepMenu.GetDeepMenu(this);
			}
		}

		public void ShowLoading(string message)
		{
			// If a dialog is already showing, the new message is ignored and the first one stays.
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
			_dialog = null;
		}

		protected override void OnPause()
		{
			// Hides the dialog before the base pause, so no loading dialog remains when the screen
			// goes to the background.
			HideLoading ();
			base.OnPause ();
		}

		public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
		{
			// The Menu key toggles the popup at the bottom of the content view. The base result is
			// still returned, so the key keeps its default handling.
			if (keyCode == Keycode.Menu && _deepMenu != null)
			{
				if (_deepMenu.IsShowing)
				{
					_deepMenu.Dismiss();
				}
				else
				{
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

			var empty = this.FindViewById (Android.Resource.Id.Empty);
			// Links the empty view, so the list shows it in place of an empty list.
			ListView.EmptyView = empty;
		}
	}
}
