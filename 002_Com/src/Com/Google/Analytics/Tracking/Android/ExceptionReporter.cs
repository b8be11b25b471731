/*
 * Wraps the Java ExceptionReporter, a Thread.IUncaughtExceptionHandler built from a tracker, a
 * service manager and another handler, so it can be created and installed from managed code.
 * Construction creates the Java peer through JNI. The ExceptionParser property and
 * UncaughtException forward to Java, calling nonvirtually when the object is a managed subclass so
 * that base calls reach the Java body. Each overridable member has an n_ callback and a delegate
 * built on demand, so Java can call back into a managed override. The class reference and method
 * IDs are each resolved once and kept in static fields.
 */
using System;
using Android.Runtime;
namespace Com.Google.Analytics.Tracking.Android
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='ExceptionReporter']"
	[global::Android.Runtime.RegisterAttribute ("com/google/analytics/tracking/android/ExceptionReporter", DoNotGenerateAcw=true)]
	public class ExceptionReporter : Java.Lang.Object, Java.Lang.Thread.IUncaughtExceptionHandler {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The first call stores the class reference in java_class_handle; the constructor
				// and every method ID lookup below depend on it.
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/ExceptionReporter", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this tells each call whether the object is a plain
		/// ExceptionReporter or a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ExceptionReporter); }
		}

		/// <summary>
		/// Wraps an existing Java ExceptionReporter without running the Java constructor.
		/// </summary>
		protected ExceptionReporter(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// ID of the three-argument Java constructor. It stays zero until a plain ExceptionReporter
		/// is first built.
		/// </summary>
		static IntPtr id_ctor_Lcom_google_analytics_tracking_android_Tracker_Lcom_google_analytics_tracking_android_ServiceManager_Ljava_lang_Thread_UncaughtExceptionHandler_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='ExceptionReporter']/constructor[@name='ExceptionReporter' and count(parameter)=3 and parameter[1][@type='com.google.analytics.tracking.android.Tracker'] and parameter[2][@type='com.google.analytics.tracking.android.ServiceManager'] and parameter[3][@type='java.lang.Thread.UncaughtExceptionHandler']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Lcom/google/analytics/tracking/android/Tracker;Lcom/google/analytics/tracking/android/ServiceManager;Ljava/lang/Thread$UncaughtExceptionHandler;)V", "")]
		public ExceptionReporter (Tracker p0, IServiceManager p1, Java.Lang.Thread.IUncaughtExceptionHandler p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the Java peer was already made, for example by Java constructing a subclass, the
			// managed constructor must not create another one.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass is instantiated from its own Java type, found by the same
			// signature string, so Java calls reach its overrides. The three arguments are passed
			// again to FinishCreateInstance, which runs the constructor.
			if (GetType () != typeof (ExceptionReporter)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/google/analytics/tracking/android/Tracker;Lcom/google/analytics/tracking/android/ServiceManager;Ljava/lang/Thread$UncaughtExceptionHandler;)V", new JValue (p0), new JValue (p1), new JValue (p2)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/google/analytics/tracking/android/Tracker;Lcom/google/analytics/tracking/android/ServiceManager;Ljava/lang/Thread$UncaughtExceptionHandler;)V", new JValue (p0), new JValue (p1), new JValue (p2));
				return;
			}

			// Only the exact ExceptionReporter reaches here. Its constructor ID is looked up by
			// the name "<init>" and the full three-parameter signature.
			if (id_ctor_Lcom_google_analytics_tracking_android_Tracker_Lcom_google_analytics_tracking_android_ServiceManager_Ljava_lang_Thread_UncaughtExceptionHandler_ == IntPtr.Zero)
				id_ctor_Lcom_google_analytics_tracking_android_Tracker_Lcom_google_analytics_tracking_android_ServiceManager_Ljava_lang_Thread_UncaughtExceptionHandler_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/google/analytics/tracking/android/Tracker;Lcom/google/analytics/tracking/android/ServiceManager;Ljava/lang/Thread$UncaughtExceptionHandler;)V");
			// TransferLocalRef makes this wrapper the owner of the local reference that
			// StartCreateInstance returns.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_google_analytics_tracking_android_Tracker_Lcom_google_analytics_tracking_android_ServiceManager_Ljava_lang_Thread_UncaughtExceptionHandler_, new JValue (p0), new JValue (p1), new JValue (p2)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_google_analytics_tracking_android_Tracker_Lcom_google_analytics_tracking_android_ServiceManager_Ljava_lang_Thread_UncaughtExceptionHandler_, new JValue (p0), new JValue (p1), new JValue (p2));
		}

		static Delegate cb_getExceptionParser;
#pragma warning disable 0169
		static Delegate GetGetExceptionParserHandler ()
		{
			// Built once and cached. The getter's Register attribute names this method, so the
			// runtime can route Java's getExceptionParser to a managed override.
			if (cb_getExceptionParser == null)
				cb_getExceptionParser = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExceptionParser);
			return cb_getExceptionParser;
		}

		static IntPtr n_GetExceptionParser (IntPtr jnienv, IntPtr native__this)
		{
			Com.Google.Analytics.Tracking.Android.ExceptionReporter __this = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.ExceptionReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed getter's result is turned back into a local JNI handle, which becomes
			// the Java method's return value.
			return JNIEnv.ToLocalJniHandle (__this.ExceptionParser);
		}
#pragma warning restore 0169

		static Delegate cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
#pragma warning disable 0169
		static Delegate GetSetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_Handler ()
		{
			// Cached setter delegate, named by the Register attribute on the ExceptionParser
			// setter.
			if (cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ == null)
				cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_);
			return cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
		}

		static void n_SetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Google.Analytics.Tracking.Android.ExceptionReporter __this = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.ExceptionReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming parser is wrapped as IExceptionParser without taking over the reference
			// Java passed in.
			Com.Google.Analytics.Tracking.Android.IExceptionParser p0 = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.IExceptionParser> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Going through the property lets a managed override of the setter run.
			__this.ExceptionParser = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and setter IDs are kept in separate fields; each is filled the first time its
		/// own accessor runs.
		/// </summary>
		static IntPtr id_getExceptionParser;
		static IntPtr id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
		// Metadata.xml XPath property reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='ExceptionReporter']/property[@name='exceptionParser']"
		public virtual IExceptionParser ExceptionParser {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='ExceptionReporter']/method[@name='getExceptionParser' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getExceptionParser", "()Lcom/google/analytics/tracking/android/ExceptionParser;", "GetGetExceptionParserHandler")]
			get {
				if (id_getExceptionParser == IntPtr.Zero)
					id_getExceptionParser = JNIEnv.GetMethodID (class_ref, "getExceptionParser", "()Lcom/google/analytics/tracking/android/ExceptionParser;");
				// The returned parser comes back as a local reference, which TransferLocalRef
				// hands to the wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.IExceptionParser> (JNIEnv.CallObjectMethod (Handle, id_getExceptionParser), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.IExceptionParser> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, id_getExceptionParser), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='ExceptionReporter']/method[@name='setExceptionParser' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.ExceptionParser']]"
			[global::Android.Runtime.Register ("setExceptionParser", "(Lcom/google/analytics/tracking/android/ExceptionParser;)V", "GetSetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_Handler")]
			set {
				// The setter signature takes an ExceptionParser and returns void; value is passed
				// as a JValue holding its Java reference.
				if (id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ == IntPtr.Zero)
					id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ = JNIEnv.GetMethodID (class_ref, "setExceptionParser", "(Lcom/google/analytics/tracking/android/ExceptionParser;)V");
				// Same virtual or nonvirtual choice as the getter, so a subclass override that
				// calls base still reaches the Java setter.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_, new JValue (value));
			}
		}

		static Delegate cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetUncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_Handler ()
		{
			// Delegate with four IntPtr arguments: the JNI environment, this, the thread and the
			// throwable.
			if (cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ == null)
				cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_UncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_);
			return cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_;
		}

		static void n_UncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			Com.Google.Analytics.Tracking.Android.ExceptionReporter __this = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.ExceptionReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Java.Lang.Thread p0 = global::Java.Lang.Object.GetObject<Java.Lang.Thread> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Both the thread and the throwable are wrapped with DoNotTransfer because their
			// references still belong to the Java caller.
			Java.Lang.Throwable p1 = global::Java.Lang.Object.GetObject<Java.Lang.Throwable> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.UncaughtException (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='ExceptionReporter']/method[@name='uncaughtException' and count(parameter)=2 and parameter[1][@type='java.lang.Thread'] and parameter[2][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register ("uncaughtException", "(Ljava/lang/Thread;Ljava/lang/Throwable;)V", "GetUncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_Handler")]
		public virtual unsafe void UncaughtException (Java.Lang.Thread p0, Java.Lang.Throwable p1)
		{
			// The ID for uncaughtException is resolved the first time any thread's uncaught
			// exception is routed through this wrapper.
			if (id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "uncaughtException", "(Ljava/lang/Thread;Ljava/lang/Throwable;)V");
			// For an exact ExceptionReporter, Java's own uncaughtException runs virtually. For a
			// subclass the call is nonvirtual, so a managed override calling base does not loop
			// back into itself.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_, new JValue (p0), new JValue (p1));
		}

	}
}
