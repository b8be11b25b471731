/*
 * Wraps the Java backup agent com/devicecollector/collectors/PreferencesBackupAgent, which extends
 * Android's BackupAgentHelper, so that C# code can create or subclass it. Construction uses the
 * same two-step JNI pattern as the collector, with the constructor ID cached in id_ctor.
 */
using System;
using Android.Runtime;

namespace Com.Devicecollector.Collectors {
	[global::Android.Runtime.Register ("com/devicecollector/collectors/PreferencesBackupAgent", DoNotGenerateAcw=true)]
	public partial class PreferencesBackupAgent : global::Android.App.Backup.BackupAgentHelper {

		static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/devicecollector/collectors/PreferencesBackupAgent", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PreferencesBackupAgent); }
		}

		protected PreferencesBackupAgent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe PreferencesBackupAgent () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A C# subclass gets a Java peer of its own type, so calls made on the Java side
				// reach the subclass.
				if (GetType () != typeof (PreferencesBackupAgent)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Only exact PreferencesBackupAgent instances use and fill this cached no-argument
				// constructor ID.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
	}
}
