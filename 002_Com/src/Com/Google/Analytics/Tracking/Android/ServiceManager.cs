/*
 * Wraps a Java object that implements the ServiceManager interface, so managed code can call its
 * three methods on it. Static callbacks let Java reach a managed implementation of the same
 * methods. Each outbound call looks up its method ID once on the object's runtime class, then
 * calls through the object's handle. That class is held as a global reference from construction
 * until Dispose.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Com.Google.Analytics.Tracking.Android {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='ServiceManager']"
	[global::Android.Runtime.RegisterAttribute ("com/google/analytics/tracking/android/ServiceManager", DoNotGenerateAcw=true)]
	internal class IServiceManagerInvoker : Java.Lang.Object, IServiceManager {
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/analytics/tracking/android/ServiceManager");
		IntPtr class_ref;
	
		static Delegate cb_dispatch;
		/// <summary>
		/// Method IDs are per instance because they are resolved on class_ref, the wrapped object's
		/// own class. Zero means not yet resolved.
		/// </summary>
		IntPtr id_dispatch;

		static Delegate cb_setDispatchPeriod_I;
		IntPtr id_setDispatchPeriod_I;

		static Delegate cb_updateConnectivityStatus_Z;
		IntPtr id_updateConnectivityStatus_Z;
		
		public IServiceManagerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local reference from GetObjectClass is valid only in the current JNI frame, so a
			// global copy is kept and the local is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return typeof (IServiceManagerInvoker); }
		}
		
		public static new IServiceManager GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.IServiceManager> (handle, transfer);
		}
		
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
						JNIEnv.GetClassNameFromInstance (handle), "com.google.analytics.tracking.android.ServiceManager"));
			return handle;
		}
		
		protected override void Dispose (bool disposing)
		{
			// Checking for zero and then zeroing means repeated Dispose calls free the global
			// class reference only once.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
		static Delegate GetDispatchHandler ()
		{
			// The delegate is created once and held in a static field, so it stays reachable for
			// as long as Java may call it.
			if (cb_dispatch == null)
				cb_dispatch = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Dispatch);
			return cb_dispatch;
		}

		static void n_Dispatch (IntPtr jnienv, IntPtr native__this)
		{
			// Handles arriving from Java belong to the caller, hence DoNotTransfer. The call then
			// goes to the managed implementation, not back to Java.
			global::Com.Google.Analytics.Tracking.Android.IServiceManager __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.IServiceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Dispatch ();
		}

		public unsafe void Dispatch ()
		{
			if (id_dispatch == IntPtr.Zero)
				id_dispatch = JNIEnv.GetMethodID (class_ref, "dispatch", "()V");
			JNIEnv.CallVoidMethod (Handle, id_dispatch);
		}
		
		static Delegate GetSetDispatchPeriod_IHandler ()
		{
			if (cb_setDispatchPeriod_I == null)
				cb_setDispatchPeriod_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDispatchPeriod_I);
			return cb_setDispatchPeriod_I;
		}

		/// <summary>
		/// The int arrives as a plain value, so unlike object arguments it needs no wrapping before
		/// being handed on.
		/// </summary>
		static void n_SetDispatchPeriod_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Google.Analytics.Tracking.Android.IServiceManager __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.IServiceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDispatchPeriod (p0);
		}

		public unsafe void SetDispatchPeriod (int p0)
		{
			if (id_setDispatchPeriod_I == IntPtr.Zero)
				id_setDispatchPeriod_I = JNIEnv.GetMethodID (class_ref, "setDispatchPeriod", "(I)V");
			// No range check is done here, so any value, including zero or a negative one, reaches
			// Java unchanged.
			JNIEnv.CallVoidMethod (Handle, id_setDispatchPeriod_I, new JValue (p0));
		}
		
		static Delegate GetUpdateConnectivityStatus_ZHandler ()
		{
			if (cb_updateConnectivityStatus_Z == null)
				cb_updateConnectivityStatus_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_UpdateConnectivityStatus_Z);
			return cb_updateConnectivityStatus_Z;
		}

		static void n_UpdateConnectivityStatus_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Google.Analytics.Tracking.Android.IServiceManager __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.IServiceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateConnectivityStatus (p0);
		}

		public unsafe void UpdateConnectivityStatus (bool p0)
		{
			if (id_updateConnectivityStatus_Z == IntPtr.Zero)
				id_updateConnectivityStatus_Z = JNIEnv.GetMethodID (class_ref, "updateConnectivityStatus", "(Z)V");
			// Primitive arguments such as this bool need no local reference, so unlike string or
			// map calls nothing is freed afterwards.
			JNIEnv.CallVoidMethod (Handle, id_updateConnectivityStatus_Z, new JValue (p0));
		}
		
	}
}

#pragma warning restore 1591
