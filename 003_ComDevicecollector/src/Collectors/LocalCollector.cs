/*
 * Exposes a Java collector object to C#: each member forwards across JNI to the Java class
 * com/devicecollector/collectors/LocalCollector, and the class handle and method IDs are looked up
 * once and cached in static fields. The constructor builds the Java peer from an Activity and a
 * DataCollection. Each Java method has two paths. The public virtual member calls into Java. The
 * matching static n_ callback, handed out by the handler named in its Register attribute, lets
 * Java call back into the managed member so that a C# subclass override runs.
 */
using System;
using Android.Runtime;

namespace Com.Devicecollector.Collectors {
	[global::Android.Runtime.Register ("com/devicecollector/collectors/LocalCollector", DoNotGenerateAcw=true)]
	public partial class LocalCollector : global::Java.Lang.Object {

		/// <summary>
		/// Filled by JNIEnv.FindClass on the first read of class_ref and reused afterwards, so the
		/// class lookup happens once rather than on every call.
		/// </summary>
		static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/devicecollector/collectors/LocalCollector", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used as the target class of the nonvirtual calls below, so a subclass reaches the Java
		/// LocalCollector implementation instead of its own override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LocalCollector); }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; the transfer value decides whether this
		/// wrapper takes over that reference.
		/// </summary>
		protected LocalCollector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_app_Activity_Lcom_devicecollector_DataCollection_;
		[global::Android.Runtime.Register (".ctor", "(Landroid/app/Activity;Lcom/devicecollector/DataCollection;)V", "")]
		public unsafe LocalCollector (global::Android.App.Activity p0, global::Com.Devicecollector.DataCollection p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already attached, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a C# subclass, the Java peer is built from the subclass's own type so that
				// Java sees the derived class; the constructor is found from the signature string,
				// not from the cached ID.
				if (GetType () != typeof (LocalCollector)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/app/Activity;Lcom/devicecollector/DataCollection;)V", new JValue (p0), new JValue (p1)),
							JniHandleOwnership.TransferLocalRef);
					// Creation takes two steps: StartCreateInstance yields the reference that
					// SetHandle attaches, then FinishCreateInstance runs with the same two
					// arguments.
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/app/Activity;Lcom/devicecollector/DataCollection;)V", new JValue (p0), new JValue (p1));
					return;
				}

				// The constructor ID is cached after the first exact-type construction, so later
				// constructions skip the lookup.
				if (id_ctor_Landroid_app_Activity_Lcom_devicecollector_DataCollection_ == IntPtr.Zero)
					id_ctor_Landroid_app_Activity_Lcom_devicecollector_DataCollection_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/app/Activity;Lcom/devicecollector/DataCollection;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_app_Activity_Lcom_devicecollector_DataCollection_, new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_app_Activity_Lcom_devicecollector_DataCollection_, new JValue (p0), new JValue (p1));
			} finally {
			}
		}

		static Delegate cb_getMacArray;
		/// <summary>
		/// Returns a single shared delegate, created on first request, through which Java reaches
		/// n_GetMacArray.
		/// </summary>
		static Delegate GetGetMacArrayHandler ()
		{
			if (cb_getMacArray == null)
				cb_getMacArray = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMacArray);
			return cb_getMacArray;
		}

		static IntPtr n_GetMacArray (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the Java caller still owns native__this; the call only
			// finds or wraps its managed peer.
			global::Com.Devicecollector.Collectors.LocalCollector __this = global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.LocalCollector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is handed back to Java as a newly created Java string.
			return JNIEnv.NewString (__this.MacArray);
		}

		static IntPtr id_getMacArray;
		public virtual string MacArray {
			[global::Android.Runtime.Register ("getMacArray", "()Ljava/lang/String;", "GetGetMacArrayHandler")]
			get {
				if (id_getMacArray == IntPtr.Zero)
					id_getMacArray = JNIEnv.GetMethodID (class_ref, "getMacArray", "()Ljava/lang/String;");
				// When the object is exactly LocalCollector, a normal virtual Java call is made.
				// For a subclass, the Java implementation is called nonvirtually, because a
				// virtual call would come back through n_GetMacArray into the subclass override
				// and recurse. In that branch, the method ID is looked up on every call.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMacArray), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMacArray", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_collectDeviceId;
		/// <summary>
		/// Same shared-delegate pattern as GetGetMacArrayHandler, here for collectDeviceId.
		/// </summary>
		static Delegate GetCollectDeviceIdHandler ()
		{
			if (cb_collectDeviceId == null)
				cb_collectDeviceId = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CollectDeviceId);
			return cb_collectDeviceId;
		}

		static void n_CollectDeviceId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devicecollector.Collectors.LocalCollector __this = global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.LocalCollector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// When Java calls collectDeviceId on a managed subclass, control arrives here and
			// dispatches to the C# override.
			__this.CollectDeviceId ();
		}

		static IntPtr id_collectDeviceId;
		[global::Android.Runtime.Register ("collectDeviceId", "()V", "GetCollectDeviceIdHandler")]
		public virtual void CollectDeviceId ()
		{
			if (id_collectDeviceId == IntPtr.Zero)
				id_collectDeviceId = JNIEnv.GetMethodID (class_ref, "collectDeviceId", "()V");
			// Same dispatch rule as MacArray: the call is virtual only when the object is exactly
			// LocalCollector.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_collectDeviceId);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "collectDeviceId", "()V"));
		}

		static Delegate cb_collectOptionalInfo;
		/// <summary>
		/// Same shared-delegate pattern, here for collectOptionalInfo.
		/// </summary>
		static Delegate GetCollectOptionalInfoHandler ()
		{
			if (cb_collectOptionalInfo == null)
				cb_collectOptionalInfo = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CollectOptionalInfo);
			return cb_collectOptionalInfo;
		}

		static void n_CollectOptionalInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devicecollector.Collectors.LocalCollector __this = global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.LocalCollector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CollectOptionalInfo ();
		}

		static IntPtr id_collectOptionalInfo;
		[global::Android.Runtime.Register ("collectOptionalInfo", "()V", "GetCollectOptionalInfoHandler")]
		public virtual void CollectOptionalInfo ()
		{
			if (id_collectOptionalInfo == IntPtr.Zero)
				id_collectOptionalInfo = JNIEnv.GetMethodID (class_ref, "collectOptionalInfo", "()V");
			// Same exact-type check; the collect methods take no arguments and return nothing, so
			// their results stay on the Java side.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_collectOptionalInfo);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "collectOptionalInfo", "()V"));
		}

		static Delegate cb_collectRequiredInfo;
		/// <summary>
		/// Same shared-delegate pattern, here for collectRequiredInfo.
		/// </summary>
		static Delegate GetCollectRequiredInfoHandler ()
		{
			if (cb_collectRequiredInfo == null)
				cb_collectRequiredInfo = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CollectRequiredInfo);
			return cb_collectRequiredInfo;
		}

		static void n_CollectRequiredInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devicecollector.Collectors.LocalCollector __this = global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.LocalCollector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CollectRequiredInfo ();
		}

		static IntPtr id_collectRequiredInfo;
		[global::Android.Runtime.Register ("collectRequiredInfo", "()V", "GetCollectRequiredInfoHandler")]
		public virtual void CollectRequiredInfo ()
		{
			if (id_collectRequiredInfo == IntPtr.Zero)
				id_collectRequiredInfo = JNIEnv.GetMethodID (class_ref, "collectRequiredInfo", "()V");
			// Same exact-type check as the other collect methods.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_collectRequiredInfo);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "collectRequiredInfo", "()V"));
		}
	}
}
