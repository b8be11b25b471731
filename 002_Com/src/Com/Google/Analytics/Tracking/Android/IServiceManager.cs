/*
 * Binds a Java interface with three void methods, each registered by Java name, JNI signature and
 * a handler on the invoker type; Java objects implementing it are wrapped by that invoker.
 */
#pragma warning disable 1591

namespace Com.Google.Analytics.Tracking.Android
{
	/// <java-name>
	/// com/google/analytics/tracking/android/ServiceManager
	/// </java-name>
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/ServiceManager", "", "Com.Google.Analytics.Tracking.Android.IServiceManagerInvoker")]
	public interface IServiceManager : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{

		[global::Android.Runtime.Register ("dispatch", "()V", "GetDispatchHandler:Com.Google.Analytics.Tracking.Android.IServiceManagerInvoker, GoogleAnalytics.MonoDroid")]
		void Dispatch ();

		/// <summary>
		/// Signature (I)V: takes one Java int and returns nothing.
		/// </summary>
		[global::Android.Runtime.Register ("setDispatchPeriod", "(I)V", "GetSetDispatchPeriod_IHandler:Com.Google.Analytics.Tracking.Android.IServiceManagerInvoker, GoogleAnalytics.MonoDroid")]
		void SetDispatchPeriod (int p0);

		/// <summary>
		/// Signature (Z)V: the bool crosses as a Java boolean.
		/// </summary>
		[global::Android.Runtime.Register ("updateConnectivityStatus", "(Z)V", "GetUpdateConnectivityStatus_ZHandler:Com.Google.Analytics.Tracking.Android.IServiceManagerInvoker, GoogleAnalytics.MonoDroid")]
		void UpdateConnectivityStatus (bool p0);

	}
}
