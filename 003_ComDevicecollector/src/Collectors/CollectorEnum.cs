/*
 * Exposes the constants of a Java enum of collector kinds to managed code, together with its
 * postValue, valueOf and values methods. Each constant is a static property whose getter reads the
 * matching Java static field and wraps it. The field ID is looked up on first use and cached in a
 * static IntPtr next to the property. Every lookup goes through class_ref, which finds the Java
 * class once and keeps its handle in java_class_handle. postValue is called through the wrapped
 * Handle; valueOf and values are called through the class.
 */
using System;
using Android.Runtime;

namespace Com.Devicecollector.Collectors {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.devicecollector.collectors']/class[@name='CollectorEnum']"
	[global::Android.Runtime.Register ("com/devicecollector/collectors/CollectorEnum", DoNotGenerateAcw=true)]
	public sealed class CollectorEnum : global::Java.Lang.Enum {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.devicecollector.collectors']/class[@name='CollectorEnum']/field[@name='DEVICE_COOKIE']"
		[Register ("DEVICE_COOKIE")]
		public static global::Com.Devicecollector.Collectors.CollectorEnum DeviceCookie {
			// The getter and setter share DEVICE_COOKIE_jfieldId, so whichever of them runs first
			// does the field-ID lookup for both.
			get {
				if (DEVICE_COOKIE_jfieldId == IntPtr.Zero)
					DEVICE_COOKIE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEVICE_COOKIE", "Lcom/devicecollector/collectors/CollectorEnum;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DEVICE_COOKIE_jfieldId);
				// The wrapper takes ownership of the local reference returned by the field read,
				// so no DeleteLocalRef follows.
				return global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.CollectorEnum> (__ret, JniHandleOwnership.TransferLocalRef);
			}

			set {
				if (DEVICE_COOKIE_jfieldId == IntPtr.Zero)
					DEVICE_COOKIE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEVICE_COOKIE", "Lcom/devicecollector/collectors/CollectorEnum;");
				// value becomes a temporary local JNI reference for the write. It is deleted
				// straight after SetStaticField, so repeated sets do not build up local
				// references.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, DEVICE_COOKIE_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		/// <summary>
		/// Cache for the DEVICE_COOKIE field ID; it stays IntPtr.Zero until the first get or set.
		/// </summary>
		static IntPtr DEVICE_COOKIE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.devicecollector.collectors']/class[@name='CollectorEnum']/field[@name='GEO_LOCATION']"
		[Register ("GEO_LOCATION")]
		public static global::Com.Devicecollector.Collectors.CollectorEnum GeoLocation {
			// Same pattern as DeviceCookie, keyed to the GEO_LOCATION field and its own cached ID.
			get {
				if (GEO_LOCATION_jfieldId == IntPtr.Zero)
					GEO_LOCATION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GEO_LOCATION", "Lcom/devicecollector/collectors/CollectorEnum;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GEO_LOCATION_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.CollectorEnum> (__ret, JniHandleOwnership.TransferLocalRef);
			}

			set {
				if (GEO_LOCATION_jfieldId == IntPtr.Zero)
					GEO_LOCATION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GEO_LOCATION", "Lcom/devicecollector/collectors/CollectorEnum;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, GEO_LOCATION_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		static IntPtr GEO_LOCATION_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.devicecollector.collectors']/class[@name='CollectorEnum']/field[@name='MAC_ADDRESS']"
		[Register ("MAC_ADDRESS")]
		public static global::Com.Devicecollector.Collectors.CollectorEnum MacAddress {
			// Same pattern as DeviceCookie, keyed to the MAC_ADDRESS field and its own cached ID.
			get {
				if (MAC_ADDRESS_jfieldId == IntPtr.Zero)
					MAC_ADDRESS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MAC_ADDRESS", "Lcom/devicecollector/collectors/CollectorEnum;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MAC_ADDRESS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.CollectorEnum> (__ret, JniHandleOwnership.TransferLocalRef);
			}

			set {
				if (MAC_ADDRESS_jfieldId == IntPtr.Zero)
					MAC_ADDRESS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MAC_ADDRESS", "Lcom/devicecollector/collectors/CollectorEnum;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, MAC_ADDRESS_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		static IntPtr MAC_ADDRESS_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.devicecollector.collectors']/class[@name='CollectorEnum']/field[@name='USER_COOKIE']"
		[Register ("USER_COOKIE")]
		public static global::Com.Devicecollector.Collectors.CollectorEnum UserCookie {
			// Same pattern as DeviceCookie, keyed to the USER_COOKIE field and its own cached ID.
			get {
				if (USER_COOKIE_jfieldId == IntPtr.Zero)
					USER_COOKIE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USER_COOKIE", "Lcom/devicecollector/collectors/CollectorEnum;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, USER_COOKIE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.CollectorEnum> (__ret, JniHandleOwnership.TransferLocalRef);
			}

			set {
				if (USER_COOKIE_jfieldId == IntPtr.Zero)
					USER_COOKIE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USER_COOKIE", "Lcom/devicecollector/collectors/CollectorEnum;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, USER_COOKIE_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		static IntPtr USER_COOKIE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.devicecollector.collectors']/class[@name='CollectorEnum']/field[@name='WEB']"
		[Register ("WEB")]
		public static global::Com.Devicecollector.Collectors.CollectorEnum Web {
			// Same pattern as DeviceCookie, keyed to the WEB field and its own cached ID.
			get {
				if (WEB_jfieldId == IntPtr.Zero)
					WEB_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WEB", "Lcom/devicecollector/collectors/CollectorEnum;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, WEB_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.CollectorEnum> (__ret, JniHandleOwnership.TransferLocalRef);
			}

			set {
				if (WEB_jfieldId == IntPtr.Zero)
					WEB_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WEB", "Lcom/devicecollector/collectors/CollectorEnum;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, WEB_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		static IntPtr WEB_jfieldId;

		/// <summary>
		/// Holds the Java class handle once FindClass has resolved it. new hides the base binding
		/// type's member of the same name.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass fills java_class_handle on the first call and returns the stored
				// handle afterwards, so each property and method can read class_ref on every call.
				return JNIEnv.FindClass ("com/devicecollector/collectors/CollectorEnum", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this enum's Java class and managed type to the
		/// Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CollectorEnum); }
		}

		/// <summary>
		/// Internal, so only code in this assembly can wrap a Java reference as a CollectorEnum. It
		/// does no lookup of its own.
		/// </summary>
		internal CollectorEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_postValue;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devicecollector.collectors']/class[@name='CollectorEnum']/method[@name='postValue' and count(parameter)=0]"
		[Register ("postValue", "()Ljava/lang/String;", "")]
		public unsafe string PostValue ()
		{
			if (id_postValue == IntPtr.Zero)
				id_postValue = JNIEnv.GetMethodID (class_ref, "postValue", "()Ljava/lang/String;");
			// Calls postValue on this constant's Java object and converts the returned Java string
			// to a managed string, releasing the local reference as part of the conversion.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_postValue), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_valueOf_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devicecollector.collectors']/class[@name='CollectorEnum']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/devicecollector/collectors/CollectorEnum;", "")]
		public static unsafe global::Com.Devicecollector.Collectors.CollectorEnum ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/devicecollector/collectors/CollectorEnum;");
			// p0 is copied into a new Java string for the call, and that local reference is
			// deleted once the result has been wrapped. As with any Java enum's valueOf, a name
			// that matches no constant fails on the Java side rather than returning null. For
			// example, ValueOf("WEB") gives the same constant as Web.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::Com.Devicecollector.Collectors.CollectorEnum __ret = global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.CollectorEnum> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_values;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devicecollector.collectors']/class[@name='CollectorEnum']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/devicecollector/collectors/CollectorEnum;", "")]
		public static unsafe global::Com.Devicecollector.Collectors.CollectorEnum[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/devicecollector/collectors/CollectorEnum;");
			// values() returns a fresh Java array. GetArray turns it into a managed
			// CollectorEnum[] and takes ownership of the array's local reference.
			return (global::Com.Devicecollector.Collectors.CollectorEnum[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Devicecollector.Collectors.CollectorEnum));
		}
	}
}
