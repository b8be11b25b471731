/*
 * Exposes a Java tracker object and its nested key/value model to managed code through JNI, with
 * managed members that mirror the Java methods. Each public member looks up its Java method ID on
 * first use and caches it. It then converts managed arguments into JNI values and calls either
 * virtually or non-virtually, depending on whether the runtime type is exactly the binding type.
 * Each static n_ method runs the other way: Java calls it when a managed subclass overrides the
 * member, and it rebuilds managed arguments from raw handles before calling the managed override.
 * The Get...Handler methods, named in each Register attribute, build and cache the delegates
 * through which Java reaches those n_ callbacks.
 */
using System;
using Android.Runtime;
using System.Collections.Generic;
using Com.Google.Analytics.Tracking.Android;

namespace Com.Google.Analytics.Tracking.Android
{


	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']"
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/Tracker", DoNotGenerateAcw=true)]
	public class Tracker : global::Java.Lang.Object {


		/// <summary>
		/// Cache slot for the JNI class reference. FindClass fills it on the first access of
		/// class_ref and returns the cached handle afterward. The new modifier hides the inherited
		/// member of the same name, so this type keeps its own class handle.
		/// </summary>
		internal static new IntPtr java_class_handle;

		/// <summary>
		/// Every method ID lookup in Tracker and every non-virtual call passes this handle, so it
		/// must name the Java class that the descriptors describe. The slash-separated form is the
		/// JNI spelling of the dotted Java class name.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// The ref argument lets FindClass store the handle it resolves, so later reads
				// skip the class search.
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/Tracker", ref java_class_handle);
			}
		}

		/// <summary>
		/// Passed as the class argument of every CallNonvirtual... call in Tracker, so such a call
		/// runs the Java implementation declared on this class and not an override further down.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every member. An exact match means no managed subclass sits
		/// between this wrapper and the Java object, so an ordinary virtual JNI call is used.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Tracker); }
		}

		/// <summary>
		/// Wraps an already existing Java reference; the transfer flag says whether the caller's
		/// reference is handed to this wrapper or stays with the caller. No constructor in this
		/// type creates a new Java object.
		/// </summary>
		protected Tracker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// JNI method ID for getAppId. It stays IntPtr.Zero until the getter first runs, and
		/// because it is static one lookup serves every instance.
		/// </summary>
		static IntPtr id_getAppId;
		/// <summary>
		/// Method ID for setAppId, resolved separately from the getter because the name and
		/// descriptor differ.
		/// </summary>
		static IntPtr id_setAppId_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='getAppId' and count(parameter)=0]"
		public virtual unsafe string AppId {
			// The descriptor ()Ljava/lang/String; reads as no parameters and a java.lang.String
			// result. The third argument names GetGetAppIdHandler, the method the runtime uses to
			// reach the callback for managed overrides.
			[global::Android.Runtime.Register ("getAppId", "()Ljava/lang/String;", "GetGetAppIdHandler")]
			get {
				// The zero check defers the JNI lookup to the first read. GetMethodID matches on
				// name and descriptor together, so a mismatch in either string fails the lookup.
				if (id_getAppId == IntPtr.Zero)
					id_getAppId = JNIEnv.GetMethodID (class_ref, "getAppId", "()Ljava/lang/String;");
				// An exact-type instance gets a virtual call so that any Java override runs. A
				// managed subclass gets a non-virtual call to this class's Java method instead,
				// because a virtual call would dispatch back into the managed override and
				// recurse. TransferLocalRef lets GetString release the returned local reference
				// once the text is converted.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAppId), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, id_getAppId), JniHandleOwnership.TransferLocalRef);
			}
			// (Ljava/lang/String;)V takes one String argument and returns nothing; V is the JNI
			// code for void.
			[global::Android.Runtime.Register ("setAppId", "(Ljava/lang/String;)V", "GetSetAppId_Ljava_lang_String_Handler")]
			set {
				// Same lazy lookup as the getter, held in its own static field.
				if (id_setAppId_Ljava_lang_String_ == IntPtr.Zero)
					id_setAppId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppId", "(Ljava/lang/String;)V");
				// The managed string is turned into a new Java string. This setter owns that local
				// reference and must release it.
				IntPtr native_value = JNIEnv.NewString (value);
				// JValue carries the raw reference as the single jobject argument; the virtual or
				// non-virtual choice follows the same rule as in the getter.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAppId_Ljava_lang_String_, new JValue (native_value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setAppId_Ljava_lang_String_, new JValue (native_value));
				// Deleting the local reference right after the call keeps repeated sets from
				// filling the thread's JNI local reference table. The Java side keeps its own
				// reference if it stored the string.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Method IDs for the installer-id getter and setter, cached the same way as the AppId
		/// pair.
		/// </summary>
		static IntPtr id_getAppInstallerId;
		static IntPtr id_setAppInstallerId_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='getAppInstallerId' and count(parameter)=0]"
		public virtual unsafe string AppInstallerId {
			// Same shape as AppId: a String getter, with a String setter registered below.
			[global::Android.Runtime.Register ("getAppInstallerId", "()Ljava/lang/String;", "GetGetAppInstallerIdHandler")]
			get {
				if (id_getAppInstallerId == IntPtr.Zero)
					id_getAppInstallerId = JNIEnv.GetMethodID (class_ref, "getAppInstallerId", "()Ljava/lang/String;");
				// The jstring result is converted by GetString, which also releases the local
				// reference because of TransferLocalRef.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAppInstallerId), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, id_getAppInstallerId), JniHandleOwnership.TransferLocalRef);
			}
			// One String argument, void result, identical in form to setAppId.
			[global::Android.Runtime.Register ("setAppInstallerId", "(Ljava/lang/String;)V", "GetSetAppInstallerId_Ljava_lang_String_Handler")]
			set {
				if (id_setAppInstallerId_Ljava_lang_String_ == IntPtr.Zero)
					id_setAppInstallerId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppInstallerId", "(Ljava/lang/String;)V");
				// Temporary Java string for the new value. It is released after the call on the
				// line below the branch.
				IntPtr native_value = JNIEnv.NewString (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAppInstallerId_Ljava_lang_String_, new JValue (native_value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setAppInstallerId_Ljava_lang_String_, new JValue (native_value));
				// Frees the temporary string reference whichever branch made the call.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Method IDs for the exception parser accessors. The descriptors name the Java interface
		/// type in the JNI form Lcom/.../ExceptionParser;.
		/// </summary>
		static IntPtr id_getExceptionParser;
		static IntPtr id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='getExceptionParser' and count(parameter)=0]"
		public virtual unsafe IExceptionParser ExceptionParser {
			// The Java return type is the ExceptionParser interface, so the property is typed
			// IExceptionParser.
			[global::Android.Runtime.Register ("getExceptionParser", "()Lcom/google/analytics/tracking/android/ExceptionParser;", "GetGetExceptionParserHandler")]
			get {
				if (id_getExceptionParser == IntPtr.Zero)
					id_getExceptionParser = JNIEnv.GetMethodID (class_ref, "getExceptionParser", "()Lcom/google/analytics/tracking/android/ExceptionParser;");
				// GetObject<IExceptionParser> wraps the returned reference as an interface
				// instance, or reuses an existing managed peer. With TransferLocalRef it also
				// takes over the local reference, so none is deleted here.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.IExceptionParser> (JNIEnv.CallObjectMethod (Handle, id_getExceptionParser), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.IExceptionParser> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, id_getExceptionParser), JniHandleOwnership.TransferLocalRef);
			}
			// Takes one ExceptionParser object and returns nothing.
			[global::Android.Runtime.Register ("setExceptionParser", "(Lcom/google/analytics/tracking/android/ExceptionParser;)V", "GetSetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_Handler")]
			set {
				if (id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ == IntPtr.Zero)
					id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ = JNIEnv.GetMethodID (class_ref, "setExceptionParser", "(Lcom/google/analytics/tracking/android/ExceptionParser;)V");
				// The parser is passed through its existing JNI handle inside JValue. No new local
				// reference is created, so unlike the string setters there is nothing to delete
				// afterward.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_, new JValue (value));
			}
		}

		/// <summary>
		/// Only a getter is bound for this flag; it is changed through SetAnonymizeIp further down.
		/// </summary>
		static IntPtr id_isAnonymizeIpEnabled;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='isAnonymizeIpEnabled' and count(parameter)=0]"
		public virtual unsafe bool IsAnonymizeIpEnabled {
			// Z is the JNI code for boolean, so ()Z is a no-argument method returning a primitive
			// boolean.
			[global::Android.Runtime.Register ("isAnonymizeIpEnabled", "()Z", "GetIsAnonymizeIpEnabledHandler")]
			get {
				if (id_isAnonymizeIpEnabled == IntPtr.Zero)
					id_isAnonymizeIpEnabled = JNIEnv.GetMethodID (class_ref, "isAnonymizeIpEnabled", "()Z");
				// A boolean result comes back by value as a managed bool, with no reference to
				// release.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isAnonymizeIpEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, id_isAnonymizeIpEnabled);
			}
		}

		/// <summary>
		/// Method IDs for the sample-rate pair; D is the JNI code for double.
		/// </summary>
		static IntPtr id_getSampleRate;
		static IntPtr id_setSampleRate_D;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='getSampleRate' and count(parameter)=0]"
		public virtual unsafe double SampleRate {
			// ()D: no parameters, and the Java double is returned directly by CallDoubleMethod.
			[global::Android.Runtime.Register ("getSampleRate", "()D", "GetGetSampleRateHandler")]
			get {
				if (id_getSampleRate == IntPtr.Zero)
					id_getSampleRate = JNIEnv.GetMethodID (class_ref, "getSampleRate", "()D");
				// Primitive results need no ownership flag; only the dispatch choice differs
				// between the branches.
				if (GetType () == ThresholdType)
					return JNIEnv.CallDoubleMethod (Handle, id_getSampleRate);
				else
					return JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, id_getSampleRate);
			}
			// (D)V takes one double and returns nothing.
			[global::Android.Runtime.Register ("setSampleRate", "(D)V", "GetSetSampleRate_DHandler")]
			set {
				if (id_setSampleRate_D == IntPtr.Zero)
					id_setSampleRate_D = JNIEnv.GetMethodID (class_ref, "setSampleRate", "(D)V");
				// The double travels by value inside JValue, so no cleanup follows. No range check
				// is made here; the value is passed on exactly as given.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setSampleRate_D, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setSampleRate_D, new JValue (value));
			}
		}

		/// <summary>
		/// Read-only on the managed side: only getTrackingId is bound, so there is no setter ID or
		/// setter callback.
		/// </summary>
		static IntPtr id_getTrackingId;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='getTrackingId' and count(parameter)=0]"
		public virtual unsafe string TrackingId {
			[global::Android.Runtime.Register ("getTrackingId", "()Ljava/lang/String;", "GetGetTrackingIdHandler")]
			get {
				if (id_getTrackingId == IntPtr.Zero)
					id_getTrackingId = JNIEnv.GetMethodID (class_ref, "getTrackingId", "()Ljava/lang/String;");
				// Same conversion as AppId: GetString turns the jstring into a managed string and
				// releases the returned local reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getTrackingId), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, id_getTrackingId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method IDs for isUseSecure and setUseSecure; the is-prefix of the Java getter is dropped
		/// in the property name.
		/// </summary>
		static IntPtr id_isUseSecure;
		static IntPtr id_setUseSecure_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='isUseSecure' and count(parameter)=0]"
		public virtual unsafe bool UseSecure {
			// ()Z: a no-argument boolean getter.
			[global::Android.Runtime.Register ("isUseSecure", "()Z", "GetIsUseSecureHandler")]
			get {
				if (id_isUseSecure == IntPtr.Zero)
					id_isUseSecure = JNIEnv.GetMethodID (class_ref, "isUseSecure", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isUseSecure);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, id_isUseSecure);
			}
			// (Z)V: one boolean argument, no result.
			[global::Android.Runtime.Register ("setUseSecure", "(Z)V", "GetSetUseSecure_ZHandler")]
			set {
				if (id_setUseSecure_Z == IntPtr.Zero)
					id_setUseSecure_Z = JNIEnv.GetMethodID (class_ref, "setUseSecure", "(Z)V");
				// The bool is carried by value inside JValue, so there is no reference to free.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setUseSecure_Z, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setUseSecure_Z, new JValue (value));
			}
		}

		/// <summary>
		/// Holds the delegate for n_GetAppId once it is built. Later lookups reuse it, and the
		/// static field keeps the delegate reachable while native code may still call through it.
		/// </summary>
		static Delegate cb_getAppId;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the connector string in the getter's Register attribute. The
		/// runtime consults it when it registers a managed subclass of Tracker with Java.
		/// </summary>
		static Delegate GetGetAppIdHandler ()
		{
			// CreateDelegate wraps n_GetAppId so that a managed exception is passed back to the
			// Java caller instead of escaping through native frames. The Func shape is JNIEnv
			// pointer, Java this, then the returned jstring handle.
			if (cb_getAppId == null)
				cb_getAppId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppId);
			return cb_getAppId;
		}

		/// <summary>
		/// Entry point Java uses when a managed subclass overrides AppId. native__this is mapped
		/// back to its managed wrapper, and the override's value is returned to Java as a new local
		/// jstring.
		/// </summary>
		static IntPtr n_GetAppId (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the incoming reference belongs to the Java caller's frame, so
			// the wrapper must not delete it.
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading __this.AppId is a virtual call, so the subclass override runs. If that
			// override calls base, the non-virtual branch in the getter reaches Java without
			// re-entering this callback.
			return JNIEnv.NewString (__this.AppId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the setAppId callback. It is an Action because setAppId returns void.
		/// </summary>
		static Delegate cb_setAppId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAppId_Ljava_lang_String_Handler ()
		{
			// Action<IntPtr, IntPtr, IntPtr>: JNIEnv pointer, Java this, and the jstring argument.
			if (cb_setAppId_Ljava_lang_String_ == null)
				cb_setAppId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppId_Ljava_lang_String_);
			return cb_setAppId_Ljava_lang_String_;
		}

		/// <summary>
		/// Called by Java with the new value as a raw jstring. It is converted, then assigned
		/// through the managed AppId setter, which a subclass may override.
		/// </summary>
		static void n_SetAppId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference is only borrowed for the length of the call, hence
			// DoNotTransfer.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assignment goes through the virtual property, so the override decides whether base
			// code, and therefore the Java setter, is reached.
			__this.AppId = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the installer-id getter callback, built once by the handler below.
		/// </summary>
		static Delegate cb_getAppInstallerId;
#pragma warning disable 0169
		static Delegate GetGetAppInstallerIdHandler ()
		{
			if (cb_getAppInstallerId == null)
				cb_getAppInstallerId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppInstallerId);
			return cb_getAppInstallerId;
		}

		/// <summary>
		/// Mirror of n_GetAppId for AppInstallerId; the managed value goes back to Java as a fresh
		/// jstring.
		/// </summary>
		static IntPtr n_GetAppInstallerId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AppInstallerId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the installer-id setter callback.
		/// </summary>
		static Delegate cb_setAppInstallerId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAppInstallerId_Ljava_lang_String_Handler ()
		{
			if (cb_setAppInstallerId_Ljava_lang_String_ == null)
				cb_setAppInstallerId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppInstallerId_Ljava_lang_String_);
			return cb_setAppInstallerId_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the borrowed jstring and hands it to the managed AppInstallerId setter.
		/// </summary>
		static void n_SetAppInstallerId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed string is a converted copy of the text, so it stays usable after Java
			// releases native_p0.
			__this.AppInstallerId = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the getExceptionParser callback.
		/// </summary>
		static Delegate cb_getExceptionParser;
#pragma warning disable 0169
		static Delegate GetGetExceptionParserHandler ()
		{
			if (cb_getExceptionParser == null)
				cb_getExceptionParser = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExceptionParser);
			return cb_getExceptionParser;
		}

		/// <summary>
		/// Returns the parser from a managed override to Java.
		/// </summary>
		static IntPtr n_GetExceptionParser (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle yields a local reference to the parser's Java object, which becomes
			// the Java caller's return value.
			return JNIEnv.ToLocalJniHandle (__this.ExceptionParser);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the setExceptionParser callback.
		/// </summary>
		static Delegate cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
#pragma warning disable 0169
		static Delegate GetSetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_Handler ()
		{
			if (cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ == null)
				cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_);
			return cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
		}

		/// <summary>
		/// Receives the parser as a raw handle from Java and forwards it to the managed setter.
		/// </summary>
		static void n_SetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The handle is wrapped as IExceptionParser without taking ownership, because Java
			// still holds the reference.
			global::Com.Google.Analytics.Tracking.Android.IExceptionParser p0 = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.IExceptionParser> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The wrapped parser is passed on unchanged; the managed setter, or its override,
			// decides what to do with it.
			__this.ExceptionParser = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the isAnonymizeIpEnabled callback.
		/// </summary>
		static Delegate cb_isAnonymizeIpEnabled;
#pragma warning disable 0169
		static Delegate GetIsAnonymizeIpEnabledHandler ()
		{
			if (cb_isAnonymizeIpEnabled == null)
				cb_isAnonymizeIpEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAnonymizeIpEnabled);
			return cb_isAnonymizeIpEnabled;
		}

		/// <summary>
		/// The Func returns bool, so the override's result goes back to Java as a jboolean with no
		/// reference handling.
		/// </summary>
		static bool n_IsAnonymizeIpEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A virtual property read, so a subclass can answer with its own value.
			return __this.IsAnonymizeIpEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the getSampleRate callback.
		/// </summary>
		static Delegate cb_getSampleRate;
#pragma warning disable 0169
		static Delegate GetGetSampleRateHandler ()
		{
			if (cb_getSampleRate == null)
				cb_getSampleRate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetSampleRate);
			return cb_getSampleRate;
		}

		/// <summary>
		/// Doubles move by value in both directions, so only the this-reference needs mapping.
		/// </summary>
		static double n_GetSampleRate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SampleRate;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the setSampleRate callback; the Action ends in a double instead of a
		/// handle.
		/// </summary>
		static Delegate cb_setSampleRate_D;
#pragma warning disable 0169
		static Delegate GetSetSampleRate_DHandler ()
		{
			if (cb_setSampleRate_D == null)
				cb_setSampleRate_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetSampleRate_D);
			return cb_setSampleRate_D;
		}

		/// <summary>
		/// The double p0 arrives as is and is assigned through the managed SampleRate setter.
		/// </summary>
		static void n_SetSampleRate_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SampleRate = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the getTrackingId callback. Only a getter callback exists, matching
		/// the read-only property.
		/// </summary>
		static Delegate cb_getTrackingId;
#pragma warning disable 0169
		static Delegate GetGetTrackingIdHandler ()
		{
			if (cb_getTrackingId == null)
				cb_getTrackingId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrackingId);
			return cb_getTrackingId;
		}

		/// <summary>
		/// Returns the override's tracking id to Java.
		/// </summary>
		static IntPtr n_GetTrackingId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString produces a new local jstring that JNI gives to the Java caller as the
			// return value.
			return JNIEnv.NewString (__this.TrackingId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the isUseSecure callback.
		/// </summary>
		static Delegate cb_isUseSecure;
#pragma warning disable 0169
		static Delegate GetIsUseSecureHandler ()
		{
			if (cb_isUseSecure == null)
				cb_isUseSecure = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsUseSecure);
			return cb_isUseSecure;
		}

		/// <summary>
		/// The managed bool goes back to Java as a jboolean.
		/// </summary>
		static bool n_IsUseSecure (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.UseSecure;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the setUseSecure callback.
		/// </summary>
		static Delegate cb_setUseSecure_Z;
#pragma warning disable 0169
		static Delegate GetSetUseSecure_ZHandler ()
		{
			if (cb_setUseSecure_Z == null)
				cb_setUseSecure_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUseSecure_Z);
			return cb_setUseSecure_Z;
		}

		/// <summary>
		/// The boolean argument arrives by value and is assigned through the UseSecure setter.
		/// </summary>
		static void n_SetUseSecure_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UseSecure = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the close callback. Its Action takes only the environment pointer and
		/// Java this.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			// Built on first request and reused, like every other handler delegate in this type.
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Runs a managed override of Close when Java calls close on an instance backed by a
		/// managed subclass.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Close is virtual, so this reaches the subclass's version. If that version calls
			// base, the non-virtual path in Close goes straight to Java.
			__this.Close ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for close; ()V means no arguments and no result.
		/// </summary>
		static IntPtr id_close;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='close' and count(parameter)=0]"
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			// There are no arguments or results to convert; only the virtual versus non-virtual
			// choice applies.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_close);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_close);
		}

		/// <summary>
		/// Delegate cache for constructEvent. The Func carries four argument handles and returns a
		/// Map handle.
		/// </summary>
		static Delegate cb_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
#pragma warning disable 0169
		static Delegate GetConstructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler ()
		{
			// Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>: environment, this,
			// three jstrings, a Long handle, then the result.
			if (cb_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == null)
				cb_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ConstructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_);
			return cb_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		}

		/// <summary>
		/// Converts three jstrings and a java.lang.Long handle into managed values, calls the
		/// managed ConstructEvent, and returns the resulting dictionary to Java as a Map reference.
		/// </summary>
		static IntPtr n_ConstructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// The fourth argument stays a Java.Lang.Long object and is not unboxed to a managed
			// long. Because that is a reference type, a Java null can be carried through.
			global::Java.Lang.Long p3 = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_p3, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a local java.util.Map reference that stands for the
			// returned dictionary.
			IntPtr __ret = JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructEvent (p0, p1, p2, p3));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor parses as String, String, String and java.lang.Long, returning
		/// java.util.Map.
		/// </summary>
		static IntPtr id_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='constructEvent' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Long']]"
		[global::Android.Runtime.Register ("constructEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)Ljava/util/Map;", "GetConstructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> ConstructEvent (string p0, string p1, string p2, global::Java.Lang.Long p3)
		{
			if (id_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == IntPtr.Zero)
				id_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "constructEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)Ljava/util/Map;");
			// Three temporary jstrings for the string arguments, each released after the call. The
			// Long is already a Java object and is passed through its own handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			global::System.Collections.Generic.IDictionary<string, string> __ret;
			// FromJniHandle wraps the returned Map as IDictionary<string, string>. With
			// TransferLocalRef it takes over the returned local reference, so that reference is
			// not deleted here.
			if (GetType () == ThresholdType)
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
			// The argument strings are freed only after the call has returned and the result is
			// wrapped, because they must stay valid for the whole call.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the two-argument constructException callback.
		/// </summary>
		static Delegate cb_constructException_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetConstructException_Ljava_lang_String_ZHandler ()
		{
			// Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>: environment, this, the message jstring,
			// the flag by value, and the returned Map handle.
			if (cb_constructException_Ljava_lang_String_Z == null)
				cb_constructException_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_ConstructException_Ljava_lang_String_Z);
			return cb_constructException_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Converts the message, passes the flag through, and returns the managed result as a Java
		/// Map.
		/// </summary>
		static IntPtr n_ConstructException_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructException (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// (Ljava/lang/String;Z)Ljava/util/Map; is a String and a boolean, returning a Map.
		/// </summary>
		static IntPtr id_constructException_Ljava_lang_String_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='constructException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("constructException", "(Ljava/lang/String;Z)Ljava/util/Map;", "GetConstructException_Ljava_lang_String_ZHandler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> ConstructException (string p0, bool p1)
		{
			if (id_constructException_Ljava_lang_String_Z == IntPtr.Zero)
				id_constructException_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "constructException", "(Ljava/lang/String;Z)Ljava/util/Map;");
			// Only the string needs a temporary reference; the bool goes by value.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::System.Collections.Generic.IDictionary<string, string> __ret;
			// The Map result is wrapped the same way as in ConstructEvent and owns the returned
			// reference.
			if (GetType () == ThresholdType)
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_constructException_Ljava_lang_String_Z, new JValue (native_p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_constructException_Ljava_lang_String_Z, new JValue (native_p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			// Releases the single temporary, native_p0.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for constructRawException, which adds a Throwable between the string and
		/// the flag.
		/// </summary>
		static Delegate cb_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z;
#pragma warning disable 0169
		static Delegate GetConstructRawException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler ()
		{
			if (cb_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z == null)
				cb_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_ConstructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z);
			return cb_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		}

		/// <summary>
		/// Maps three arguments back from Java: a jstring, a Throwable handle and a boolean.
		/// </summary>
		static IntPtr n_ConstructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Throwable is wrapped as Java.Lang.Throwable and is not turned into a managed
			// exception, so the override gets the Java object itself.
			global::Java.Lang.Throwable p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructRawException (p0, p1, p2));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor is String, Throwable and boolean, returning a Map.
		/// </summary>
		static IntPtr id_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='constructRawException' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable'] and parameter[3][@type='boolean']]"
		[global::Android.Runtime.Register ("constructRawException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)Ljava/util/Map;", "GetConstructRawException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> ConstructRawException (string p0, global::Java.Lang.Throwable p1, bool p2)
		{
			if (id_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z == IntPtr.Zero)
				id_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNIEnv.GetMethodID (class_ref, "constructRawException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)Ljava/util/Map;");
			// Only p0 gets a new reference here. p1 is passed through its existing handle and p2
			// by value, so only native_p0 is deleted afterward.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::System.Collections.Generic.IDictionary<string, string> __ret;
			if (GetType () == ThresholdType)
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z, new JValue (native_p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z, new JValue (native_p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			// The single cleanup for the one temporary string.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for constructSocial, whose three arguments are all strings.
		/// </summary>
		static Delegate cb_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetConstructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ConstructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Three borrowed jstrings become managed strings before the managed ConstructSocial runs.
		/// </summary>
		static IntPtr n_ConstructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructSocial (p0, p1, p2));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor is three Strings in, a Map out.
		/// </summary>
		static IntPtr id_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='constructSocial' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("constructSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/util/Map;", "GetConstructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> ConstructSocial (string p0, string p1, string p2)
		{
			if (id_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "constructSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/util/Map;");
			// Three temporary jstrings, created in argument order and released in that order after
			// the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			global::System.Collections.Generic.IDictionary<string, string> __ret;
			if (GetType () == ThresholdType)
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
			// All three temporaries are freed once the Map result has been wrapped.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for constructTiming, which mixes strings with one long.
		/// </summary>
		static Delegate cb_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetConstructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler ()
		{
			// The long is the only value-type parameter and sits second in the Func, matching the
			// J in the descriptor.
			if (cb_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == null)
				cb_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long, IntPtr, IntPtr, IntPtr>) n_ConstructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_);
			return cb_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// p1 arrives as a plain long; only p0, p2 and p3 need converting from jstrings.
		/// </summary>
		static IntPtr n_ConstructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructTiming (p0, p1, p2, p3));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// (Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)Ljava/util/Map; splits into
		/// String, J for long, String and String, then the Map return type.
		/// </summary>
		static IntPtr id_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='constructTiming' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("constructTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)Ljava/util/Map;", "GetConstructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> ConstructTiming (string p0, long p1, string p2, string p3)
		{
			if (id_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "constructTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)Ljava/util/Map;");
			// No temporary is made for the long, so the locals skip from native_p0 to native_p2.
			// The JValue list below still follows the Java parameter order.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			global::System.Collections.Generic.IDictionary<string, string> __ret;
			if (GetType () == ThresholdType)
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3)), JniHandleOwnership.TransferLocalRef);
			// Releases exactly the three string temporaries; the long needs no cleanup.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for constructTransaction, which takes one Transaction object.
		/// </summary>
		static Delegate cb_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_;
#pragma warning disable 0169
		static Delegate GetConstructTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler ()
		{
			if (cb_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_ == null)
				cb_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ConstructTransaction_Lcom_google_analytics_tracking_android_Transaction_);
			return cb_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		}

		/// <summary>
		/// Wraps the Transaction handle and returns the managed result to Java as a Map.
		/// </summary>
		static IntPtr n_ConstructTransaction_Lcom_google_analytics_tracking_android_Transaction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.Analytics.Tracking.Android.Transaction p0 = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructTransaction (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor is one Transaction argument, returning a Map.
		/// </summary>
		static IntPtr id_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='constructTransaction' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.Transaction']]"
		[global::Android.Runtime.Register ("constructTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)Ljava/util/Map;", "GetConstructTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> ConstructTransaction (global::Com.Google.Analytics.Tracking.Android.Transaction p0)
		{
			if (id_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_ == IntPtr.Zero)
				id_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNIEnv.GetMethodID (class_ref, "constructTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)Ljava/util/Map;");
			global::System.Collections.Generic.IDictionary<string, string> __ret;
			// The Transaction is passed by its existing handle and no temporaries are made, so the
			// method ends with no DeleteLocalRef.
			if (GetType () == ThresholdType)
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the Java get(String) callback on Tracker.
		/// </summary>
		static Delegate cb_get_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGet_Ljava_lang_String_Handler ()
		{
			if (cb_get_Ljava_lang_String_ == null)
				cb_get_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Get_Ljava_lang_String_);
			return cb_get_Ljava_lang_String_;
		}

		/// <summary>
		/// Looks up the managed Get result for the key and returns it to Java as a new jstring.
		/// </summary>
		static IntPtr n_Get_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// NewString produces the local reference that becomes the Java return value.
			IntPtr __ret = JNIEnv.NewString (__this.Get (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// String in, String out.
		/// </summary>
		static IntPtr id_get_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='get' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("get", "(Ljava/lang/String;)Ljava/lang/String;", "GetGet_Ljava_lang_String_Handler")]
		public virtual unsafe string Get (string p0)
		{
			if (id_get_Ljava_lang_String_ == IntPtr.Zero)
				id_get_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "get", "(Ljava/lang/String;)Ljava/lang/String;");
			// Temporary jstring for the key, released after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			string __ret;
			// GetString converts the returned value and releases its local reference through
			// TransferLocalRef.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_get_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_get_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// The key is freed after its result is already a managed string, so the returned value
			// does not depend on native_p0.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for send(String, Map).
		/// </summary>
		static Delegate cb_send_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSend_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_send_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_send_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Send_Ljava_lang_String_Ljava_util_Map_);
			return cb_send_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// Rebuilds a String and a Map from Java handles and calls the managed Send.
		/// </summary>
		static void n_Send_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The incoming Map is viewed as IDictionary<string, string> without taking over its
			// reference, which stays with Java.
			global::System.Collections.Generic.IDictionary<string, string> p1 = JavaDictionary<string, string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Send (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// (Ljava/lang/String;Ljava/util/Map;)V: a String and a Map, no result.
		/// </summary>
		static IntPtr id_send_Ljava_lang_String_Ljava_util_Map_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='send' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map<java.lang.String, java.lang.String>']]"
		[global::Android.Runtime.Register ("send", "(Ljava/lang/String;Ljava/util/Map;)V", "GetSend_Ljava_lang_String_Ljava_util_Map_Handler")]
		public virtual unsafe void Send (string p0, global::System.Collections.Generic.IDictionary<string, string> p1)
		{
			if (id_send_Ljava_lang_String_Ljava_util_Map_ == IntPtr.Zero)
				id_send_Ljava_lang_String_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "send", "(Ljava/lang/String;Ljava/util/Map;)V");
			// Temporary jstring for the first argument.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// native_p1 is a local java.util.Map reference made from the dictionary; it is
			// released after the call.
			IntPtr native_p1 = JavaDictionary<string, string>.ToLocalJniHandle (p1);
			// The Map argument is given as ToInteroperableCollection(p1), the Java-side collection
			// form of the dictionary.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_send_Ljava_lang_String_Ljava_util_Map_, new JValue (native_p0), new JValue (global::Java.Interop.JavaObjectExtensions.ToInteroperableCollection (p1)));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_send_Ljava_lang_String_Ljava_util_Map_, new JValue (native_p0), new JValue (global::Java.Interop.JavaObjectExtensions.ToInteroperableCollection (p1)));
			// Both temporaries, the string and the Map reference, are deleted after either call
			// branch.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for sendEvent. It has the same argument list as constructEvent, but an
		/// Action because the result is void.
		/// </summary>
		static Delegate cb_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
#pragma warning disable 0169
		static Delegate GetSendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler ()
		{
			if (cb_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == null)
				cb_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_);
			return cb_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		}

		/// <summary>
		/// Turns three jstrings and a Long handle back into managed values for the managed
		/// SendEvent.
		/// </summary>
		static void n_SendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// Kept as Java.Lang.Long so a Java null can reach the override unchanged.
			global::Java.Lang.Long p3 = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.SendEvent (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor is String, String, String and Long, returning void.
		/// </summary>
		static IntPtr id_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='sendEvent' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Long']]"
		[global::Android.Runtime.Register ("sendEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)V", "GetSendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler")]
		public virtual unsafe void SendEvent (string p0, string p1, string p2, global::Java.Lang.Long p3)
		{
			if (id_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == IntPtr.Zero)
				id_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "sendEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)V");
			// One temporary per string argument; the Long passes through its own handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3));
			// The three string temporaries are released in creation order.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Delegate cache for the two-argument sendException callback.
		/// </summary>
		static Delegate cb_sendException_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetSendException_Ljava_lang_String_ZHandler ()
		{
			if (cb_sendException_Ljava_lang_String_Z == null)
				cb_sendException_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_SendException_Ljava_lang_String_Z);
			return cb_sendException_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Converts the message and forwards it with the by-value flag.
		/// </summary>
		static void n_SendException_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendException (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// (Ljava/lang/String;Z)V is a String and a boolean.
		/// </summary>
		static IntPtr id_sendException_Ljava_lang_String_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='sendException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("sendException", "(Ljava/lang/String;Z)V", "GetSendException_Ljava_lang_String_ZHandler")]
		public virtual unsafe void SendException (string p0, bool p1)
		{
			if (id_sendException_Ljava_lang_String_Z == IntPtr.Zero)
				id_sendException_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "sendException", "(Ljava/lang/String;Z)V");
			// The only temporary is the message string, freed after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_sendException_Ljava_lang_String_Z, new JValue (native_p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_sendException_Ljava_lang_String_Z, new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// The three-argument sendException overload gets its own delegate cache, because JNI tells
		/// overloads apart only by descriptor.
		/// </summary>
		static Delegate cb_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z;
#pragma warning disable 0169
		static Delegate GetSendException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler ()
		{
			if (cb_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z == null)
				cb_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_SendException_Ljava_lang_String_Ljava_lang_Throwable_Z);
			return cb_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		}

		/// <summary>
		/// Forwards a string, a wrapped Throwable and a flag to the matching managed overload.
		/// </summary>
		static void n_SendException_Ljava_lang_String_Ljava_lang_Throwable_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Borrowed Throwable reference, wrapped without taking ownership.
			global::Java.Lang.Throwable p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SendException (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Its own method ID field, separate from the two-argument form, because GetMethodID keys
		/// on name plus descriptor.
		/// </summary>
		static IntPtr id_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='sendException' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable'] and parameter[3][@type='boolean']]"
		[global::Android.Runtime.Register ("sendException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)V", "GetSendException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler")]
		public virtual unsafe void SendException (string p0, global::Java.Lang.Throwable p1, bool p2)
		{
			if (id_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z == IntPtr.Zero)
				id_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNIEnv.GetMethodID (class_ref, "sendException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)V");
			// Only the string needs a temporary; the Throwable uses its existing handle and the
			// bool goes by value.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z, new JValue (native_p0), new JValue (p1), new JValue (p2));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z, new JValue (native_p0), new JValue (p1), new JValue (p2));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for sendSocial, which takes three strings.
		/// </summary>
		static Delegate cb_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Three borrowed jstrings become managed strings for the managed SendSocial.
		/// </summary>
		static void n_SendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.SendSocial (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Three Strings in, void out.
		/// </summary>
		static IntPtr id_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='sendSocial' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("sendSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetSendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void SendSocial (string p0, string p1, string p2)
		{
			if (id_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			// Three temporaries, each deleted after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Delegate cache for sendTiming, with the long in second position.
		/// </summary>
		static Delegate cb_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == null)
				cb_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long, IntPtr, IntPtr>) n_SendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_);
			return cb_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// The long arrives by value; the three strings are converted from borrowed jstrings.
		/// </summary>
		static void n_SendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.SendTiming (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same parameter layout as constructTiming, but returning void.
		/// </summary>
		static IntPtr id_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='sendTiming' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("sendTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)V", "GetSendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void SendTiming (string p0, long p1, string p2, string p3)
		{
			if (id_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)V");
			// Temporaries are made for p0, p2 and p3 only; p1 is a long and goes straight into
			// JValue.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
		}

		/// <summary>
		/// Delegate cache for sendTransaction.
		/// </summary>
		static Delegate cb_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_;
#pragma warning disable 0169
		static Delegate GetSendTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler ()
		{
			if (cb_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_ == null)
				cb_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SendTransaction_Lcom_google_analytics_tracking_android_Transaction_);
			return cb_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		}

		/// <summary>
		/// Wraps the Transaction handle and calls the managed SendTransaction.
		/// </summary>
		static void n_SendTransaction_Lcom_google_analytics_tracking_android_Transaction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.Analytics.Tracking.Android.Transaction p0 = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendTransaction (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// One Transaction argument, void result.
		/// </summary>
		static IntPtr id_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='sendTransaction' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.Transaction']]"
		[global::Android.Runtime.Register ("sendTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)V", "GetSendTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler")]
		public virtual unsafe void SendTransaction (global::Com.Google.Analytics.Tracking.Android.Transaction p0)
		{
			if (id_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_ == IntPtr.Zero)
				id_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNIEnv.GetMethodID (class_ref, "sendTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)V");
			// No conversion or cleanup is needed; the object's handle is passed as is.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_, new JValue (p0));
		}

		/// <summary>
		/// Delegate cache for the no-argument sendView callback.
		/// </summary>
		static Delegate cb_sendView;
#pragma warning disable 0169
		static Delegate GetSendViewHandler ()
		{
			if (cb_sendView == null)
				cb_sendView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SendView);
			return cb_sendView;
		}

		/// <summary>
		/// Runs a managed override of the parameterless SendView.
		/// </summary>
		static void n_SendView (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SendView ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the no-argument sendView. It is kept apart from the String overload's ID
		/// because the descriptors differ.
		/// </summary>
		static IntPtr id_sendView;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='sendView' and count(parameter)=0]"
		[global::Android.Runtime.Register ("sendView", "()V", "GetSendViewHandler")]
		public virtual unsafe void SendView ()
		{
			if (id_sendView == IntPtr.Zero)
				id_sendView = JNIEnv.GetMethodID (class_ref, "sendView", "()V");
			// With no arguments, the body reduces to the dispatch choice.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_sendView);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_sendView);
		}

		/// <summary>
		/// Delegate cache for the sendView(String) overload.
		/// </summary>
		static Delegate cb_sendView_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSendView_Ljava_lang_String_Handler ()
		{
			if (cb_sendView_Ljava_lang_String_ == null)
				cb_sendView_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SendView_Ljava_lang_String_);
			return cb_sendView_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the borrowed jstring and calls the one-argument SendView.
		/// </summary>
		static void n_SendView_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendView (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// (Ljava/lang/String;)V is one String, void.
		/// </summary>
		static IntPtr id_sendView_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='sendView' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("sendView", "(Ljava/lang/String;)V", "GetSendView_Ljava_lang_String_Handler")]
		public virtual unsafe void SendView (string p0)
		{
			if (id_sendView_Ljava_lang_String_ == IntPtr.Zero)
				id_sendView_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendView", "(Ljava/lang/String;)V");
			// Temporary jstring for p0, deleted after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_sendView_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_sendView_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for set(String, String) on Tracker.
		/// </summary>
		static Delegate cb_set_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSet_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_set_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_set_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Set_Ljava_lang_String_Ljava_lang_String_);
			return cb_set_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both strings are converted from borrowed references before the managed Set runs.
		/// </summary>
		static void n_Set_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Set (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Two Strings in, void out.
		/// </summary>
		static IntPtr id_set_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='set' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("set", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSet_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void Set (string p0, string p1)
		{
			if (id_set_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_set_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "set", "(Ljava/lang/String;Ljava/lang/String;)V");
			// One temporary per argument, created in order.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_set_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_set_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
			// Both temporaries are released after the call has returned.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for setAnonymizeIp.
		/// </summary>
		static Delegate cb_setAnonymizeIp_Z;
#pragma warning disable 0169
		static Delegate GetSetAnonymizeIp_ZHandler ()
		{
			if (cb_setAnonymizeIp_Z == null)
				cb_setAnonymizeIp_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAnonymizeIp_Z);
			return cb_setAnonymizeIp_Z;
		}

		/// <summary>
		/// The boolean arrives by value and is forwarded to the managed SetAnonymizeIp.
		/// </summary>
		static void n_SetAnonymizeIp_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAnonymizeIp (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Writes the flag that IsAnonymizeIpEnabled reads; it is bound as a method, not as a
		/// property setter.
		/// </summary>
		static IntPtr id_setAnonymizeIp_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setAnonymizeIp' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setAnonymizeIp", "(Z)V", "GetSetAnonymizeIp_ZHandler")]
		public virtual unsafe void SetAnonymizeIp (bool p0)
		{
			if (id_setAnonymizeIp_Z == IntPtr.Zero)
				id_setAnonymizeIp_Z = JNIEnv.GetMethodID (class_ref, "setAnonymizeIp", "(Z)V");
			// The bool travels by value, so there is nothing to release.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setAnonymizeIp_Z, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setAnonymizeIp_Z, new JValue (p0));
		}

		/// <summary>
		/// Delegate cache for setAppName.
		/// </summary>
		static Delegate cb_setAppName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAppName_Ljava_lang_String_Handler ()
		{
			if (cb_setAppName_Ljava_lang_String_ == null)
				cb_setAppName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppName_Ljava_lang_String_);
			return cb_setAppName_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the borrowed name string and calls the managed SetAppName.
		/// </summary>
		static void n_SetAppName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAppName (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// One String argument, void result.
		/// </summary>
		static IntPtr id_setAppName_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setAppName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setAppName", "(Ljava/lang/String;)V", "GetSetAppName_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAppName (string p0)
		{
			if (id_setAppName_Ljava_lang_String_ == IntPtr.Zero)
				id_setAppName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppName", "(Ljava/lang/String;)V");
			// Temporary jstring for the name, deleted after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setAppName_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setAppName_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for setAppScreen.
		/// </summary>
		static Delegate cb_setAppScreen_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAppScreen_Ljava_lang_String_Handler ()
		{
			if (cb_setAppScreen_Ljava_lang_String_ == null)
				cb_setAppScreen_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppScreen_Ljava_lang_String_);
			return cb_setAppScreen_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the borrowed jstring and forwards it to the managed SetAppScreen.
		/// </summary>
		static void n_SetAppScreen_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAppScreen (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same single-String shape as setAppName, with its own cached ID.
		/// </summary>
		static IntPtr id_setAppScreen_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setAppScreen' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setAppScreen", "(Ljava/lang/String;)V", "GetSetAppScreen_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAppScreen (string p0)
		{
			if (id_setAppScreen_Ljava_lang_String_ == IntPtr.Zero)
				id_setAppScreen_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppScreen", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setAppScreen_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setAppScreen_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for setAppVersion.
		/// </summary>
		static Delegate cb_setAppVersion_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAppVersion_Ljava_lang_String_Handler ()
		{
			if (cb_setAppVersion_Ljava_lang_String_ == null)
				cb_setAppVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppVersion_Ljava_lang_String_);
			return cb_setAppVersion_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the borrowed jstring and forwards it to the managed SetAppVersion.
		/// </summary>
		static void n_SetAppVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAppVersion (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// One String argument, void result; the temporary made below is freed after the call.
		/// </summary>
		static IntPtr id_setAppVersion_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setAppVersion' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setAppVersion", "(Ljava/lang/String;)V", "GetSetAppVersion_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAppVersion (string p0)
		{
			if (id_setAppVersion_Ljava_lang_String_ == IntPtr.Zero)
				id_setAppVersion_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppVersion", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setAppVersion_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setAppVersion_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for setCampaign.
		/// </summary>
		static Delegate cb_setCampaign_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCampaign_Ljava_lang_String_Handler ()
		{
			if (cb_setCampaign_Ljava_lang_String_ == null)
				cb_setCampaign_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCampaign_Ljava_lang_String_);
			return cb_setCampaign_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the borrowed jstring and forwards it to the managed SetCampaign.
		/// </summary>
		static void n_SetCampaign_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetCampaign (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// One String argument, void result; the pattern matches the other single-string setters.
		/// </summary>
		static IntPtr id_setCampaign_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setCampaign' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setCampaign", "(Ljava/lang/String;)V", "GetSetCampaign_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCampaign (string p0)
		{
			if (id_setCampaign_Ljava_lang_String_ == IntPtr.Zero)
				id_setCampaign_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCampaign", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setCampaign_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setCampaign_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for setCustomDimension, which takes an int and a String.
		/// </summary>
		static Delegate cb_setCustomDimension_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCustomDimension_ILjava_lang_String_Handler ()
		{
			// Action<IntPtr, IntPtr, int, IntPtr>: the int index is passed by value ahead of the
			// jstring.
			if (cb_setCustomDimension_ILjava_lang_String_ == null)
				cb_setCustomDimension_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_SetCustomDimension_ILjava_lang_String_);
			return cb_setCustomDimension_ILjava_lang_String_;
		}

		/// <summary>
		/// Only the string needs converting; p0 is already a managed int.
		/// </summary>
		static void n_SetCustomDimension_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetCustomDimension (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_setCustomDimension_ILjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setCustomDimension' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setCustomDimension", "(ILjava/lang/String;)V", "GetSetCustomDimension_ILjava_lang_String_Handler")]
		public virtual unsafe void SetCustomDimension (int p0, string p1)
		{
			if (id_setCustomDimension_ILjava_lang_String_ == IntPtr.Zero)
				id_setCustomDimension_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCustomDimension", "(ILjava/lang/String;)V");
			// Only the string value gets a temporary. The int index travels by value and is not
			// range-checked here.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setCustomDimension_ILjava_lang_String_, new JValue (p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setCustomDimension_ILjava_lang_String_, new JValue (p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for setCustomDimensionsAndMetrics, which takes two Maps.
		/// </summary>
		static Delegate cb_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSetCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_Handler ()
		{
			if (cb_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_ == null)
				cb_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_);
			return cb_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_;
		}

		/// <summary>
		/// Rebuilds both Maps as dictionaries from borrowed handles and calls the managed method.
		/// </summary>
		static void n_SetCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Keys stay Java.Lang.Integer objects, matching the boxed Integer keys in the Java Map
			// type.
			global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer, string> p0 = JavaDictionary<global::Java.Lang.Integer, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// Metric values stay Java.Lang.Long, matching the boxed Long values of the second Java
			// Map.
			global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer, global::Java.Lang.Long> p1 = JavaDictionary<global::Java.Lang.Integer, global::Java.Lang.Long>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetCustomDimensionsAndMetrics (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// (Ljava/util/Map;Ljava/util/Map;)V: two Maps, void. The descriptor erases their key and
		/// value types.
		/// </summary>
		static IntPtr id_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setCustomDimensionsAndMetrics' and count(parameter)=2 and parameter[1][@type='java.util.Map<java.lang.Integer, java.lang.String>'] and parameter[2][@type='java.util.Map<java.lang.Integer, java.lang.Long>']]"
		[global::Android.Runtime.Register ("setCustomDimensionsAndMetrics", "(Ljava/util/Map;Ljava/util/Map;)V", "GetSetCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_Handler")]
		public virtual unsafe void SetCustomDimensionsAndMetrics (global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer, string> p0, global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer, global::Java.Lang.Long> p1)
		{
			if (id_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_ == IntPtr.Zero)
				id_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setCustomDimensionsAndMetrics", "(Ljava/util/Map;Ljava/util/Map;)V");
			// Each dictionary gets a local Map reference, released after the call.
			IntPtr native_p0 = JavaDictionary<global::Java.Lang.Integer, string>.ToLocalJniHandle (p0);
			IntPtr native_p1 = JavaDictionary<global::Java.Lang.Integer, global::Java.Lang.Long>.ToLocalJniHandle (p1);
			// Both Map arguments are given as ToInteroperableCollection forms of the dictionaries.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_, new JValue (global::Java.Interop.JavaObjectExtensions.ToInteroperableCollection (p0)), new JValue (global::Java.Interop.JavaObjectExtensions.ToInteroperableCollection (p1)));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_, new JValue (global::Java.Interop.JavaObjectExtensions.ToInteroperableCollection (p0)), new JValue (global::Java.Interop.JavaObjectExtensions.ToInteroperableCollection (p1)));
			// Deletes both local Map references after either branch.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for setCustomMetric, which takes an int and a Long.
		/// </summary>
		static Delegate cb_setCustomMetric_ILjava_lang_Long_;
#pragma warning disable 0169
		static Delegate GetSetCustomMetric_ILjava_lang_Long_Handler ()
		{
			if (cb_setCustomMetric_ILjava_lang_Long_ == null)
				cb_setCustomMetric_ILjava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_SetCustomMetric_ILjava_lang_Long_);
			return cb_setCustomMetric_ILjava_lang_Long_;
		}

		/// <summary>
		/// The int arrives by value; the Long handle is wrapped without taking ownership.
		/// </summary>
		static void n_SetCustomMetric_ILjava_lang_Long_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wrapped as Java.Lang.Long so that a Java null passes through as null.
			global::Java.Lang.Long p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetCustomMetric (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// (ILjava/lang/Long;)V: an int and a boxed Long.
		/// </summary>
		static IntPtr id_setCustomMetric_ILjava_lang_Long_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setCustomMetric' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.Long']]"
		[global::Android.Runtime.Register ("setCustomMetric", "(ILjava/lang/Long;)V", "GetSetCustomMetric_ILjava_lang_Long_Handler")]
		public virtual unsafe void SetCustomMetric (int p0, global::Java.Lang.Long p1)
		{
			if (id_setCustomMetric_ILjava_lang_Long_ == IntPtr.Zero)
				id_setCustomMetric_ILjava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "setCustomMetric", "(ILjava/lang/Long;)V");
			// The int goes by value and the Long through its existing handle, so no temporaries
			// are made.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setCustomMetric_ILjava_lang_Long_, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setCustomMetric_ILjava_lang_Long_, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Delegate cache for setReferrer.
		/// </summary>
		static Delegate cb_setReferrer_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetReferrer_Ljava_lang_String_Handler ()
		{
			if (cb_setReferrer_Ljava_lang_String_ == null)
				cb_setReferrer_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetReferrer_Ljava_lang_String_);
			return cb_setReferrer_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the borrowed jstring and forwards it to the managed SetReferrer.
		/// </summary>
		static void n_SetReferrer_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetReferrer (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// One String argument, void result.
		/// </summary>
		static IntPtr id_setReferrer_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setReferrer' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setReferrer", "(Ljava/lang/String;)V", "GetSetReferrer_Ljava_lang_String_Handler")]
		public virtual unsafe void SetReferrer (string p0)
		{
			if (id_setReferrer_Ljava_lang_String_ == IntPtr.Zero)
				id_setReferrer_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setReferrer", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setReferrer_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setReferrer_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for setStartSession.
		/// </summary>
		static Delegate cb_setStartSession_Z;
#pragma warning disable 0169
		static Delegate GetSetStartSession_ZHandler ()
		{
			if (cb_setStartSession_Z == null)
				cb_setStartSession_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetStartSession_Z);
			return cb_setStartSession_Z;
		}

		/// <summary>
		/// The bool arrives by value and is forwarded to the managed SetStartSession.
		/// </summary>
		static void n_SetStartSession_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetStartSession (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// (Z)V: a single boolean, void result.
		/// </summary>
		static IntPtr id_setStartSession_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setStartSession' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setStartSession", "(Z)V", "GetSetStartSession_ZHandler")]
		public virtual unsafe void SetStartSession (bool p0)
		{
			if (id_setStartSession_Z == IntPtr.Zero)
				id_setStartSession_Z = JNIEnv.GetMethodID (class_ref, "setStartSession", "(Z)V");
			// A by-value argument means only the dispatch choice remains.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setStartSession_Z, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setStartSession_Z, new JValue (p0));
		}

		/// <summary>
		/// Delegate cache for setThrottlingEnabled.
		/// </summary>
		static Delegate cb_setThrottlingEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetThrottlingEnabled_ZHandler ()
		{
			if (cb_setThrottlingEnabled_Z == null)
				cb_setThrottlingEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetThrottlingEnabled_Z);
			return cb_setThrottlingEnabled_Z;
		}

		/// <summary>
		/// The bool arrives by value and is forwarded to the managed SetThrottlingEnabled.
		/// </summary>
		static void n_SetThrottlingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetThrottlingEnabled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// (Z)V: same shape as setStartSession, with its own method ID.
		/// </summary>
		static IntPtr id_setThrottlingEnabled_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setThrottlingEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setThrottlingEnabled", "(Z)V", "GetSetThrottlingEnabled_ZHandler")]
		public virtual unsafe void SetThrottlingEnabled (bool p0)
		{
			if (id_setThrottlingEnabled_Z == IntPtr.Zero)
				id_setThrottlingEnabled_Z = JNIEnv.GetMethodID (class_ref, "setThrottlingEnabled", "(Z)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setThrottlingEnabled_Z, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setThrottlingEnabled_Z, new JValue (p0));
		}

		/// <summary>
		/// Delegate cache for trackEvent; its argument list matches sendEvent.
		/// </summary>
		static Delegate cb_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
#pragma warning disable 0169
		static Delegate GetTrackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler ()
		{
			if (cb_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == null)
				cb_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TrackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_);
			return cb_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		}

		/// <summary>
		/// Converts three jstrings and wraps the Long handle before calling the managed TrackEvent.
		/// </summary>
		static void n_TrackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Long p3 = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.TrackEvent (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// String, String, String and Long, returning void.
		/// </summary>
		static IntPtr id_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='trackEvent' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Long']]"
		[global::Android.Runtime.Register ("trackEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)V", "GetTrackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler")]
		public virtual unsafe void TrackEvent (string p0, string p1, string p2, global::Java.Lang.Long p3)
		{
			if (id_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == IntPtr.Zero)
				id_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "trackEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)V");
			// One temporary per string; the Long is passed by handle and is not deleted below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Delegate cache for the two-argument trackException callback.
		/// </summary>
		static Delegate cb_trackException_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetTrackException_Ljava_lang_String_ZHandler ()
		{
			if (cb_trackException_Ljava_lang_String_Z == null)
				cb_trackException_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_TrackException_Ljava_lang_String_Z);
			return cb_trackException_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Converts the message and forwards it with the by-value flag.
		/// </summary>
		static void n_TrackException_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TrackException (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// (Ljava/lang/String;Z)V: a String and a boolean.
		/// </summary>
		static IntPtr id_trackException_Ljava_lang_String_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='trackException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("trackException", "(Ljava/lang/String;Z)V", "GetTrackException_Ljava_lang_String_ZHandler")]
		public virtual unsafe void TrackException (string p0, bool p1)
		{
			if (id_trackException_Ljava_lang_String_Z == IntPtr.Zero)
				id_trackException_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "trackException", "(Ljava/lang/String;Z)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_trackException_Ljava_lang_String_Z, new JValue (native_p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_trackException_Ljava_lang_String_Z, new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for the trackException overload that also takes a Throwable.
		/// </summary>
		static Delegate cb_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z;
#pragma warning disable 0169
		static Delegate GetTrackException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler ()
		{
			if (cb_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z == null)
				cb_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_TrackException_Ljava_lang_String_Ljava_lang_Throwable_Z);
			return cb_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		}

		/// <summary>
		/// Forwards a converted string, a wrapped Throwable and a flag to the matching managed
		/// overload.
		/// </summary>
		static void n_TrackException_Ljava_lang_String_Ljava_lang_Throwable_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.TrackException (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Its own method ID, distinct from the two-argument form because the descriptor differs.
		/// </summary>
		static IntPtr id_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='trackException' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable'] and parameter[3][@type='boolean']]"
		[global::Android.Runtime.Register ("trackException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)V", "GetTrackException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler")]
		public virtual unsafe void TrackException (string p0, global::Java.Lang.Throwable p1, bool p2)
		{
			if (id_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z == IntPtr.Zero)
				id_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNIEnv.GetMethodID (class_ref, "trackException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)V");
			// Only the message string is a temporary; the Throwable and the bool need no cleanup.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z, new JValue (native_p0), new JValue (p1), new JValue (p2));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z, new JValue (native_p0), new JValue (p1), new JValue (p2));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for trackSocial, which takes three strings.
		/// </summary>
		static Delegate cb_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetTrackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TrackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts three borrowed jstrings and calls the managed TrackSocial.
		/// </summary>
		static void n_TrackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.TrackSocial (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Three Strings, void result.
		/// </summary>
		static IntPtr id_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='trackSocial' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("trackSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetTrackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void TrackSocial (string p0, string p1, string p2)
		{
			if (id_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "trackSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Delegate cache for trackTiming, with the long second.
		/// </summary>
		static Delegate cb_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetTrackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == null)
				cb_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long, IntPtr, IntPtr>) n_TrackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_);
			return cb_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// The long arrives by value; the three strings are converted from borrowed jstrings.
		/// </summary>
		static void n_TrackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.TrackTiming (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// String, long, String, String, void result.
		/// </summary>
		static IntPtr id_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='trackTiming' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("trackTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)V", "GetTrackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void TrackTiming (string p0, long p1, string p2, string p3)
		{
			if (id_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "trackTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)V");
			// Temporaries for p0, p2 and p3 only, all deleted after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
		}

		/// <summary>
		/// Delegate cache for trackTransaction.
		/// </summary>
		static Delegate cb_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_;
#pragma warning disable 0169
		static Delegate GetTrackTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler ()
		{
			if (cb_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_ == null)
				cb_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TrackTransaction_Lcom_google_analytics_tracking_android_Transaction_);
			return cb_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		}

		/// <summary>
		/// Wraps the Transaction handle and calls the managed TrackTransaction.
		/// </summary>
		static void n_TrackTransaction_Lcom_google_analytics_tracking_android_Transaction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.Analytics.Tracking.Android.Transaction p0 = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Transaction> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TrackTransaction (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// One Transaction argument passed by handle, so no cleanup follows the call.
		/// </summary>
		static IntPtr id_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='trackTransaction' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.Transaction']]"
		[global::Android.Runtime.Register ("trackTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)V", "GetTrackTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler")]
		public virtual unsafe void TrackTransaction (global::Com.Google.Analytics.Tracking.Android.Transaction p0)
		{
			if (id_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_ == IntPtr.Zero)
				id_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNIEnv.GetMethodID (class_ref, "trackTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_, new JValue (p0));
		}

		/// <summary>
		/// Delegate cache for the no-argument trackView callback.
		/// </summary>
		static Delegate cb_trackView;
#pragma warning disable 0169
		static Delegate GetTrackViewHandler ()
		{
			if (cb_trackView == null)
				cb_trackView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TrackView);
			return cb_trackView;
		}

		/// <summary>
		/// Runs a managed override of the parameterless TrackView.
		/// </summary>
		static void n_TrackView (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TrackView ();
		}
#pragma warning restore 0169

		/// <summary>
		/// ()V overload of trackView, cached apart from the String overload.
		/// </summary>
		static IntPtr id_trackView;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='trackView' and count(parameter)=0]"
		[global::Android.Runtime.Register ("trackView", "()V", "GetTrackViewHandler")]
		public virtual unsafe void TrackView ()
		{
			if (id_trackView == IntPtr.Zero)
				id_trackView = JNIEnv.GetMethodID (class_ref, "trackView", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_trackView);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_trackView);
		}

		/// <summary>
		/// Delegate cache for the trackView(String) overload.
		/// </summary>
		static Delegate cb_trackView_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetTrackView_Ljava_lang_String_Handler ()
		{
			if (cb_trackView_Ljava_lang_String_ == null)
				cb_trackView_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TrackView_Ljava_lang_String_);
			return cb_trackView_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the borrowed jstring and calls the one-argument TrackView.
		/// </summary>
		static void n_TrackView_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.Tracker __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TrackView (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// One String, void result; the temporary made below is freed after the call.
		/// </summary>
		static IntPtr id_trackView_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='trackView' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("trackView", "(Ljava/lang/String;)V", "GetTrackView_Ljava_lang_String_Handler")]
		public virtual unsafe void TrackView (string p0)
		{
			if (id_trackView_Ljava_lang_String_ == IntPtr.Zero)
				id_trackView_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "trackView", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_trackView_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_trackView_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker.SimpleModel']"
		[global::Android.Runtime.Register ("com/google/analytics/tracking/android/Tracker$SimpleModel", DoNotGenerateAcw=true)]
		public class SimpleModel : global::Java.Lang.Object {


			/// <summary>
			/// Separate class-handle cache for the nested Java class. SimpleModel derives from
			/// Java.Lang.Object, not Tracker, but it is nested inside Tracker, so this declaration
			/// makes its lookups find its own handle first instead of the enclosing Tracker's field
			/// of the same name.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// $ is the JNI spelling of a nested Java class. Every method ID in SimpleModel is
			/// resolved against this class, not against Tracker.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/google/analytics/tracking/android/Tracker$SimpleModel", ref java_class_handle);
				}
			}

			/// <summary>
			/// Class used for the non-virtual calls in SimpleModel, so a managed subclass reaches
			/// this nested class's Java methods.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Exact-type check target for SimpleModel's virtual versus non-virtual choice.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (Tracker.SimpleModel); }
			}

			/// <summary>
			/// Wraps an existing Java reference; like Tracker, this type declares no constructor
			/// that creates a Java object.
			/// </summary>
			protected SimpleModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Method ID for getKeysAndValues; the property has no setter.
			/// </summary>
			static IntPtr id_getKeysAndValues;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker.SimpleModel']/method[@name='getKeysAndValues' and count(parameter)=0]"
			public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> KeysAndValues {
				// ()Ljava/util/Map;: no parameters, returning a Map.
				[global::Android.Runtime.Register ("getKeysAndValues", "()Ljava/util/Map;", "GetGetKeysAndValuesHandler")]
				get {
					if (id_getKeysAndValues == IntPtr.Zero)
						id_getKeysAndValues = JNIEnv.GetMethodID (class_ref, "getKeysAndValues", "()Ljava/util/Map;");
					// FromJniHandle wraps the Map as IDictionary<string, string> and, through
					// TransferLocalRef, takes over the returned reference.
					if (GetType () == ThresholdType)
						return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getKeysAndValues), JniHandleOwnership.TransferLocalRef);
					else
						return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getKeysAndValues), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Delegate cache for the getKeysAndValues callback.
			/// </summary>
			static Delegate cb_getKeysAndValues;
#pragma warning disable 0169
			static Delegate GetGetKeysAndValuesHandler ()
			{
				if (cb_getKeysAndValues == null)
					cb_getKeysAndValues = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetKeysAndValues);
				return cb_getKeysAndValues;
			}

			/// <summary>
			/// Returns a managed override's dictionary to Java as a local Map reference made by
			/// ToLocalJniHandle.
			/// </summary>
			static IntPtr n_GetKeysAndValues (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.Analytics.Tracking.Android.Tracker.SimpleModel __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker.SimpleModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// __this is the nested model's wrapper, mapped with DoNotTransfer like the
				// callbacks in Tracker.
				return JavaDictionary<string, string>.ToLocalJniHandle (__this.KeysAndValues);
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for clearTemporaryValues.
			/// </summary>
			static Delegate cb_clearTemporaryValues;
#pragma warning disable 0169
			static Delegate GetClearTemporaryValuesHandler ()
			{
				if (cb_clearTemporaryValues == null)
					cb_clearTemporaryValues = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearTemporaryValues);
				return cb_clearTemporaryValues;
			}

			/// <summary>
			/// Runs a managed override of ClearTemporaryValues when Java calls the method on a
			/// subclass-backed instance.
			/// </summary>
			static void n_ClearTemporaryValues (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.Analytics.Tracking.Android.Tracker.SimpleModel __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker.SimpleModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ClearTemporaryValues ();
			}
#pragma warning restore 0169

			/// <summary>
			/// ()V: no arguments, no result.
			/// </summary>
			static IntPtr id_clearTemporaryValues;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker.SimpleModel']/method[@name='clearTemporaryValues' and count(parameter)=0]"
			[global::Android.Runtime.Register ("clearTemporaryValues", "()V", "GetClearTemporaryValuesHandler")]
			public virtual unsafe void ClearTemporaryValues ()
			{
				if (id_clearTemporaryValues == IntPtr.Zero)
					id_clearTemporaryValues = JNIEnv.GetMethodID (class_ref, "clearTemporaryValues", "()V");
				// Only the dispatch choice applies; there is nothing to convert or release.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_clearTemporaryValues);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_clearTemporaryValues);
			}

			/// <summary>
			/// This nested class has its own get callback cache. Inside SimpleModel the name binds
			/// to this field, not to Tracker's field of the same name.
			/// </summary>
			static Delegate cb_get_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetGet_Ljava_lang_String_Handler ()
			{
				if (cb_get_Ljava_lang_String_ == null)
					cb_get_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Get_Ljava_lang_String_);
				return cb_get_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the borrowed key, calls the managed Get, and returns the value as a new
			/// jstring.
			/// </summary>
			static IntPtr n_Get_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.Analytics.Tracking.Android.Tracker.SimpleModel __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker.SimpleModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.NewString (__this.Get (p0));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Same name and descriptor as Tracker.Get, but the ID is looked up on the nested class
			/// and cached in this separate field.
			/// </summary>
			static IntPtr id_get_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker.SimpleModel']/method[@name='get' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("get", "(Ljava/lang/String;)Ljava/lang/String;", "GetGet_Ljava_lang_String_Handler")]
			public virtual unsafe string Get (string p0)
			{
				if (id_get_Ljava_lang_String_ == IntPtr.Zero)
					id_get_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "get", "(Ljava/lang/String;)Ljava/lang/String;");
				// Temporary key string, released after the result has been converted.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				string __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_get_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_get_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			/// <summary>
			/// Delegate cache for SimpleModel's set(String, String) callback.
			/// </summary>
			static Delegate cb_set_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSet_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_set_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_set_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Set_Ljava_lang_String_Ljava_lang_String_);
				return cb_set_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Both strings are converted from borrowed references before the managed Set runs.
			/// </summary>
			static void n_Set_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Google.Analytics.Tracking.Android.Tracker.SimpleModel __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker.SimpleModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.Set (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Two Strings in, void out, resolved against the nested class.
			/// </summary>
			static IntPtr id_set_Ljava_lang_String_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker.SimpleModel']/method[@name='set' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("set", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSet_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe void Set (string p0, string p1)
			{
				if (id_set_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_set_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "set", "(Ljava/lang/String;Ljava/lang/String;)V");
				// One temporary per argument; both are deleted after the call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_set_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_set_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}

			/// <summary>
			/// Delegate cache for setAll, which takes a Map and a boxed Boolean.
			/// </summary>
			static Delegate cb_setAll_Ljava_util_Map_Ljava_lang_Boolean_;
#pragma warning disable 0169
			static Delegate GetSetAll_Ljava_util_Map_Ljava_lang_Boolean_Handler ()
			{
				if (cb_setAll_Ljava_util_Map_Ljava_lang_Boolean_ == null)
					cb_setAll_Ljava_util_Map_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAll_Ljava_util_Map_Ljava_lang_Boolean_);
				return cb_setAll_Ljava_util_Map_Ljava_lang_Boolean_;
			}

			/// <summary>
			/// Rebuilds the Map as a dictionary and wraps the Boolean handle, both without taking
			/// ownership.
			/// </summary>
			static void n_SetAll_Ljava_util_Map_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Google.Analytics.Tracking.Android.Tracker.SimpleModel __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker.SimpleModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::System.Collections.Generic.IDictionary<string, string> p0 = JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
				// The second argument stays Java.Lang.Boolean, not a managed bool, so a Java null
				// can be represented.
				global::Java.Lang.Boolean p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.SetAll (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// (Ljava/util/Map;Ljava/lang/Boolean;)V: a Map and a boxed Boolean, void.
			/// </summary>
			static IntPtr id_setAll_Ljava_util_Map_Ljava_lang_Boolean_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker.SimpleModel']/method[@name='setAll' and count(parameter)=2 and parameter[1][@type='java.util.Map<java.lang.String, java.lang.String>'] and parameter[2][@type='java.lang.Boolean']]"
			[global::Android.Runtime.Register ("setAll", "(Ljava/util/Map;Ljava/lang/Boolean;)V", "GetSetAll_Ljava_util_Map_Ljava_lang_Boolean_Handler")]
			public virtual unsafe void SetAll (global::System.Collections.Generic.IDictionary<string, string> p0, global::Java.Lang.Boolean p1)
			{
				if (id_setAll_Ljava_util_Map_Ljava_lang_Boolean_ == IntPtr.Zero)
					id_setAll_Ljava_util_Map_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setAll", "(Ljava/util/Map;Ljava/lang/Boolean;)V");
				// Local Map reference for the dictionary, released after the call.
				IntPtr native_p0 = JavaDictionary<string, string>.ToLocalJniHandle (p0);
				// The Map goes in its ToInteroperableCollection form and the Boolean through its
				// existing handle.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAll_Ljava_util_Map_Ljava_lang_Boolean_, new JValue (global::Java.Interop.JavaObjectExtensions.ToInteroperableCollection (p0)), new JValue (p1));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setAll_Ljava_util_Map_Ljava_lang_Boolean_, new JValue (global::Java.Interop.JavaObjectExtensions.ToInteroperableCollection (p0)), new JValue (p1));
				JNIEnv.DeleteLocalRef (native_p0);
			}

			/// <summary>
			/// Delegate cache for setForNextHit, which takes two strings.
			/// </summary>
			static Delegate cb_setForNextHit_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetForNextHit_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_setForNextHit_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_setForNextHit_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetForNextHit_Ljava_lang_String_Ljava_lang_String_);
				return cb_setForNextHit_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts both borrowed jstrings and calls the managed SetForNextHit.
			/// </summary>
			static void n_SetForNextHit_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Google.Analytics.Tracking.Android.Tracker.SimpleModel __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.Tracker.SimpleModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.SetForNextHit (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Two Strings, void result, looked up on the nested class.
			/// </summary>
			static IntPtr id_setForNextHit_Ljava_lang_String_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker.SimpleModel']/method[@name='setForNextHit' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setForNextHit", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetForNextHit_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe void SetForNextHit (string p0, string p1)
			{
				if (id_setForNextHit_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_setForNextHit_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setForNextHit", "(Ljava/lang/String;Ljava/lang/String;)V");
				// Temporaries for the two string arguments, deleted after either call branch.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setForNextHit_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setForNextHit_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
				// Releases both temporaries in creation order once the call has returned.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
	}
}
