/*
 * Bridges a Java object that implements the TrackerHandler interface to managed code in both
 * directions. The instance methods call closeTracker and sendHit on the Java object, and the
 * static n_ callbacks let Java call them on a managed implementation. Construction checks the
 * handle's type and keeps its runtime class as a global reference for method lookups, which
 * Dispose releases. Maps from Java arrive as IDictionary<string, string>, converted with
 * JavaDictionary.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Com.Google.Analytics.Tracking.Android {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='TrackerHandler']"
	[global::Android.Runtime.RegisterAttribute ("com/google/analytics/tracking/android/TrackerHandler", DoNotGenerateAcw=true)]
	internal class ITrackerHandlerInvoker : Java.Lang.Object, ITrackerHandler {
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/analytics/tracking/android/TrackerHandler");
		IntPtr class_ref;
	
		static Delegate cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_;
		/// <summary>
		/// Zero until the first CloseTracker call resolves it on class_ref.
		/// </summary>
		IntPtr id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_;

		static Delegate cb_sendHit_Ljava_util_Map_;
		IntPtr id_sendHit_Ljava_util_Map_;
		
		public ITrackerHandlerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Promoted to a global reference because class_ref must outlive this constructor's JNI
			// frame and be usable by later calls.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return typeof (ITrackerHandlerInvoker); }
		}
		
		public static new ITrackerHandler GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITrackerHandler> (handle, transfer);
		}
		
		static IntPtr Validate (IntPtr handle)
		{
			// A handle to an object of another Java type throws InvalidCastException here, with
			// its actual class name in the message, before the base constructor takes ownership.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
						JNIEnv.GetClassNameFromInstance (handle), "com.google.analytics.tracking.android.TrackerHandler"));
			return handle;
		}
		
		protected override void Dispose (bool disposing)
		{
			// class_ref is zeroed after the delete, so a second Dispose does nothing to it.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
		/// <summary>
		/// One cached delegate is shared by all registrations, so it is built once and stays
		/// reachable.
		/// </summary>
		static Delegate GetCloseTracker_Lcom_google_analytics_tracking_android_Tracker_Handler ()
		{
			if (cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ == null)
				cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CloseTracker_Lcom_google_analytics_tracking_android_Tracker_);
			return cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_;
		}

		static void n_CloseTracker_Lcom_google_analytics_tracking_android_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.ITrackerHandler __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITrackerHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The tracker arrives as a borrowed handle, so it is wrapped with DoNotTransfer and
			// the caller keeps ownership.
			global::Com.Google.Analytics.Tracking.Android.Tracker p0 = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CloseTracker (p0);
		}

		public unsafe void CloseTracker (global::Com.Google.Analytics.Tracking.Android.Tracker p0)
		{
			if (id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ == IntPtr.Zero)
				id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ = JNIEnv.GetMethodID (class_ref, "closeTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V");
			// p0 goes to Java as its existing object handle inside JValue. No new reference is
			// created, so nothing needs freeing.
			JNIEnv.CallVoidMethod (Handle, id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_, new JValue (p0));
		}
		
		static Delegate GetSendHit_Ljava_util_Map_Handler ()
		{
			if (cb_sendHit_Ljava_util_Map_ == null)
				cb_sendHit_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SendHit_Ljava_util_Map_);
			return cb_sendHit_Ljava_util_Map_;
		}

		static void n_SendHit_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.ITrackerHandler __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ITrackerHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle with DoNotTransfer gives a managed wrapper over the Java map without
			// taking over the caller's reference.
			global::System.Collections.Generic.IDictionary<string, string> p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendHit (p0);
		}

		public unsafe void SendHit (global::System.Collections.Generic.IDictionary<string, string> p0)
		{
			// Resolved on the first send and reused for every later hit on this instance.
			if (id_sendHit_Ljava_util_Map_ == IntPtr.Zero)
				id_sendHit_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "sendHit", "(Ljava/util/Map;)V");
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
			JNIEnv.CallVoidMethod (Handle, id_sendHit_Ljava_util_Map_, new JValue (Java.Interop.JavaObjectExtensions.ToInteroperableCollection<string, string> (p0)));
			JNIEnv.DeleteLocalRef (native_p0);
		}
		
	}
}

#pragma warning restore 1591
