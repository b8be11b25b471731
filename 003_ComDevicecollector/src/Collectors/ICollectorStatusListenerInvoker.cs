/*
 * Wraps a Java object that implements the collector status listener interface so managed code can
 * call its three callbacks. It also supplies the static entry points through which Java calls into
 * a managed implementation of the same interface. Outgoing calls use the per-instance class_ref,
 * which the constructor sets to a global reference to the object's runtime class and Dispose
 * releases; method IDs are looked up on first use and cached per instance. Incoming calls reach
 * the n_ methods through delegates that the handler methods named in each Register attribute build
 * once.
 */
using System;
using Android.Runtime;

namespace Com.Devicecollector.Collectors {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devicecollector.collectors']/interface[@name='CollectorStatusListener']"
	[global::Android.Runtime.Register ("com/devicecollector/collectors/CollectorStatusListener", DoNotGenerateAcw=true)]
	internal class ICollectorStatusListenerInvoker : global::Java.Lang.Object, ICollectorStatusListener {

		/// <summary>
		/// Resolved once when the type is initialised and used by Validate to check that a handle
		/// really implements the listener interface.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/devicecollector/collectors/CollectorStatusListener");
		/// <summary>
		/// Per-instance global reference to the wrapped object's own class rather than the
		/// interface, so method IDs are resolved against the class that implements them.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns a managed ICollectorStatusListener for handle, following the transfer rule for
		/// the JNI reference.
		/// </summary>
		public static ICollectorStatusListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICollectorStatusListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call. A handle that is not an instance of the listener
		/// interface therefore throws InvalidCastException, naming its actual Java class, before
		/// any wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.devicecollector.collectors.CollectorStatusListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference and zeroes the field, so a second Dispose does not
		/// delete it twice. The base disposal runs afterwards.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICollectorStatusListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that stops being valid when the current JNI
			// frame ends. It is promoted to a global reference, and the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Gives the base the implementing class held in class_ref, not the interface.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ICollectorStatusListenerInvoker); }
		}

#pragma warning disable 0169
		/// <summary>
		/// Static cache for the delegate Java uses to call onCollectorError; the handler method
		/// below fills it on first request and returns it from then on.
		/// </summary>
		static Delegate cb_onCollectorError_Lcom_devicecollector_collectors_CollectorEnum_Lcom_devicecollector_collectors_SoftErrorCode_Ljava_lang_Exception_;
#pragma warning restore 0169
		/// <summary>
		/// An instance field, unlike the callback cache, because the ID is resolved against this
		/// object's class_ref.
		/// </summary>
		IntPtr id_onCollectorError_Lcom_devicecollector_collectors_CollectorEnum_Lcom_devicecollector_collectors_SoftErrorCode_Ljava_lang_Exception_;

		/// <summary>
		/// Named by the Register attribute on OnCollectorError. It wraps the n_ method in a
		/// delegate with five pointers: the JNI environment, this, and the three arguments.
		/// </summary>
		static Delegate GetOnCollectorError_Lcom_devicecollector_collectors_CollectorEnum_Lcom_devicecollector_collectors_SoftErrorCode_Ljava_lang_Exception_Handler ()
		{
			if (cb_onCollectorError_Lcom_devicecollector_collectors_CollectorEnum_Lcom_devicecollector_collectors_SoftErrorCode_Ljava_lang_Exception_ == null)
				cb_onCollectorError_Lcom_devicecollector_collectors_CollectorEnum_Lcom_devicecollector_collectors_SoftErrorCode_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> (n_OnCollectorError_Lcom_devicecollector_collectors_CollectorEnum_Lcom_devicecollector_collectors_SoftErrorCode_Ljava_lang_Exception_));
			return cb_onCollectorError_Lcom_devicecollector_collectors_CollectorEnum_Lcom_devicecollector_collectors_SoftErrorCode_Ljava_lang_Exception_;
		}

		/// <summary>
		/// Entry point when Java calls onCollectorError on an object with a managed implementation.
		/// Each handle is wrapped with DoNotTransfer because the references stay with the Java
		/// caller. The call then goes to the managed object's OnCollectorError.
		/// </summary>
		static void n_OnCollectorError_Lcom_devicecollector_collectors_CollectorEnum_Lcom_devicecollector_collectors_SoftErrorCode_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Devicecollector.Collectors.ICollectorStatusListener __this = global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.ICollectorStatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Devicecollector.Collectors.CollectorEnum p0 = global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.CollectorEnum> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Devicecollector.Collectors.SoftErrorCode p1 = global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.SoftErrorCode> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Exception p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnCollectorError (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devicecollector.collectors']/interface[@name='CollectorStatusListener']/method[@name='onCollectorError' and count(parameter)=3 and parameter[1][@type='com.devicecollector.collectors.CollectorEnum'] and parameter[2][@type='com.devicecollector.collectors.SoftErrorCode'] and parameter[3][@type='java.lang.Exception']]"
		[Register ("onCollectorError", "(Lcom/devicecollector/collectors/CollectorEnum;Lcom/devicecollector/collectors/SoftErrorCode;Ljava/lang/Exception;)V", "GetOnCollectorError_Lcom_devicecollector_collectors_CollectorEnum_Lcom_devicecollector_collectors_SoftErrorCode_Ljava_lang_Exception_Handler")]
		public unsafe void OnCollectorError (global::Com.Devicecollector.Collectors.CollectorEnum p0, global::Com.Devicecollector.Collectors.SoftErrorCode p1, global::Java.Lang.Exception p2)
		{
			// Looked up on first use against class_ref, the object's own class, and reused for
			// later calls on this wrapper.
			if (id_onCollectorError_Lcom_devicecollector_collectors_CollectorEnum_Lcom_devicecollector_collectors_SoftErrorCode_Ljava_lang_Exception_ == IntPtr.Zero)
				id_onCollectorError_Lcom_devicecollector_collectors_CollectorEnum_Lcom_devicecollector_collectors_SoftErrorCode_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "onCollectorError", "(Lcom/devicecollector/collectors/CollectorEnum;Lcom/devicecollector/collectors/SoftErrorCode;Ljava/lang/Exception;)V");
			// Each argument is passed as a JValue holding its Java reference.
			JNIEnv.CallVoidMethod (Handle, id_onCollectorError_Lcom_devicecollector_collectors_CollectorEnum_Lcom_devicecollector_collectors_SoftErrorCode_Ljava_lang_Exception_, new JValue (p0), new JValue (p1), new JValue (p2));
		}

#pragma warning disable 0169
		/// <summary>
		/// Static delegate cache for the onCollectorStart callback, filled by the handler method
		/// below.
		/// </summary>
		static Delegate cb_onCollectorStart_Lcom_devicecollector_collectors_CollectorEnum_;
#pragma warning restore 0169
		IntPtr id_onCollectorStart_Lcom_devicecollector_collectors_CollectorEnum_;

		/// <summary>
		/// Same scheme as the error handler, with three pointers: the environment, this, and the
		/// collector kind.
		/// </summary>
		static Delegate GetOnCollectorStart_Lcom_devicecollector_collectors_CollectorEnum_Handler ()
		{
			if (cb_onCollectorStart_Lcom_devicecollector_collectors_CollectorEnum_ == null)
				cb_onCollectorStart_Lcom_devicecollector_collectors_CollectorEnum_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_OnCollectorStart_Lcom_devicecollector_collectors_CollectorEnum_));
			return cb_onCollectorStart_Lcom_devicecollector_collectors_CollectorEnum_;
		}

		/// <summary>
		/// Wraps this and the collector kind without taking ownership, then calls the managed
		/// OnCollectorStart.
		/// </summary>
		static void n_OnCollectorStart_Lcom_devicecollector_collectors_CollectorEnum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Devicecollector.Collectors.ICollectorStatusListener __this = global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.ICollectorStatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Devicecollector.Collectors.CollectorEnum p0 = global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.CollectorEnum> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCollectorStart (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devicecollector.collectors']/interface[@name='CollectorStatusListener']/method[@name='onCollectorStart' and count(parameter)=1 and parameter[1][@type='com.devicecollector.collectors.CollectorEnum']]"
		[Register ("onCollectorStart", "(Lcom/devicecollector/collectors/CollectorEnum;)V", "GetOnCollectorStart_Lcom_devicecollector_collectors_CollectorEnum_Handler")]
		public unsafe void OnCollectorStart (global::Com.Devicecollector.Collectors.CollectorEnum p0)
		{
			// Cached per instance, like the error method's ID, because it depends on class_ref.
			if (id_onCollectorStart_Lcom_devicecollector_collectors_CollectorEnum_ == IntPtr.Zero)
				id_onCollectorStart_Lcom_devicecollector_collectors_CollectorEnum_ = JNIEnv.GetMethodID (class_ref, "onCollectorStart", "(Lcom/devicecollector/collectors/CollectorEnum;)V");
			JNIEnv.CallVoidMethod (Handle, id_onCollectorStart_Lcom_devicecollector_collectors_CollectorEnum_, new JValue (p0));
		}

#pragma warning disable 0169
		/// <summary>
		/// Static delegate cache for the onCollectorSuccess callback, filled by the handler method
		/// below.
		/// </summary>
		static Delegate cb_onCollectorSuccess_Lcom_devicecollector_collectors_CollectorEnum_;
#pragma warning restore 0169
		IntPtr id_onCollectorSuccess_Lcom_devicecollector_collectors_CollectorEnum_;

		/// <summary>
		/// Same three-pointer scheme as the start handler.
		/// </summary>
		static Delegate GetOnCollectorSuccess_Lcom_devicecollector_collectors_CollectorEnum_Handler ()
		{
			if (cb_onCollectorSuccess_Lcom_devicecollector_collectors_CollectorEnum_ == null)
				cb_onCollectorSuccess_Lcom_devicecollector_collectors_CollectorEnum_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_OnCollectorSuccess_Lcom_devicecollector_collectors_CollectorEnum_));
			return cb_onCollectorSuccess_Lcom_devicecollector_collectors_CollectorEnum_;
		}

		/// <summary>
		/// Wraps this and the collector kind without taking ownership, then calls the managed
		/// OnCollectorSuccess.
		/// </summary>
		static void n_OnCollectorSuccess_Lcom_devicecollector_collectors_CollectorEnum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Devicecollector.Collectors.ICollectorStatusListener __this = global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.ICollectorStatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Devicecollector.Collectors.CollectorEnum p0 = global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.CollectorEnum> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCollectorSuccess (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devicecollector.collectors']/interface[@name='CollectorStatusListener']/method[@name='onCollectorSuccess' and count(parameter)=1 and parameter[1][@type='com.devicecollector.collectors.CollectorEnum']]"
		[Register ("onCollectorSuccess", "(Lcom/devicecollector/collectors/CollectorEnum;)V", "GetOnCollectorSuccess_Lcom_devicecollector_collectors_CollectorEnum_Handler")]
		public unsafe void OnCollectorSuccess (global::Com.Devicecollector.Collectors.CollectorEnum p0)
		{
			// Cached per instance against class_ref, like the other two method IDs.
			if (id_onCollectorSuccess_Lcom_devicecollector_collectors_CollectorEnum_ == IntPtr.Zero)
				id_onCollectorSuccess_Lcom_devicecollector_collectors_CollectorEnum_ = JNIEnv.GetMethodID (class_ref, "onCollectorSuccess", "(Lcom/devicecollector/collectors/CollectorEnum;)V");
			JNIEnv.CallVoidMethod (Handle, id_onCollectorSuccess_Lcom_devicecollector_collectors_CollectorEnum_, new JValue (p0));
		}

	}
}
