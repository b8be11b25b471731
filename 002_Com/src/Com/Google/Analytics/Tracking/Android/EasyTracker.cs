/*
 * Wraps the Java EasyTracker and its nested types so managed code can report activity starts and
 * stops, dispatch, and set a context. Each instance call resolves its Java method ID once into a
 * static field. It then calls virtually when the object is exactly this type and nonvirtually when
 * it is a managed subclass. For each overridable method, a Get…Handler method builds a delegate
 * around an n_ method, which Java calls to find the managed peer and run the managed override.
 * Instance and Tracker are static calls that return managed wrappers for the objects Java hands
 * back.
 */
using System;
using Android.Runtime;
namespace Com.Google.Analytics.Tracking.Android
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='EasyTracker']"
	[global::Android.Runtime.RegisterAttribute ("com/google/analytics/tracking/android/EasyTracker", DoNotGenerateAcw=true)]
	public class EasyTracker : Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Shared by every member of EasyTracker; the first call does the lookup and later
				// calls reuse java_class_handle.
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/EasyTracker", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the Java class and managed type this binding
		/// belongs to; the instance calls compare GetType() against ThresholdType to pick the
		/// dispatch path.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (EasyTracker); }
		}

		/// <summary>
		/// Only wraps an existing Java object; with no public constructor, managed code gets an
		/// instance through Instance.
		/// </summary>
		protected EasyTracker(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_getInstance;
		public static unsafe EasyTracker Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='EasyTracker']/method[@name='getInstance' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getInstance", "()Lcom/google/analytics/tracking/android/EasyTracker;", "GetGetInstanceHandler")]
			get {
				// The static getInstance ID is resolved on first access and reused afterwards.
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/google/analytics/tracking/android/EasyTracker;");
				// TransferLocalRef hands the local reference returned by the static call to the
				// wrapper, which then owns it.
				return Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.EasyTracker> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getTracker;
		public static unsafe Tracker Tracker {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='EasyTracker']/method[@name='getTracker' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTracker", "()Lcom/google/analytics/tracking/android/Tracker;", "GetGetTrackerHandler")]
			get {
				// Same pattern as Instance, using the static getTracker method and returning a
				// Tracker wrapper.
				if (id_getTracker == IntPtr.Zero)
					id_getTracker = JNIEnv.GetStaticMethodID (class_ref, "getTracker", "()Lcom/google/analytics/tracking/android/Tracker;");
				return Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.Tracker> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getTracker), JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("com/google/analytics/tracking/android/EasyTracker$NoopTracker", DoNotGenerateAcw=true)]
		public class NoopTracker : Com.Google.Analytics.Tracking.Android.Tracker {
			/// <summary>
			/// Declares only the wrapping constructor, so dispatch uses the ThresholdClass and
			/// ThresholdType it inherits from Tracker.
			/// </summary>
			protected NoopTracker(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

		}

		[global::Android.Runtime.RegisterAttribute ("com/google/analytics/tracking/android/EasyTracker$NotInForegroundTimerTask", DoNotGenerateAcw=true)]
		public class NotInForegroundTimerTask : Java.Util.TimerTask {
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// The nested type uses its own binary name, with the $ separator, so its class
					// reference is stored apart from the outer class's.
					return JNIEnv.FindClass ("com/google/analytics/tracking/android/EasyTracker$NotInForegroundTimerTask", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Com.Google.Analytics.Tracking.Android.EasyTracker.NotInForegroundTimerTask); }
			}

			protected NotInForegroundTimerTask(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static Delegate cb_run;
#pragma warning disable 0169
			/// <summary>
			/// Returns the delegate named in the Register attribute on Run, creating it once. The
			/// runtime uses it so that Java calls to run on a managed subclass reach n_Run.
			/// </summary>
			static Delegate GetRunHandler ()
			{
				if (cb_run == null)
					cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
				return cb_run;
			}

			static void n_Run (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer because the Java caller still owns native__this; the lookup only
				// finds the managed object tied to that handle.
				Com.Google.Analytics.Tracking.Android.EasyTracker.NotInForegroundTimerTask __this = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.EasyTracker.NotInForegroundTimerTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Run ();
			}
#pragma warning restore 0169

			static IntPtr id_run;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='EasyTracker.NotInForegroundTimerTask']/method[@name='run' and count(parameter)=0]"
			[global::Android.Runtime.Register ("run", "()V", "GetRunHandler")]
			public override unsafe void Run ()
			{
				if (id_run == IntPtr.Zero)
					id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
				// On an exact NotInForegroundTimerTask the call is virtual. On a managed subclass
				// it is nonvirtual against ThresholdClass, so an override that calls base.Run()
				// runs the Java body instead of being sent back to itself.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_run);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, id_run);
			}

		}

		static Delegate cb_activityStart_Landroid_app_Activity_;
#pragma warning disable 0169
		static Delegate GetActivityStart_Landroid_app_Activity_Handler ()
		{
			// Built once and cached. The connector name in the Register attribute on ActivityStart
			// points the runtime here.
			if (cb_activityStart_Landroid_app_Activity_ == null)
				cb_activityStart_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ActivityStart_Landroid_app_Activity_);
			return cb_activityStart_Landroid_app_Activity_;
		}

		static void n_ActivityStart_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Google.Analytics.Tracking.Android.EasyTracker __this = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.EasyTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The activity argument is wrapped with DoNotTransfer because the reference still
			// belongs to the Java caller.
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ActivityStart (p0);
		}
#pragma warning restore 0169

		static IntPtr id_activityStart_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='EasyTracker']/method[@name='activityStart' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[global::Android.Runtime.Register ("activityStart", "(Landroid/app/Activity;)V", "GetActivityStart_Landroid_app_Activity_Handler")]
		public virtual unsafe void ActivityStart (global::Android.App.Activity p0)
		{
			if (id_activityStart_Landroid_app_Activity_ == IntPtr.Zero)
				id_activityStart_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "activityStart", "(Landroid/app/Activity;)V");
			// Same dispatch rule as NotInForegroundTimerTask.Run: virtual for an exact
			// EasyTracker, nonvirtual for a managed subclass to avoid re-entering its own
			// override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_activityStart_Landroid_app_Activity_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_activityStart_Landroid_app_Activity_, new JValue (p0));
		}

		static Delegate cb_activityStop_Landroid_app_Activity_;
#pragma warning disable 0169
		static Delegate GetActivityStop_Landroid_app_Activity_Handler ()
		{
			if (cb_activityStop_Landroid_app_Activity_ == null)
				cb_activityStop_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ActivityStop_Landroid_app_Activity_);
			return cb_activityStop_Landroid_app_Activity_;
		}

		static void n_ActivityStop_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Google.Analytics.Tracking.Android.EasyTracker __this = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.EasyTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The activity is looked up by its handle and passed to the managed ActivityStop,
			// which may be a subclass override.
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ActivityStop (p0);
		}
#pragma warning restore 0169

		static IntPtr id_activityStop_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='EasyTracker']/method[@name='activityStop' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[global::Android.Runtime.Register ("activityStop", "(Landroid/app/Activity;)V", "GetActivityStop_Landroid_app_Activity_Handler")]
		public virtual unsafe void ActivityStop (global::Android.App.Activity p0)
		{
			if (id_activityStop_Landroid_app_Activity_ == IntPtr.Zero)
				id_activityStop_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "activityStop", "(Landroid/app/Activity;)V");
			// Dispatch choice matches ActivityStart; the activity travels as a JValue holding its
			// Java reference.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_activityStop_Landroid_app_Activity_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_activityStop_Landroid_app_Activity_, new JValue (p0));
		}

		static Delegate cb_dispatch;
#pragma warning disable 0169
		static Delegate GetDispatchHandler ()
		{
			if (cb_dispatch == null)
				cb_dispatch = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Dispatch);
			return cb_dispatch;
		}

		static void n_Dispatch (IntPtr jnienv, IntPtr native__this)
		{
			Com.Google.Analytics.Tracking.Android.EasyTracker __this = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.EasyTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's dispatch lands here for a managed subclass, which then runs its Dispatch
			// override.
			__this.Dispatch ();
		}
#pragma warning restore 0169

		static IntPtr id_dispatch;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='EasyTracker']/method[@name='dispatch' and count(parameter)=0]"
		[global::Android.Runtime.Register ("dispatch", "()V", "GetDispatchHandler")]
		public virtual unsafe void Dispatch ()
		{
			if (id_dispatch == IntPtr.Zero)
				id_dispatch = JNIEnv.GetMethodID (class_ref, "dispatch", "()V");
			// Dispatch takes no arguments, so only the method ID and, for subclasses,
			// ThresholdClass are passed.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_dispatch);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, id_dispatch);
		}

		static Delegate cb_setContext_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetSetContext_Landroid_content_Context_Handler ()
		{
			if (cb_setContext_Landroid_content_Context_ == null)
				cb_setContext_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetContext_Landroid_content_Context_);
			return cb_setContext_Landroid_content_Context_;
		}

		static void n_SetContext_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Google.Analytics.Tracking.Android.EasyTracker __this = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.EasyTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The context is wrapped without taking over its reference, as with the activity
			// arguments above.
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetContext (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setContext_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='EasyTracker']/method[@name='setContext' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("setContext", "(Landroid/content/Context;)V", "GetSetContext_Landroid_content_Context_Handler")]
		public virtual unsafe void SetContext (global::Android.Content.Context p0)
		{
			if (id_setContext_Landroid_content_Context_ == IntPtr.Zero)
				id_setContext_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "setContext", "(Landroid/content/Context;)V");
			// The method ID is resolved on first use like the others, then called virtually or
			// nonvirtually by the same rule.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setContext_Landroid_content_Context_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setContext_Landroid_content_Context_, new JValue (p0));
		}

	}
}
