/*
 * Lets managed code receive collector status callbacks as C# events. A Java peer object implements
 * the listener interface and forwards each of its three callbacks to a matching handler field.
 * Each call is wrapped in an EventArgs type that carries the callback's arguments. The sender
 * given at construction is passed as the event sender on every call.
 */
using System;
using Android.Runtime;

namespace Com.Devicecollector.Collectors
{
	/// <summary>
	/// Carries the three arguments of an error callback, the collector kind, its soft error code
	/// and the Java exception, exposed unchanged as P0, P1 and P2.
	/// </summary>
	public class CollectorErrorEventArgs : global::System.EventArgs
	{
		public CollectorErrorEventArgs (global::Com.Devicecollector.Collectors.CollectorEnum p0, global::Com.Devicecollector.Collectors.SoftErrorCode p1, global::Java.Lang.Exception p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}

		global::Com.Devicecollector.Collectors.CollectorEnum p0;
		public global::Com.Devicecollector.Collectors.CollectorEnum P0 {
			get { return p0; }
		}

		global::Com.Devicecollector.Collectors.SoftErrorCode p1;
		public global::Com.Devicecollector.Collectors.SoftErrorCode P1 {
			get { return p1; }
		}

		global::Java.Lang.Exception p2;
		public global::Java.Lang.Exception P2 {
			get { return p2; }
		}
	}

	/// <summary>
	/// Carries the collector kind of a start callback as P0.
	/// </summary>
	public class CollectorStartEventArgs : global::System.EventArgs
	{
		public CollectorStartEventArgs (global::Com.Devicecollector.Collectors.CollectorEnum p0)
		{
			this.p0 = p0;
		}

		global::Com.Devicecollector.Collectors.CollectorEnum p0;
		public global::Com.Devicecollector.Collectors.CollectorEnum P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Carries the collector kind of a success callback as P0.
	/// </summary>
	public class CollectorSuccessEventArgs : global::System.EventArgs
	{
		public CollectorSuccessEventArgs (global::Com.Devicecollector.Collectors.CollectorEnum p0)
		{
			this.p0 = p0;
		}

		global::Com.Devicecollector.Collectors.CollectorEnum p0;
		public global::Com.Devicecollector.Collectors.CollectorEnum P0 {
			get { return p0; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/devicecollector/collectors/CollectorStatusListenerImplementor")]
	internal sealed class ICollectorStatusListenerImplementor : global::Java.Lang.Object, global::Com.Devicecollector.Collectors.ICollectorStatusListener {
		object sender;

		public EventHandler<CollectorErrorEventArgs> OnCollectorErrorHandler;
		public EventHandler<CollectorStartEventArgs> OnCollectorStartHandler;
		public EventHandler<CollectorSuccessEventArgs> OnCollectorSuccessHandler;

		/// <summary>
		/// StartCreateInstance creates the Java peer of the registered class and hands its local
		/// reference to the base constructor. FinishCreateInstance then runs the Java no-argument
		/// constructor on that Handle.
		/// </summary>
		public ICollectorStatusListenerImplementor (object sender) :
			base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/devicecollector/collectors/CollectorStatusListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public void OnCollectorError (global::Com.Devicecollector.Collectors.CollectorEnum p0, global::Com.Devicecollector.Collectors.SoftErrorCode p1, global::Java.Lang.Exception p2)
		{
			// The handler is read into a local first, so a handler removed by another thread
			// between the null check and the call cannot cause a NullReferenceException. With no
			// handler attached, the callback does nothing.
			var __h = OnCollectorErrorHandler;
			if (__h != null)
				__h (sender, new CollectorErrorEventArgs (p0, p1, p2));
		}

		public void OnCollectorStart (global::Com.Devicecollector.Collectors.CollectorEnum p0)
		{
			// Same local-copy guard as the error callback.
			var __h = OnCollectorStartHandler;
			if (__h != null)
				__h (sender, new CollectorStartEventArgs (p0));
		}

		public void OnCollectorSuccess (global::Com.Devicecollector.Collectors.CollectorEnum p0)
		{
			// Same local-copy guard as the error callback.
			var __h = OnCollectorSuccessHandler;
			if (__h != null)
				__h (sender, new CollectorSuccessEventArgs (p0));
		}

		/// <summary>
		/// True only when none of the three handlers is set; value must not be null.
		/// </summary>
		internal static bool __IsEmpty (ICollectorStatusListenerImplementor value)
		{
			return value.OnCollectorErrorHandler == null && value.OnCollectorStartHandler == null && value.OnCollectorSuccessHandler == null;
		}

	}
}
