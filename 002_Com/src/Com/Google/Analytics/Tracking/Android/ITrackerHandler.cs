/*
 * Binds a Java interface with two void methods: one receives a Tracker object and the other a
 * string map, and both are reached through handlers on the registered invoker type.
 */
#pragma warning disable 1591

namespace Com.Google.Analytics.Tracking.Android
{
	/// <java-name>
	/// com/google/analytics/tracking/android/TrackerHandler
	/// </java-name>
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/TrackerHandler", "", "Com.Google.Analytics.Tracking.Android.ITrackerHandlerInvoker")]
	public interface ITrackerHandler : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{

		[global::Android.Runtime.Register ("closeTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V", "GetCloseTracker_Lcom_google_analytics_tracking_android_Tracker_Handler:Com.Google.Analytics.Tracking.Android.ITrackerHandlerInvoker, GoogleAnalytics.MonoDroid")]
		void CloseTracker (global::Com.Google.Analytics.Tracking.Android.Tracker p0);

		/// <summary>
		/// Java declares a java.util.Map parameter, which the binding presents to .NET as a
		/// string-to-string dictionary.
		/// </summary>
		[global::Android.Runtime.Register ("sendHit", "(Ljava/util/Map;)V", "GetSendHit_Ljava_util_Map_Handler:Com.Google.Analytics.Tracking.Android.ITrackerHandlerInvoker, GoogleAnalytics.MonoDroid")]
		void SendHit (global::System.Collections.Generic.IDictionary<string, string> p0);

	}
}
