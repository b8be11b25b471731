/*
 * Managed wrapper for the Java class com/devicecollector/DataCollection with no members of its
 * own. The class handle is looked up once and cached by FindClass.
 */
using System;
using Android.Runtime;

namespace Com.Devicecollector {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.devicecollector']/class[@name='DataCollection']"
	[Register ("com/devicecollector/DataCollection", DoNotGenerateAcw = true)]
	public class DataCollection : Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/devicecollector/DataCollection", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (DataCollection); }
		}

		/// <summary>
		/// Protected, so instances come only from subclasses wrapping an existing Java reference.
		/// </summary>
		protected DataCollection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
