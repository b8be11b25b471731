/*
 * Wraps a Java handle of the abstract collector task type so that its run and doInBackground
 * members can be called from managed code. Each override looks up its Java method ID on first use,
 * caches it in a static field, and then calls the method on the wrapped Handle.
 */
using System;
using Android.Runtime;

namespace Com.Devicecollector.Collectors {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.devicecollector.collectors']/class[@name='AbstractAsyncCollectorTask']"
	[global::Android.Runtime.Register ("com/devicecollector/collectors/AbstractAsyncCollectorTask", DoNotGenerateAcw=true)]
	internal class AbstractAsyncCollectorTaskInvoker : AbstractAsyncCollectorTask {

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this wrapper takes over that JNI
		/// reference or leaves it with the caller.
		/// </summary>
		public AbstractAsyncCollectorTaskInvoker (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AbstractAsyncCollectorTaskInvoker); }
		}


		static global::System.IntPtr id_run;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.devicecollector.collectors']/class[@name='AbstractAsyncCollectorTask']/method[@name='run' and count(parameter)=0]"
		[global::Android.Runtime.Register ("run", "()V", "GetRunHandler")]
		protected override unsafe void Run ()
		{
			// Zero means the method ID has not been looked up yet; the lookup runs on the first
			// call and later calls reuse the stored ID.
			if (id_run == IntPtr.Zero)
				id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_run);
		}

		static global::System.IntPtr id_doInBackground_arrayLjava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.devicecollector.collectors']/class[@name='AbstractAsyncCollectorTask']/method[@name='doInBackground' and count(parameter)=1 and parameter[1][@type='java.lang.Object[]']]"
		[global::Android.Runtime.Register ("doInBackground", "([Ljava/lang/Object;)Ljava/lang/Object;", "GetDoInBackground_arrayLjava_lang_Object_Handler")]
		protected override unsafe global::Java.Lang.Object DoInBackground (params global::Java.Lang.Object[] @params)
		{
			if (id_doInBackground_arrayLjava_lang_Object_ == IntPtr.Zero)
				id_doInBackground_arrayLjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "doInBackground", "([Ljava/lang/Object;)Ljava/lang/Object;");
			// The managed params are turned into a new Java array because the Java method takes an
			// Object[].
			global::System.IntPtr native_params = JNIEnv.NewArray (@params);
			// TransferLocalRef hands the returned local reference to the wrapper, so the result
			// needs no DeleteLocalRef here.
			global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_doInBackground_arrayLjava_lang_Object_, new JValue (native_params)), JniHandleOwnership.TransferLocalRef);
			// After the call, the Java array's elements are copied back into params so any element
			// the Java method replaced is visible to the caller, and then the temporary array's
			// local reference is freed. A null params skips both steps.
			if (@params != null) {
				JNIEnv.CopyArray (native_params, @params);
				JNIEnv.DeleteLocalRef (native_params);
			}
			return __ret;
		}

	}
}
