/*
 * Wraps the Java class StandardExceptionParser so managed code can create it, call its cause,
 * stack-trace and description helpers, and override them. Each Java method has a cached JNI method
 * ID, a managed wrapper that calls into Java, and a static n_ callback with a lazily built
 * delegate that lets Java reach a managed override. Every managed wrapper compares GetType() with
 * ThresholdType: the exact class uses ordinary virtual JNI calls, while a managed subclass uses
 * nonvirtual calls on ThresholdClass so the Java base code runs. All of them share the class
 * reference that class_ref resolves into java_class_handle on first use.
 */
using Android.Runtime;
using System;

namespace Com.Google.Analytics.Tracking.Android {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='StandardExceptionParser']"
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/StandardExceptionParser", DoNotGenerateAcw=true)]
	public class StandardExceptionParser : global::Java.Lang.Object, IExceptionParser {
		/// <summary>
		/// Global JNI reference to the Java class; it stays IntPtr.Zero until class_ref first runs,
		/// and FindClass then fills it through the ref argument so later lookups reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/StandardExceptionParser", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used by the wrappers below as the class whose own implementation runs when a managed
		/// subclass makes a nonvirtual call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every wrapper: equal means no managed subclass is involved,
		/// so plain virtual dispatch is used.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (StandardExceptionParser); }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer tells the base whether
		/// this wrapper now owns javaReference.
		/// </summary>
		protected StandardExceptionParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// JNI ID of the two-argument Java constructor, looked up only on the first direct
		/// construction and then reused.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Ljava_util_Collection_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='StandardExceptionParser']/constructor[@name='StandardExceptionParser' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.Collection&lt;java.lang.String&gt;']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/util/Collection;)V", "")]
		public unsafe StandardExceptionParser (global::Android.Content.Context p0, global::System.Collections.Generic.ICollection<string> p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Handle already set here means a Java peer exists for this instance, so no second
			// Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p1 = global::Android.Runtime.JavaCollection<string>.ToLocalJniHandle (p1);
			try {
				// For a managed subclass the Java object is created from the Java type that
				// matches GetType(), so Java calls to overridden methods reach the managed
				// overrides; the cached constructor ID belongs only to the base class.
				if (GetType () != typeof (StandardExceptionParser)) {
					// ToInteroperableCollection turns p1 into a Java-compatible collection that
					// can be passed as a JValue argument.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/util/Collection;)V", new JValue (p0), new JValue (global::Java.Interop.JavaObjectExtensions.ToInteroperableCollection<string>(p1))),
							JniHandleOwnership.TransferLocalRef);
					// Start allocates the Java object and Finish runs its constructor, so the
					// handle is already set on this wrapper before any Java constructor code
					// executes.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/util/Collection;)V", new JValue (p0), new JValue (global::Java.Interop.JavaObjectExtensions.ToInteroperableCollection<string>(p1)));
					return;
				}

				// Direct StandardExceptionParser: the constructor ID is looked up once against
				// class_ref and reused by later instances.
				if (id_ctor_Landroid_content_Context_Ljava_util_Collection_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_util_Collection_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/util/Collection;)V");
				// TransferLocalRef lets this wrapper take ownership of the local reference that
				// StartCreateInstance returns.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_util_Collection_, new JValue (p0), new JValue (global::Java.Interop.JavaObjectExtensions.ToInteroperableCollection<string>(p1))),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_util_Collection_, new JValue (p0), new JValue (global::Java.Interop.JavaObjectExtensions.ToInteroperableCollection<string>(p1)));
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
		/// <summary>
		/// Method ID of the Java getBestStackTraceElement, resolved on the first managed call and
		/// shared by all instances.
		/// </summary>
		static IntPtr id_getBestStackTraceElement_Ljava_lang_Throwable_;
		/// <summary>
		/// Delegate over n_GetBestStackTraceElement_Ljava_lang_Throwable_, built once and then
		/// returned on every request.
		/// </summary>
		static Delegate cb_getBestStackTraceElement_Ljava_lang_Throwable_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute below; the runtime calls it when it binds the Java
		/// method, so that Java calls to it are routed to managed code.
		/// </summary>
		static Delegate GetGetBestStackTraceElement_Ljava_lang_Throwable_Handler ()
		{
			if (cb_getBestStackTraceElement_Ljava_lang_Throwable_ == null)
				cb_getBestStackTraceElement_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetBestStackTraceElement_Ljava_lang_Throwable_);
			return cb_getBestStackTraceElement_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Entry point from Java: wraps the receiver and the argument with DoNotTransfer because
		/// those references belong to the JNI call, runs the managed virtual method, and hands the
		/// result back as a new local reference.
		/// </summary>
		static IntPtr n_GetBestStackTraceElement_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.StandardExceptionParser __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.StandardExceptionParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetBestStackTraceElement (p0));
			return __ret;
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='StandardExceptionParser']/method[@name='getBestStackTraceElement' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("getBestStackTraceElement", "(Ljava/lang/Throwable;)Ljava/lang/StackTraceElement;", "GetGetBestStackTraceElement_Ljava_lang_Throwable_Handler")]
		protected virtual unsafe global::Java.Lang.StackTraceElement GetBestStackTraceElement (global::Java.Lang.Throwable p0)
		{
			// The ID is looked up against class_ref rather than the runtime type, so subclasses
			// reuse the same base-class method ID.
			if (id_getBestStackTraceElement_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_getBestStackTraceElement_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "getBestStackTraceElement", "(Ljava/lang/Throwable;)Ljava/lang/StackTraceElement;");
			try {
				global::Java.Lang.StackTraceElement __ret;
				// Exact type: a virtual JNI call. Subclass: a nonvirtual call on ThresholdClass
				// runs the Java base code; a virtual call would reach the Java subclass, come back
				// through n_ into the managed override, and loop if that override calls base.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<Java.Lang.StackTraceElement> (global::Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_getBestStackTraceElement_Ljava_lang_Throwable_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<Java.Lang.StackTraceElement> (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getBestStackTraceElement_Ljava_lang_Throwable_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}
		/// <summary>
		/// Method ID of the Java getCause, resolved on first use and shared by every instance.
		/// </summary>
		static IntPtr id_getCause_Ljava_lang_Throwable_;
		/// <summary>
		/// Delegate over n_GetCause_Ljava_lang_Throwable_, created only on the first request.
		/// </summary>
		static Delegate cb_getCause_Ljava_lang_Throwable_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute for getCause; it lets Java calls reach a managed
		/// override.
		/// </summary>
		static Delegate GetGetCause_Ljava_lang_Throwable_Handler ()
		{
			if (cb_getCause_Ljava_lang_Throwable_ == null)
				cb_getCause_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCause_Ljava_lang_Throwable_);
			return cb_getCause_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Java-to-managed path for getCause; neither incoming reference is owned by the wrappers
		/// made here.
		/// </summary>
		static IntPtr n_GetCause_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.StandardExceptionParser __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.StandardExceptionParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back to Java as a fresh local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetCause (p0));
			return __ret;
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='StandardExceptionParser']/method[@name='getCause' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("getCause", "(Ljava/lang/Throwable;)Ljava/lang/Throwable;", "GetGetCause_Ljava_lang_Throwable_Handler")]
		protected virtual unsafe global::Java.Lang.Throwable GetCause (global::Java.Lang.Throwable p0)
		{
			if (id_getCause_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_getCause_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "getCause", "(Ljava/lang/Throwable;)Ljava/lang/Throwable;");
			try {
				global::Java.Lang.Throwable __ret;
				// Same dispatch rule as GetBestStackTraceElement: nonvirtual for subclasses to
				// avoid re-entering the managed override.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<Java.Lang.Throwable> (global::Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_getCause_Ljava_lang_Throwable_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<Java.Lang.Throwable> (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getCause_Ljava_lang_Throwable_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}
		/// <summary>
		/// Method ID of the two-argument getDescription overload, keyed by its JNI signature so it
		/// is not confused with the three-argument one.
		/// </summary>
		static IntPtr id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_;
		static Delegate cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute of the public two-argument GetDescription
		/// overload.
		/// </summary>
		static Delegate GetGetDescription_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
		{
			if (cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetDescription_Ljava_lang_String_Ljava_lang_Throwable_);
			return cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Java-to-managed path for the two-argument overload: the Java string is copied into a
		/// managed string and the Throwable is wrapped without taking ownership.
		/// </summary>
		static IntPtr n_GetDescription_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.Analytics.Tracking.Android.StandardExceptionParser __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.StandardExceptionParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p1, JniHandleOwnership.DoNotTransfer);
			// NewString turns the managed result into a new Java string local reference that Java
			// receives as the return value.
			IntPtr __ret = JNIEnv.NewString (__this.GetDescription (p0, p1));
			return __ret;
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='StandardExceptionParser']/method[@name='getDescription' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
		[Register ("getDescription", "(Ljava/lang/String;Ljava/lang/Throwable;)Ljava/lang/String;", "GetGetDescription_Ljava_lang_String_Ljava_lang_Throwable_Handler")]
		public virtual unsafe string GetDescription (string p0, global::Java.Lang.Throwable p1)
		{
			// Resolved once and shared; the signature string must match the Java method exactly or
			// GetMethodID fails.
			if (id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "getDescription", "(Ljava/lang/String;Ljava/lang/Throwable;)Ljava/lang/String;");
			// The managed string is copied into a Java string local reference, which the finally
			// block releases once the call returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				string __ret;
				// The returned Java string is read into a managed string, and TransferLocalRef
				// releases its local reference.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString (global::Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_, new JValue (native_p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_, new JValue (native_p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		/// <summary>
		/// Method ID of the three-argument getDescription overload, which also takes a
		/// StackTraceElement.
		/// </summary>
		static IntPtr id_getDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_;
		static Delegate cb_getDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute of the protected three-argument GetDescription
		/// overload.
		/// </summary>
		static Delegate GetGetDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_Handler ()
		{
			if (cb_getDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_ == null)
				cb_getDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_);
			return cb_getDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for the three-argument overload: the Throwable and the
		/// StackTraceElement are wrapped, and the string is copied into a managed string.
		/// </summary>
		static IntPtr n_GetDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Google.Analytics.Tracking.Android.StandardExceptionParser __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.StandardExceptionParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.StackTraceElement p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.StackTraceElement> (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// The managed description is returned to Java as a new Java string.
			IntPtr __ret = JNIEnv.NewString (__this.GetDescription (p0, p1, p2));
			return __ret;
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='StandardExceptionParser']/method[@name='getDescription' and count(parameter)=3 and parameter[1][@type='java.lang.Throwable'] and parameter[2][@type='java.lang.StackTraceElement'] and parameter[3][@type='java.lang.String']]"
		[Register ("getDescription", "(Ljava/lang/Throwable;Ljava/lang/StackTraceElement;Ljava/lang/String;)Ljava/lang/String;", "GetGetDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_Handler")]
		protected virtual unsafe string GetDescription (global::Java.Lang.Throwable p0, global::Java.Lang.StackTraceElement p1, string p2)
		{
			if (id_getDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_ == IntPtr.Zero)
				id_getDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getDescription", "(Ljava/lang/Throwable;Ljava/lang/StackTraceElement;Ljava/lang/String;)Ljava/lang/String;");
			// Only p2 needs a temporary Java string; p0 and p1 already wrap Java objects and are
			// passed through JValue.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				string __ret;
				// A virtual call for the exact class, a nonvirtual call on ThresholdClass for
				// subclasses, so a managed override that calls base does not recurse.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString (global::Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_getDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_, new JValue (p0), new JValue (p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_, new JValue (p0), new JValue (p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Releases the temporary Java string made for p2 whether or not the Java call
				// throws.
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}
		/// <summary>
		/// Method ID of the Java setIncludedPackages, looked up once on the first managed call.
		/// </summary>
		static IntPtr id_setIncludedPackages_Landroid_content_Context_Ljava_util_Collection_;
		static Delegate cb_setIncludedPackages_Landroid_content_Context_Ljava_util_Collection_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute for setIncludedPackages; it is built only when
		/// first requested.
		/// </summary>
		static Delegate GetSetIncludedPackages_Landroid_content_Context_Ljava_util_Collection_Handler ()
		{
			if (cb_setIncludedPackages_Landroid_content_Context_Ljava_util_Collection_ == null)
				cb_setIncludedPackages_Landroid_content_Context_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetIncludedPackages_Landroid_content_Context_Ljava_util_Collection_);
			return cb_setIncludedPackages_Landroid_content_Context_Ljava_util_Collection_;
		}

		/// <summary>
		/// Java-to-managed path: the Java collection is wrapped as ICollection&lt;string&gt;
		/// through FromJniHandle, and the Context is wrapped, both without taking ownership.
		/// </summary>
		static void n_SetIncludedPackages_Landroid_content_Context_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.Analytics.Tracking.Android.StandardExceptionParser __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.StandardExceptionParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.ICollection<string> p1 = global::Android.Runtime.JavaCollection<string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetIncludedPackages (p0, p1);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='StandardExceptionParser']/method[@name='setIncludedPackages' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.Collection&lt;java.lang.String&gt;']]"
		[Register ("setIncludedPackages", "(Landroid/content/Context;Ljava/util/Collection;)V", "GetSetIncludedPackages_Landroid_content_Context_Ljava_util_Collection_Handler")]
		public virtual unsafe void SetIncludedPackages (global::Android.Content.Context p0, global::System.Collections.Generic.ICollection<string> p1)
		{
			// Same signature as the constructor's, but looked up as a separate instance method
			// named setIncludedPackages.
			if (id_setIncludedPackages_Landroid_content_Context_Ljava_util_Collection_ == IntPtr.Zero)
				id_setIncludedPackages_Landroid_content_Context_Ljava_util_Collection_ = JNIEnv.GetMethodID (class_ref, "setIncludedPackages", "(Landroid/content/Context;Ljava/util/Collection;)V");
			IntPtr native_p1 = global::Android.Runtime.JavaCollection<string>.ToLocalJniHandle (p1);
			try {
				// Exact type uses a virtual void call; a subclass calls the Java base
				// implementation nonvirtually through ThresholdClass, so its managed override is
				// not invoked again.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setIncludedPackages_Landroid_content_Context_Ljava_util_Collection_, new JValue (p0), new JValue (global::Java.Interop.JavaObjectExtensions.ToInteroperableCollection<string>(p1)));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, id_setIncludedPackages_Landroid_content_Context_Ljava_util_Collection_, new JValue (p0), new JValue (global::Java.Interop.JavaObjectExtensions.ToInteroperableCollection<string>(p1)));
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
	}
}
