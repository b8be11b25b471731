using Android.App;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Com.Adobe.Mobile;
using Cyrania.Controls;
using Zennerio.Mobile.Logic;
using Android.OS;

namespace Cyrania
{
	/// <summary>
	/// Base activity for plain screens: portrait-only, with an optional menu popup, one loading
	/// dialog and lifecycle analytics.
	/// </summary>
	[Activity(ConfigurationChanges = (ConfigChanges.KeyboardHidden | ConfigChanges.ScreenLayout | ConfigChanges.Orientation), ScreenOrientation = ScreenOrientation.Portrait)]
	public class CyraniaActivity : Activity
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

		/// <summary>
		/// The Menu key toggles the popup only after EnableDeepMenu was called; the key is still
		/// passed to the base class.
		/// </summary>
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
					_deepMenu.ShowAtLocation(this.Window.DecorView.FindViewById(Android.Resource.Id.Content), GravityFlags.Bottom, 0, 0);
				}
			}
			return base.OnKeyDown(keyCode, e);
		}

        protected override void OnCreate (Bundle bundle)
		{
			// The analytics context is set before base.OnCreate so it is ready for lifecycle
			// collection.
			Config.SetContext(Application.Context);
			base.OnCreate (bundle);

			RequestWindowFeature (WindowFeatures.NoTitle);
			this.RequestedOrientation = ScreenOrientation.Portrait;
			SetTheme (Resource.Style.HGKTTheme);
		}
		

		/// <summary>
		/// At most one dialog at a time; the null check runs on the UI thread, in the order the
		/// calls were made, just before the dialog is built.
		/// </summary>
		public void ShowLoading(string message)
		{
			RunOnUiThread (() => 
			{
				if (_dialog != null)
					return;
				_dialog = new ProgressDialog(this, Resource.Style.DialogTheme);
				_dialog.SetMessage (message);
				_dialog.SetCanceledOnTouchOutside(false);
				_dialog.SetCancelable (false);
				_dialog.Show();
			});
		}

		/// <summary>
		/// Runs on the UI thread after any ShowLoading called before it, so the dialog that call
		/// shows is the one dismissed.
		/// </summary>
		public void HideLoading()
		{
			RunOnUiThread (() => 
			{
				_dialog?.Dismiss ();
				_dialog = null;
			});
		}

		/// <summary>
		/// Dialogs are dismissed on pause so none outlives the visible activity.
		/// </summary>
		protected override void OnPause()
		{
			HideLoading ();
			base.OnPause ();
			Config.PauseCollectingLifecycleData();
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			Config.CollectLifecycleData(this);
		}
		
	}
}
