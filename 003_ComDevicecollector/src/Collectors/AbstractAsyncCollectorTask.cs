/*
 * Abstract managed base for the Java class
 * com/devicecollector/collectors/AbstractAsyncCollectorTask. A subclass must supply Run and
 * DoInBackground, and it is built around an existing Java reference, as the protected constructor
 * shows.
 */
using System;
using Android.Runtime;

namespace Com.Devicecollector.Collectors {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.devicecollector.collectors']/class[@name='AbstractAsyncCollectorTask']"
	[global::Android.Runtime.Register ("com/devicecollector/collectors/AbstractAsyncCollectorTask", DoNotGenerateAcw=true)]
	public abstract class AbstractAsyncCollectorTask : global::Java.Lang.Object {

		static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/devicecollector/collectors/AbstractAsyncCollectorTask", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AbstractAsyncCollectorTask); }
		}

		protected AbstractAsyncCollectorTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Register binds this to the Java method run()V. The named handler routes Java calls to
		/// the managed override.
		/// </summary>
		[global::Android.Runtime.Register ("run", "()V", "GetRunHandler")]
		protected abstract void Run ();

		/// <summary>
		/// Bound to doInBackground, which takes a Java Object array and returns a Java Object.
		/// </summary>
		[global::Android.Runtime.Register ("doInBackground", "([Ljava/lang/Object;)Ljava/lang/Object;", "GetDoInBackground_arrayLjava_lang_Object_Handler")]
		protected abstract global::Java.Lang.Object DoInBackground (params global::Java.Lang.Object[] @params);
	}
}
