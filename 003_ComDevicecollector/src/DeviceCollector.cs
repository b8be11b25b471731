/*
 * Exposes the Java class com.devicecollector.DeviceCollector to managed code through JNI,
 * forwarding each managed call to the Java method with the matching name and signature. The Java
 * class, constructor and method handles are looked up on first use and kept in static fields.
 * String arguments become JNI local references that are deleted right after the call. Status
 * callbacks travel two ways: managed handlers attached to CollectorStart, CollectorSuccess or
 * CollectorError live in one IStatusListenerImplementor that is passed to the Java
 * setStatusListener, while a Java object that implements the listener is wrapped in
 * IStatusListenerInvoker so managed code can call it. ErrorCode mirrors the Java enum that the
 * error callback receives.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Devicecollector {
	/// <summary>
	/// Managed peer of the Java class; DoNotGenerateAcw means no Java wrapper class is generated
	/// for it, so the existing Java class is used as is.
	/// </summary>
	[Register ("com/devicecollector/DeviceCollector", DoNotGenerateAcw = true)]
	public sealed class DeviceCollector : Java.Lang.Object {

		/// <summary>
		/// Compile-time copy of the Java VERSION constant, so reading it makes no JNI call.
		/// </summary>
		[Register ("VERSION")]
		public const string Version = "2.5";

		/// <summary>
		/// Filled by JNIEnv.FindClass in class_ref on first use and reused after that, so the class
		/// lookup by name happens once.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Each id_ field starts as IntPtr.Zero and is set by the first call of its method; the
		/// method ID is then reused by every later call and every instance.
		/// </summary>
		static IntPtr id_ctor_Landroid_app_Activity_;
		static IntPtr id_collect_Ljava_lang_String_;
		static IntPtr id_collect_Ljava_lang_String_J;
		static IntPtr id_setCollectorUrl_Ljava_lang_String_;
		static IntPtr id_setMerchantId_Ljava_lang_String_;
		static IntPtr id_setStatusListener_Lcom_devicecollector_DeviceCollector_StatusListener_;
		static IntPtr id_skipCollectors_Ljava_util_EnumSet_;
		static IntPtr id_stopNow;

		/// <summary>
		/// Weak link to the single listener object that all three events share; EventHelper reads
		/// and updates it when handlers are added or removed.
		/// </summary>
		WeakReference weak_implementor_SetStatusListener;

		/// <summary>
		/// Wraps an existing Java object without creating a new one; the transfer value says
		/// whether the wrapper takes over the given JNI reference.
		/// </summary>
		internal DeviceCollector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Builds a new Java DeviceCollector for the given Activity and binds this managed object
		/// to it.
		/// </summary>
		[Register (".ctor", "(Landroid/app/Activity;)V", "")]
		public DeviceCollector (Android.App.Activity p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java object was created first and this wrapper was
			// made for it, so no second Java object must be built.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the instance is created from the subclass type so the Java
			// object matches that subclass rather than the base Java class.
			if (GetType () != typeof (DeviceCollector)) {
				SetHandle (
					JNIEnv.StartCreateInstance (GetType (), "(Landroid/app/Activity;)V", new JValue [] { new JValue (p0) }),
					JniHandleOwnership.TransferLocalRef);
				// Allocation and the Java constructor run in two steps, so Handle is already set
				// when the Java constructor runs and any callback it makes can find this managed
				// object.
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/app/Activity;)V", new JValue [] { new JValue (p0) });
				return;
			}

			// The constructor's method ID is looked up on the first construction only.
			if (id_ctor_Landroid_app_Activity_ == IntPtr.Zero)
				id_ctor_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/app/Activity;)V");
			SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_app_Activity_, new JValue [] { new JValue (p0) }),
				JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_app_Activity_, new JValue [] { new JValue (p0) });
		}

		/// <summary>
		/// Resolves the Java class by its JNI name, caching the handle in java_class_handle.
		/// </summary>
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/devicecollector/DeviceCollector", ref java_class_handle); }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// binding stops at when dispatching calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (DeviceCollector); }
		}

		[Register ("collect", "(Ljava/lang/String;)V", "")]
		public void Collect (string p0)
		{
			if (id_collect_Ljava_lang_String_ == IntPtr.Zero)
				id_collect_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "collect", "(Ljava/lang/String;)V");
			// The managed string is copied into a new Java string, which is a JNI local reference,
			// so it is deleted once the call returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_collect_Ljava_lang_String_, new JValue [] { new JValue (native_p0) });
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Same as the single-argument Collect, but also passes p1 as a Java long, which matches
		/// the J in the signature.
		/// </summary>
		[Register ("collect", "(Ljava/lang/String;J)V", "")]
		public void Collect (string p0, long p1)
		{
			if (id_collect_Ljava_lang_String_J == IntPtr.Zero)
				id_collect_Ljava_lang_String_J = JNIEnv.GetMethodID (class_ref, "collect", "(Ljava/lang/String;J)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_collect_Ljava_lang_String_J, new JValue [] { new JValue (native_p0), new JValue (p1) });
			JNIEnv.DeleteLocalRef (native_p0);
		}

		[Register ("setCollectorUrl", "(Ljava/lang/String;)V", "")]
		public void SetCollectorUrl (string p0)
		{
			if (id_setCollectorUrl_Ljava_lang_String_ == IntPtr.Zero)
				id_setCollectorUrl_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCollectorUrl", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_setCollectorUrl_Ljava_lang_String_, new JValue [] { new JValue (native_p0) });
			JNIEnv.DeleteLocalRef (native_p0);
		}

		[Register ("setMerchantId", "(Ljava/lang/String;)V", "")]
		public void SetMerchantId (string p0)
		{
			if (id_setMerchantId_Ljava_lang_String_ == IntPtr.Zero)
				id_setMerchantId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMerchantId", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_setMerchantId_Ljava_lang_String_, new JValue [] { new JValue (native_p0) });
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Passes the listener object straight to Java. The Java side holds one listener, so
		/// calling this directly replaces whatever listener the events below had installed.
		/// </summary>
		[Register ("setStatusListener", "(Lcom/devicecollector/DeviceCollector$StatusListener;)V", "")]
		public void SetStatusListener (IStatusListener p0)
		{
			if (id_setStatusListener_Lcom_devicecollector_DeviceCollector_StatusListener_ == IntPtr.Zero)
				id_setStatusListener_Lcom_devicecollector_DeviceCollector_StatusListener_ = JNIEnv.GetMethodID (class_ref, "setStatusListener", "(Lcom/devicecollector/DeviceCollector$StatusListener;)V");
			JNIEnv.CallVoidMethod (Handle, id_setStatusListener_Lcom_devicecollector_DeviceCollector_StatusListener_, new JValue [] { new JValue (p0) });
		}

		/// <summary>
		/// Passes the EnumSet's Java handle unchanged; no local reference is created here, so none
		/// is deleted.
		/// </summary>
		[Register ("skipCollectors", "(Ljava/util/EnumSet;)V", "")]
		public void SkipCollectors (Java.Util.EnumSet p0)
		{
			if (id_skipCollectors_Ljava_util_EnumSet_ == IntPtr.Zero)
				id_skipCollectors_Ljava_util_EnumSet_ = JNIEnv.GetMethodID (class_ref, "skipCollectors", "(Ljava/util/EnumSet;)V");
			JNIEnv.CallVoidMethod (Handle, id_skipCollectors_Ljava_util_EnumSet_, new JValue [] { new JValue (p0) });
		}

		/// <summary>
		/// Returns the Java boolean result of stopNow as a managed bool.
		/// </summary>
		[Register ("stopNow", "()Z", "")]
		public bool StopNow ()
		{
			if (id_stopNow == IntPtr.Zero)
				id_stopNow = JNIEnv.GetMethodID (class_ref, "stopNow", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_stopNow);
		}

		/// <summary>
		/// Adding the first handler to any of the three events creates the shared implementor and
		/// registers it with SetStatusListener. Later handlers are only added to its delegate
		/// fields.
		/// </summary>
		public event EventHandler<CollectorErrorEventArgs> CollectorError {
			add {
				EventHelper.AddEventHandler<IStatusListener, IStatusListenerImplementor> (
						ref weak_implementor_SetStatusListener,
						__CreateIStatusListenerImplementor,
						SetStatusListener,
						__h => __h.OnCollectorErrorHandler += value);
			}
			remove {
				// The handler is removed from the implementor. Once __IsEmpty reports that all
				// three handler fields are null, SetStatusListener(null) detaches the listener on
				// the Java side.
				EventHelper.RemoveEventHandler<IStatusListener, IStatusListenerImplementor> (
						ref weak_implementor_SetStatusListener,
						IStatusListenerImplementor.__IsEmpty,
						__v => SetStatusListener (null),
						__h => __h.OnCollectorErrorHandler -= value);
			}
		}

		/// <summary>
		/// Works like CollectorError; it shares the same implementor, so a listener registered for
		/// any event also serves this one.
		/// </summary>
		public event EventHandler CollectorStart {
			add {
				EventHelper.AddEventHandler<IStatusListener, IStatusListenerImplementor> (
						ref weak_implementor_SetStatusListener,
						__CreateIStatusListenerImplementor,
						SetStatusListener,
						__h => __h.OnCollectorStartHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<IStatusListener, IStatusListenerImplementor> (
						ref weak_implementor_SetStatusListener,
						IStatusListenerImplementor.__IsEmpty,
						__v => SetStatusListener (null),
						__h => __h.OnCollectorStartHandler -= value);
			}
		}

		/// <summary>
		/// Works like CollectorStart, and its handlers sit in the same shared implementor.
		/// </summary>
		public event EventHandler CollectorSuccess {
			add {
				EventHelper.AddEventHandler<IStatusListener, IStatusListenerImplementor> (
						ref weak_implementor_SetStatusListener,
						__CreateIStatusListenerImplementor,
						SetStatusListener,
						__h => __h.OnCollectorSuccessHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<IStatusListener, IStatusListenerImplementor> (
						ref weak_implementor_SetStatusListener,
						IStatusListenerImplementor.__IsEmpty,
						__v => SetStatusListener (null),
						__h => __h.OnCollectorSuccessHandler -= value);
			}
		}

		/// <summary>
		/// Factory passed to EventHelper. It makes this DeviceCollector the sender that every event
		/// handler receives.
		/// </summary>
		IStatusListenerImplementor __CreateIStatusListenerImplementor ()
		{
			return new IStatusListenerImplementor (this);
		}

		/// <summary>
		/// Managed view of the Java enum DeviceCollector.ErrorCode. Each constant is read from its
		/// Java static field, and the field ID is cached after the first access.
		/// </summary>
		[Register ("com/devicecollector/DeviceCollector$ErrorCode", DoNotGenerateAcw = true)]
		public sealed class ErrorCode : Java.Lang.Enum {

			/// <summary>
			/// One cached static field ID per enum constant, each zero until its property is first
			/// read or written.
			/// </summary>
			static IntPtr INVALID_MERCHANT_jfieldId;
			static IntPtr INVALID_SESSION_jfieldId;
			static IntPtr INVALID_URL_jfieldId;
			static IntPtr MERCHANT_CANCELLED_jfieldId;
			static IntPtr NO_NETWORK_jfieldId;
			static IntPtr RUNTIME_FAILURE_jfieldId;

			internal static IntPtr java_class_handle;

			static IntPtr id_valueOf_Ljava_lang_String_;
			static IntPtr id_values;

			internal ErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Each get fetches the Java static field again and returns the managed wrapper for
			/// that object, taking over the local reference.
			/// </summary>
			[Register ("INVALID_MERCHANT")]
			public static ErrorCode InvalidMerchant {
				get {
					if (INVALID_MERCHANT_jfieldId == IntPtr.Zero)
						INVALID_MERCHANT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INVALID_MERCHANT", "Lcom/devicecollector/DeviceCollector$ErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INVALID_MERCHANT_jfieldId);
					return Java.Lang.Object.GetObject<ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (INVALID_MERCHANT_jfieldId == IntPtr.Zero)
						INVALID_MERCHANT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INVALID_MERCHANT", "Lcom/devicecollector/DeviceCollector$ErrorCode;");
					// The value is turned into a local JNI handle for the store, and that handle
					// is deleted afterwards.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, INVALID_MERCHANT_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			[Register ("INVALID_SESSION")]
			public static ErrorCode InvalidSession {
				get {
					if (INVALID_SESSION_jfieldId == IntPtr.Zero)
						INVALID_SESSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INVALID_SESSION", "Lcom/devicecollector/DeviceCollector$ErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INVALID_SESSION_jfieldId);
					return Java.Lang.Object.GetObject<ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (INVALID_SESSION_jfieldId == IntPtr.Zero)
						INVALID_SESSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INVALID_SESSION", "Lcom/devicecollector/DeviceCollector$ErrorCode;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, INVALID_SESSION_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			[Register ("INVALID_URL")]
			public static ErrorCode InvalidUrl {
				get {
					if (INVALID_URL_jfieldId == IntPtr.Zero)
						INVALID_URL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INVALID_URL", "Lcom/devicecollector/DeviceCollector$ErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INVALID_URL_jfieldId);
					return Java.Lang.Object.GetObject<ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (INVALID_URL_jfieldId == IntPtr.Zero)
						INVALID_URL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INVALID_URL", "Lcom/devicecollector/DeviceCollector$ErrorCode;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, INVALID_URL_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			[Register ("MERCHANT_CANCELLED")]
			public static ErrorCode MerchantCancelled {
				get {
					if (MERCHANT_CANCELLED_jfieldId == IntPtr.Zero)
						MERCHANT_CANCELLED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MERCHANT_CANCELLED", "Lcom/devicecollector/DeviceCollector$ErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MERCHANT_CANCELLED_jfieldId);
					return Java.Lang.Object.GetObject<ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (MERCHANT_CANCELLED_jfieldId == IntPtr.Zero)
						MERCHANT_CANCELLED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MERCHANT_CANCELLED", "Lcom/devicecollector/DeviceCollector$ErrorCode;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, MERCHANT_CANCELLED_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			[Register ("NO_NETWORK")]
			public static ErrorCode NoNetwork {
				get {
					if (NO_NETWORK_jfieldId == IntPtr.Zero)
						NO_NETWORK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_NETWORK", "Lcom/devicecollector/DeviceCollector$ErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NO_NETWORK_jfieldId);
					return Java.Lang.Object.GetObject<ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (NO_NETWORK_jfieldId == IntPtr.Zero)
						NO_NETWORK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_NETWORK", "Lcom/devicecollector/DeviceCollector$ErrorCode;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, NO_NETWORK_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			[Register ("RUNTIME_FAILURE")]
			public static ErrorCode RuntimeFailure {
				get {
					if (RUNTIME_FAILURE_jfieldId == IntPtr.Zero)
						RUNTIME_FAILURE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RUNTIME_FAILURE", "Lcom/devicecollector/DeviceCollector$ErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RUNTIME_FAILURE_jfieldId);
					return Java.Lang.Object.GetObject<ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (RUNTIME_FAILURE_jfieldId == IntPtr.Zero)
						RUNTIME_FAILURE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RUNTIME_FAILURE", "Lcom/devicecollector/DeviceCollector$ErrorCode;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, RUNTIME_FAILURE_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// Resolves and caches the enum's Java class, separate from the outer class's
			/// class_ref.
			/// </summary>
			internal static IntPtr class_ref {
				get { return JNIEnv.FindClass ("com/devicecollector/DeviceCollector$ErrorCode", ref java_class_handle); }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return typeof (ErrorCode); }
			}

			/// <summary>
			/// Calls the Java enum's valueOf with the given name. A name that matches no constant
			/// makes Java throw, as Enum.valueOf does.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/devicecollector/DeviceCollector$ErrorCode;", "")]
			public static ErrorCode ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/devicecollector/DeviceCollector$ErrorCode;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				ErrorCode __ret = Java.Lang.Object.GetObject<ErrorCode> (
						JNIEnv.CallStaticObjectMethod (class_ref, id_valueOf_Ljava_lang_String_, new JValue [] { new JValue (native_p0) }),
						JniHandleOwnership.TransferLocalRef);
				// The temporary Java string is freed only after the result is wrapped, since the
				// call needs it until then.
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			/// <summary>
			/// Calls the Java values() method and turns the returned Java array into a managed
			/// ErrorCode array, one element per constant, in Java declaration order.
			/// </summary>
			[Register ("values", "()[Lcom/devicecollector/DeviceCollector$ErrorCode;", "")]
			public static ErrorCode[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/devicecollector/DeviceCollector$ErrorCode;");
				return (ErrorCode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (ErrorCode));
			}
		}

		/// <summary>
		/// Wraps a Java object that implements DeviceCollector.StatusListener, so managed code can
		/// call the listener's three methods on it.
		/// </summary>
		[Register ("com/devicecollector/DeviceCollector$StatusListener", DoNotGenerateAcw = true)]
		internal class IStatusListenerInvoker : Java.Lang.Object, IStatusListener {

			/// <summary>
			/// The interface's Java class, resolved once when this type is first used; Validate
			/// checks handles against it.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/devicecollector/DeviceCollector$StatusListener");

			/// <summary>
			/// Global reference to the wrapped object's own runtime class. Method IDs are looked up
			/// on it, which is why they are per-instance fields rather than static ones.
			/// </summary>
			IntPtr class_ref;

			static Delegate cb_onCollectorError_Lcom_devicecollector_DeviceCollector_ErrorCode_Ljava_lang_Exception_;
			IntPtr id_onCollectorError_Lcom_devicecollector_DeviceCollector_ErrorCode_Ljava_lang_Exception_;
			static Delegate cb_onCollectorStart;
			IntPtr id_onCollectorStart;
			static Delegate cb_onCollectorSuccess;
			IntPtr id_onCollectorSuccess;

			/// <summary>
			/// Validate runs inside the base-constructor argument, so a handle of the wrong type
			/// throws before any wrapper state is set up.
			/// </summary>
			public IStatusListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference; it is promoted to a global one so it
				// stays valid beyond this call, and the local is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			public static IStatusListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<IStatusListener> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException naming the object's actual Java class when the handle
			/// does not implement the listener interface; otherwise it returns the handle
			/// unchanged.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.devicecollector.DeviceCollector.StatusListener"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference once and zeroes it, so a second Dispose does not
			/// delete it again.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return typeof (IStatusListenerInvoker); }
			}

			/// <summary>
			/// Connector named in the interface's Register attribute. It builds the native-callable
			/// delegate on first request and returns the same delegate after that.
			/// </summary>
			static Delegate GetOnCollectorError_Lcom_devicecollector_DeviceCollector_ErrorCode_Ljava_lang_Exception_Handler ()
			{
				if (cb_onCollectorError_Lcom_devicecollector_DeviceCollector_ErrorCode_Ljava_lang_Exception_ == null)
					cb_onCollectorError_Lcom_devicecollector_DeviceCollector_ErrorCode_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnCollectorError_Lcom_devicecollector_DeviceCollector_ErrorCode_Ljava_lang_Exception_);
				return cb_onCollectorError_Lcom_devicecollector_DeviceCollector_ErrorCode_Ljava_lang_Exception_;
			}

			/// <summary>
			/// Entry point when Java calls onCollectorError on a managed listener: it finds the
			/// managed object for the Java this, wraps both arguments without taking ownership of
			/// their references, and forwards the call.
			/// </summary>
			static void n_OnCollectorError_Lcom_devicecollector_DeviceCollector_ErrorCode_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				IStatusListener __this = Java.Lang.Object.GetObject<IStatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				ErrorCode p0 = Java.Lang.Object.GetObject<ErrorCode> (native_p0, JniHandleOwnership.DoNotTransfer);
				Java.Lang.Exception p1 = Java.Lang.Object.GetObject<Java.Lang.Exception> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnCollectorError (p0, p1);
			}

			/// <summary>
			/// Calls the Java listener's onCollectorError, with the method ID looked up against
			/// this object's class on first use.
			/// </summary>
			public void OnCollectorError (ErrorCode p0, Java.Lang.Exception p1)
			{
				if (id_onCollectorError_Lcom_devicecollector_DeviceCollector_ErrorCode_Ljava_lang_Exception_ == IntPtr.Zero)
					id_onCollectorError_Lcom_devicecollector_DeviceCollector_ErrorCode_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "onCollectorError", "(Lcom/devicecollector/DeviceCollector$ErrorCode;Ljava/lang/Exception;)V");
				JNIEnv.CallVoidMethod (Handle, id_onCollectorError_Lcom_devicecollector_DeviceCollector_ErrorCode_Ljava_lang_Exception_, new JValue [] { new JValue (p0), new JValue (p1) });
			}

			/// <summary>
			/// Connector for onCollectorStart, built and cached the same way as the error
			/// connector.
			/// </summary>
			static Delegate GetOnCollectorStartHandler ()
			{
				if (cb_onCollectorStart == null)
					cb_onCollectorStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnCollectorStart);
				return cb_onCollectorStart;
			}

			/// <summary>
			/// Maps the Java this to its managed listener and forwards onCollectorStart with no
			/// arguments.
			/// </summary>
			static void n_OnCollectorStart (IntPtr jnienv, IntPtr native__this)
			{
				IStatusListener __this = Java.Lang.Object.GetObject<IStatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnCollectorStart ();
			}

			public void OnCollectorStart ()
			{
				if (id_onCollectorStart == IntPtr.Zero)
					id_onCollectorStart = JNIEnv.GetMethodID (class_ref, "onCollectorStart", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onCollectorStart);
			}

			/// <summary>
			/// Connector for onCollectorSuccess, cached in its static field after the first
			/// request.
			/// </summary>
			static Delegate GetOnCollectorSuccessHandler ()
			{
				if (cb_onCollectorSuccess == null)
					cb_onCollectorSuccess = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnCollectorSuccess);
				return cb_onCollectorSuccess;
			}

			static void n_OnCollectorSuccess (IntPtr jnienv, IntPtr native__this)
			{
				IStatusListener __this = Java.Lang.Object.GetObject<IStatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnCollectorSuccess ();
			}

			public void OnCollectorSuccess ()
			{
				if (id_onCollectorSuccess == IntPtr.Zero)
					id_onCollectorSuccess = JNIEnv.GetMethodID (class_ref, "onCollectorSuccess", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onCollectorSuccess);
			}
		}

		/// <summary>
		/// Carries the two arguments of onCollectorError to CollectorError handlers: P0 is the
		/// ErrorCode and P1 is the accompanying Java exception.
		/// </summary>
		public class CollectorErrorEventArgs : EventArgs {

			ErrorCode p0;
			Java.Lang.Exception p1;

			public CollectorErrorEventArgs (ErrorCode p0, Java.Lang.Exception p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			public ErrorCode P0 {
				get { return p0; }
			}

			public Java.Lang.Exception P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Listener object that has a Java-side class under the mono/ name, so Java can call it. It
		/// turns each callback into a raise of the matching managed delegate.
		/// </summary>
		[Register ("mono/com/devicecollector/DeviceCollector_StatusListenerImplementor")]
		internal sealed class IStatusListenerImplementor : Java.Lang.Object, IStatusListener {

			/// <summary>
			/// Object passed as sender to every handler; DeviceCollector sets it to itself.
			/// </summary>
			object sender;

			public EventHandler<CollectorErrorEventArgs> OnCollectorErrorHandler;
			public EventHandler OnCollectorStartHandler;
			public EventHandler OnCollectorSuccessHandler;

			/// <summary>
			/// Creates the Java instance with its no-argument constructor before the sender is
			/// stored.
			/// </summary>
			public IStatusListenerImplementor (object sender)
				: base (
					JNIEnv.StartCreateInstance ("mono/com/devicecollector/DeviceCollector_StatusListenerImplementor", "()V", new JValue [0]),
					JniHandleOwnership.TransferLocalRef)
			{
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				this.sender = sender;
			}

			public void OnCollectorError (ErrorCode p0, Java.Lang.Exception p1)
			{
				// The delegate is copied to a local first, so a handler removed on another thread
				// between the null check and the call cannot cause a null invocation.
				var __h = OnCollectorErrorHandler;
				if (__h != null)
					__h (sender, new CollectorErrorEventArgs (p0, p1));
			}

			/// <summary>
			/// Raises the start handlers with empty EventArgs, and does nothing if none are
			/// attached.
			/// </summary>
			public void OnCollectorStart ()
			{
				var __h = OnCollectorStartHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// Raises the success handlers with empty EventArgs, and does nothing if none are
			/// attached.
			/// </summary>
			public void OnCollectorSuccess ()
			{
				var __h = OnCollectorSuccessHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// True only when no handler is left for any of the three callbacks; event removal uses
			/// this to decide when to unregister the listener from Java.
			/// </summary>
			internal static bool __IsEmpty (IStatusListenerImplementor value)
			{
				return value.OnCollectorErrorHandler == null && value.OnCollectorStartHandler == null && value.OnCollectorSuccessHandler == null;
			}
		}

		/// <summary>
		/// Managed form of the Java StatusListener interface. Its Register attribute names
		/// IStatusListenerInvoker as the type used to wrap Java objects that implement it.
		/// </summary>
		[Register ("com/devicecollector/DeviceCollector$StatusListener", "", "Com.Devicecollector.DeviceCollector/IStatusListenerInvoker")]
		public interface IStatusListener : IJavaObject {

			/// <summary>
			/// The third Register argument names the connector method and its type, which the
			/// runtime uses to route Java calls into a managed implementation.
			/// </summary>
			[Register ("onCollectorError", "(Lcom/devicecollector/DeviceCollector$ErrorCode;Ljava/lang/Exception;)V", "GetOnCollectorError_Lcom_devicecollector_DeviceCollector_ErrorCode_Ljava_lang_Exception_Handler:Com.Devicecollector.DeviceCollector/IStatusListenerInvoker, PelreZa")]
			void OnCollectorError (ErrorCode p0, Java.Lang.Exception p1);

			[Register ("onCollectorStart", "()V", "GetOnCollectorStartHandler:Com.Devicecollector.DeviceCollector/IStatusListenerInvoker, PelreZa")]
			void OnCollectorStart ();

			[Register ("onCollectorSuccess", "()V", "GetOnCollectorSuccessHandler:Com.Devicecollector.DeviceCollector/IStatusListenerInvoker, PelreZa")]
			void OnCollectorSuccess ();
		}
	}
}
