/*
 * Binds a Java interface whose one method maps a String and a Throwable to a String; Java objects
 * reach .NET through the invoker type named in the registration.
 */
#pragma warning disable 1591

namespace Com.Google.Analytics.Tracking.Android
{
	/// <java-name>
	/// com/google/analytics/tracking/android/ExceptionParser
	/// </java-name>
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/ExceptionParser", "", "Com.Google.Analytics.Tracking.Android.IExceptionParserInvoker")]
	public interface IExceptionParser : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{

		/// <summary>
		/// The JNI signature fixes the argument order: the string comes first, then the throwable.
		/// </summary>
		[global::Android.Runtime.Register ("getDescription", "(Ljava/lang/String;Ljava/lang/Throwable;)Ljava/lang/String;", "GetGetDescription_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Google.Analytics.Tracking.Android.IExceptionParserInvoker, GoogleAnalytics.MonoDroid")]
		string GetDescription (string p0, global::Java.Lang.Throwable p1);

	}
}
