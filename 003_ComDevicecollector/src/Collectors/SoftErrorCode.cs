/*
 * Mirrors the Java enum com/devicecollector/collectors/SoftErrorCode in C#. Each constant is a
 * static property. Its getter reads the Java static field and wraps the result, looking up the
 * field ID once and caching it. Its setter writes a new value back into that same Java field.
 * PostValue, ValueOf and Values forward to the Java methods of the same names. Every member starts
 * from the class reference cached through class_ref.
 */
using System;
using Android.Runtime;

namespace Com.Devicecollector.Collectors {
	/// <summary>
	///  Error codes that represent handled exceptions.
	/// </summary>
	[global::Android.Runtime.Register ("com/devicecollector/collectors/SoftErrorCode", DoNotGenerateAcw=true)]
	public sealed partial class SoftErrorCode : global::Java.Lang.Enum {


		/// <summary>
		/// Field ID for MERCHANT_CANCELLED; it stays zero until the first get or set looks it up.
		/// </summary>
		static IntPtr MERCHANT_CANCELLED_jfieldId;

		/// <summary>
		///  Merchant cancelled the collection while in progress.
		/// </summary>
		[global::Android.Runtime.Register ("MERCHANT_CANCELLED")]
		public static global::Com.Devicecollector.Collectors.SoftErrorCode MerchantCancelled {
			// Each read crosses JNI, but the field ID lookup happens only on the first access.
			get {
				if (MERCHANT_CANCELLED_jfieldId == IntPtr.Zero)
					MERCHANT_CANCELLED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MERCHANT_CANCELLED", "Lcom/devicecollector/collectors/SoftErrorCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MERCHANT_CANCELLED_jfieldId);
				// TransferLocalRef hands the local reference from GetStaticObjectField to the
				// returned wrapper, so it is not released here.
				return global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.SoftErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (MERCHANT_CANCELLED_jfieldId == IntPtr.Zero)
					MERCHANT_CANCELLED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MERCHANT_CANCELLED", "Lcom/devicecollector/collectors/SoftErrorCode;");
				// The value becomes a temporary local reference for the write and is deleted right
				// after, since the Java static field keeps its own reference to the object.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, MERCHANT_CANCELLED_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}


		/// <summary>
		/// Field ID for MERCHANT_SKIPPED, cached the same way as the one above.
		/// </summary>
		static IntPtr MERCHANT_SKIPPED_jfieldId;

		/// <summary>
		///  Merchant needed to skip permission. Exception resulted from not having the permisssion(s). Data prior to the
		///  exception is collected, but the missing information usually sets a flag in the output.
		/// </summary>
		[global::Android.Runtime.Register ("MERCHANT_SKIPPED")]
		public static global::Com.Devicecollector.Collectors.SoftErrorCode MerchantSkipped {
			// Same cached-ID pattern as MerchantCancelled, keyed by the Java field name
			// MERCHANT_SKIPPED. A mistake in that name or in the type signature would make the
			// lookup fail on first access.
			get {
				if (MERCHANT_SKIPPED_jfieldId == IntPtr.Zero)
					MERCHANT_SKIPPED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MERCHANT_SKIPPED", "Lcom/devicecollector/collectors/SoftErrorCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MERCHANT_SKIPPED_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.SoftErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (MERCHANT_SKIPPED_jfieldId == IntPtr.Zero)
					MERCHANT_SKIPPED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MERCHANT_SKIPPED", "Lcom/devicecollector/collectors/SoftErrorCode;");
				// Same temporary-reference handling as in the MerchantCancelled setter.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, MERCHANT_SKIPPED_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}


		/// <summary>
		/// Field ID for PERMISSION_DENIED, zero until first use.
		/// </summary>
		static IntPtr PERMISSION_DENIED_jfieldId;

		/// <summary>
		///  Missing required permission.
		/// </summary>
		[global::Android.Runtime.Register ("PERMISSION_DENIED")]
		public static global::Com.Devicecollector.Collectors.SoftErrorCode PermissionDenied {
			// Reads the current Java PERMISSION_DENIED constant each time; only the ID is cached,
			// not the wrapped value.
			get {
				if (PERMISSION_DENIED_jfieldId == IntPtr.Zero)
					PERMISSION_DENIED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PERMISSION_DENIED", "Lcom/devicecollector/collectors/SoftErrorCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PERMISSION_DENIED_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.SoftErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (PERMISSION_DENIED_jfieldId == IntPtr.Zero)
					PERMISSION_DENIED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PERMISSION_DENIED", "Lcom/devicecollector/collectors/SoftErrorCode;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, PERMISSION_DENIED_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}


		/// <summary>
		/// Field ID for SERVICE_UNAVAILABLE, zero until first use.
		/// </summary>
		static IntPtr SERVICE_UNAVAILABLE_jfieldId;

		/// <summary>
		///  Reserved to support filter for detecting the state of an underlying OS service.
		/// </summary>
		[global::Android.Runtime.Register ("SERVICE_UNAVAILABLE")]
		public static global::Com.Devicecollector.Collectors.SoftErrorCode ServiceUnavailable {
			get {
				if (SERVICE_UNAVAILABLE_jfieldId == IntPtr.Zero)
					SERVICE_UNAVAILABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SERVICE_UNAVAILABLE", "Lcom/devicecollector/collectors/SoftErrorCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SERVICE_UNAVAILABLE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.SoftErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Assigning this property replaces the Java static field itself, so later reads from
			// Java or C# see the new object.
			set {
				if (SERVICE_UNAVAILABLE_jfieldId == IntPtr.Zero)
					SERVICE_UNAVAILABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SERVICE_UNAVAILABLE", "Lcom/devicecollector/collectors/SoftErrorCode;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, SERVICE_UNAVAILABLE_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}


		/// <summary>
		/// Field ID for TIMEOUT, zero until first use.
		/// </summary>
		static IntPtr TIMEOUT_jfieldId;

		/// <summary>
		///  Collection timed out because the merchant did not exit collection within the time limit. This is typically
		///  caused by the modal dailogs presented to the end user rather than a failure on the SDKs or merchant apps
		///  behalf.
		/// </summary>
		[global::Android.Runtime.Register ("TIMEOUT")]
		public static global::Com.Devicecollector.Collectors.SoftErrorCode Timeout {
			get {
				if (TIMEOUT_jfieldId == IntPtr.Zero)
					TIMEOUT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TIMEOUT", "Lcom/devicecollector/collectors/SoftErrorCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TIMEOUT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.SoftErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Like the other setters, this one creates, uses and deletes one local reference per
			// assignment.
			set {
				if (TIMEOUT_jfieldId == IntPtr.Zero)
					TIMEOUT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TIMEOUT", "Lcom/devicecollector/collectors/SoftErrorCode;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TIMEOUT_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}


		/// <summary>
		/// Field ID for UNEXPECTED, zero until first use.
		/// </summary>
		static IntPtr UNEXPECTED_jfieldId;

		/// <summary>
		///  An unexpected error was encountered. See stacktrace in the event reason for more information.
		/// </summary>
		[global::Android.Runtime.Register ("UNEXPECTED")]
		public static global::Com.Devicecollector.Collectors.SoftErrorCode Unexpected {
			// Same getter pattern; the wrapped object refers to the Java UNEXPECTED constant.
			get {
				if (UNEXPECTED_jfieldId == IntPtr.Zero)
					UNEXPECTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNEXPECTED", "Lcom/devicecollector/collectors/SoftErrorCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UNEXPECTED_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.SoftErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (UNEXPECTED_jfieldId == IntPtr.Zero)
					UNEXPECTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNEXPECTED", "Lcom/devicecollector/collectors/SoftErrorCode;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, UNEXPECTED_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Resolved lazily through FindClass and cached in java_class_handle; every field and
		/// method lookup in this class starts from it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/devicecollector/collectors/SoftErrorCode", ref java_class_handle);
			}
		}

		static IntPtr java_class_handle;

		/// <summary>
		/// Kept internal because instances come from Java through the getters, ValueOf and Values
		/// rather than being built in C#.
		/// </summary>
		internal SoftErrorCode(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Together with ThresholdType, ties this wrapper to its Java class for the runtime.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SoftErrorCode); }
		}

		static IntPtr id_postValue;
		[global::Android.Runtime.Register ("postValue", "()Ljava/lang/String;", "")]
		public string PostValue ()
		{
			// The class is sealed, so no subclass branch is needed and the call is always a plain
			// Java method call; the string returned is whatever the Java postValue gives for this
			// constant.
			if (id_postValue == IntPtr.Zero)
				id_postValue = JNIEnv.GetMethodID (class_ref, "postValue", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_postValue), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/devicecollector/collectors/SoftErrorCode;", "")]
		public static unsafe global::Com.Devicecollector.Collectors.SoftErrorCode ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/devicecollector/collectors/SoftErrorCode;");
			// The name is copied into a new Java string for the call, and that local reference is
			// deleted once the result is wrapped.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Java enum valueOf matches the exact constant name: "TIMEOUT" gives the Timeout
			// constant, while "Timeout" matches nothing and the Java call throws.
			global::Com.Devicecollector.Collectors.SoftErrorCode __ret = global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.SoftErrorCode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_values;
		[global::Android.Runtime.Register ("values", "()[Lcom/devicecollector/collectors/SoftErrorCode;", "")]
		public static unsafe global::Com.Devicecollector.Collectors.SoftErrorCode[] Values ()
		{
			// The values method ID is cached on first call, as the other IDs are.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/devicecollector/collectors/SoftErrorCode;");
			// Java values() returns a new array in the enum's declaration order; GetArray takes
			// over that local reference and converts it into a managed SoftErrorCode array.
			return (global::Com.Devicecollector.Collectors.SoftErrorCode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Devicecollector.Collectors.SoftErrorCode));
		}
	}
}
