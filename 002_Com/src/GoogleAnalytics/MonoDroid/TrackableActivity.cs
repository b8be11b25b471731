/*
 * Base activity that reports each start and stop to the shared EasyTracker after the framework's
 * own lifecycle handling.
 */
using Android.App;
using Com.Google.Analytics.Tracking.Android;

namespace GoogleAnalytics.MonoDroid
{
	public abstract class TrackableActivity : Activity
	{
		protected override void OnStart ()
		{
			base.OnStart ();
			EasyTracker.Instance.ActivityStart (this);
		}
		protected override void OnStop ()
		{
			base.OnStop ();
			EasyTracker.Instance.ActivityStop (this);
		}
	}
}
