/*
 * Exposes a Java broadcast receiver to managed code. Each managed instance wraps a Java object
 * handle, and OnReceive passes the context and intent straight to the Java implementation through
 * JNI. The class reference and the method IDs are looked up once and then kept in static fields.
 */
using System;
using Android.Runtime;
namespace Com.Google.Analytics.Tracking.Android
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='CampaignTrackingReceiver']"
	[global::Android.Runtime.RegisterAttribute ("com/google/analytics/tracking/android/CampaignTrackingReceiver", DoNotGenerateAcw=true)]
	public sealed class CampaignTrackingReceiver : global::Android.Content.BroadcastReceiver {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass fills java_class_handle on first use and returns the stored reference
				// afterwards, so every member below shares one class lookup.
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/CampaignTrackingReceiver", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CampaignTrackingReceiver); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the reference it is given.
		/// </summary>
		internal CampaignTrackingReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='CampaignTrackingReceiver']/constructor[@name='CampaignTrackingReceiver' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public CampaignTrackingReceiver ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java peer already exists, for example when Java created
			// the object first, so a second instance must not be made.
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (CampaignTrackingReceiver)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// The no-argument constructor ID is resolved once. StartCreateInstance then allocates
			// the Java object and FinishCreateInstance runs its constructor on it.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_onReceive_Landroid_content_Context_Landroid_content_Intent_;
		[global::Android.Runtime.RegisterAttribute ("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "")]
		public override unsafe void OnReceive (global::Android.Content.Context p0, global::Android.Content.Intent p1)
		{
			if (id_onReceive_Landroid_content_Context_Landroid_content_Intent_ == IntPtr.Zero)
				id_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNIEnv.GetMethodID (class_ref, "onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V");
			// A plain virtual call on the Java object, so the Java onReceive body does the work;
			// the empty connector in the attribute gives Java no route back into managed code.
			JNIEnv.CallVoidMethod (Handle,  id_onReceive_Landroid_content_Context_Landroid_content_Intent_, new JValue (p0), new JValue (p1));
		}

	}
}
