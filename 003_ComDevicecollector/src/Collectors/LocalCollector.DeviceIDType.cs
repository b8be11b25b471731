using System;
using Android.Runtime;

namespace Com.Devicecollector.Collectors {
	public partial class LocalCollector {

		/// <summary>
		///  Values to indicate the format of the persistent device ID </summary>
		[global::Android.Runtime.Register ("com/devicecollector/collectors/LocalCollector$DeviceIDType", DoNotGenerateAcw=true)]
		public sealed partial class DeviceIDType : global::Java.Lang.Enum {


			/// <summary>
			/// Field id cached after the first lookup; the getter and setter share it.
			/// </summary>
			static IntPtr ANDROID_ID_jfieldId;

			/// <summary>
			///  Use of the droid id or serial as a device ident is now deprecated. As of April, 2020, the Android OS does
			///  not guarantee these IDs will remain stable. This value is undefined and existing for backward compatibility
			///  only.
			/// </summary>
			[global::Android.Runtime.Register ("ANDROID_ID")]
			public static global::Com.Devicecollector.Collectors.LocalCollector.DeviceIDType AndroidId {
				get {
					if (ANDROID_ID_jfieldId == IntPtr.Zero)
						ANDROID_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ANDROID_ID", "Lcom/devicecollector/collectors/LocalCollector$DeviceIDType;");
					// Each read fetches the current static field from Java, so a value stored
					// through a setter shows up in later reads.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ANDROID_ID_jfieldId);
					// TransferLocalRef hands the local reference to the wrapper, so it is not
					// deleted here.
					return global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.LocalCollector.DeviceIDType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (ANDROID_ID_jfieldId == IntPtr.Zero)
						ANDROID_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ANDROID_ID", "Lcom/devicecollector/collectors/LocalCollector$DeviceIDType;");
					// The setter makes a local reference for the call and deletes it afterwards,
					// so repeated sets do not fill the local reference table.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, ANDROID_ID_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}


			static IntPtr ANDROID_SERIAL_jfieldId;

			/// <summary>
			///  Use of the droid id or serial as a device ident is now deprecated. As of April, 2020, the Android OS does
			///  not guarantee these IDs will remain stable. This value is undefined and existing for backward compatibility
			///  only.
			/// </summary>
			[global::Android.Runtime.Register ("ANDROID_SERIAL")]
			public static global::Com.Devicecollector.Collectors.LocalCollector.DeviceIDType AndroidSerial {
				get {
					if (ANDROID_SERIAL_jfieldId == IntPtr.Zero)
						ANDROID_SERIAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ANDROID_SERIAL", "Lcom/devicecollector/collectors/LocalCollector$DeviceIDType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ANDROID_SERIAL_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.LocalCollector.DeviceIDType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (ANDROID_SERIAL_jfieldId == IntPtr.Zero)
						ANDROID_SERIAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ANDROID_SERIAL", "Lcom/devicecollector/collectors/LocalCollector$DeviceIDType;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, ANDROID_SERIAL_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}


			static IntPtr MAC_HASH_jfieldId;

			/// <summary>
			///  A persistent device ID (PDID) is constructed by hashing the mac address using keyed HMAC. Thereafter, the
			///  mac address will not be retained.
			/// </summary>
			[global::Android.Runtime.Register ("MAC_HASH")]
			public static global::Com.Devicecollector.Collectors.LocalCollector.DeviceIDType MacHash {
				get {
					if (MAC_HASH_jfieldId == IntPtr.Zero)
						MAC_HASH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MAC_HASH", "Lcom/devicecollector/collectors/LocalCollector$DeviceIDType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MAC_HASH_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.LocalCollector.DeviceIDType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (MAC_HASH_jfieldId == IntPtr.Zero)
						MAC_HASH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MAC_HASH", "Lcom/devicecollector/collectors/LocalCollector$DeviceIDType;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, MAC_HASH_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}


			/// <summary>
			/// Enum constants are Java static fields; the setters write straight into the Java
			/// class and change the value every later reader sees.
			/// </summary>
			static IntPtr UID_jfieldId;

			/// <summary>
			///  A UID is a UUID that is generated when the mobile app is installed. They become invalid when the app is
			///  uninstalled or the app's data is cleared.
			/// </summary>
			[global::Android.Runtime.Register ("UID")]
			public static global::Com.Devicecollector.Collectors.LocalCollector.DeviceIDType Uid {
				get {
					if (UID_jfieldId == IntPtr.Zero)
						UID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UID", "Lcom/devicecollector/collectors/LocalCollector$DeviceIDType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UID_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Devicecollector.Collectors.LocalCollector.DeviceIDType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (UID_jfieldId == IntPtr.Zero)
						UID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UID", "Lcom/devicecollector/collectors/LocalCollector$DeviceIDType;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, UID_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// Nested Java classes are named with '$', so this path has to keep the
			/// LocalCollector$DeviceIDType form.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/devicecollector/collectors/LocalCollector$DeviceIDType", ref java_class_handle);
				}
			}

			static IntPtr java_class_handle;

			/// <summary>
			/// Internal because instances only come from Java enum constants, never from managed
			/// code.
			/// </summary>
			internal DeviceIDType(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (DeviceIDType); }
			}
		}
	}
}
