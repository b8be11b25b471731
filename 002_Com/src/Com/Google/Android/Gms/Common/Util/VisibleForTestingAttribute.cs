using System;
using Android.Runtime;

namespace Com.Google.Android.Gms.Common.Util {

	/// <summary>
	/// The Java annotation name must match the bound Java annotation exactly, since the binding
	/// runtime maps this attribute to that name. The class itself carries no members or state.
	/// </summary>
	[global::Android.Runtime.AnnotationAttribute("com.google.android.gms.common.util.VisibleForTesting")]
	/// <summary>
	///        <para>Methods, constructors, and fields with scope annotated as VisibleForTesting should be more visible than
	///  originally intended to enable testing. VisibleForTesting indicates that the scope of a method, variable,
	///  constructor, or class has been purposefully made more visible to aid testing code. VisibleForTesting annotations
	///  are also intended to provide guidance on testing expectations and limitations for the annotated code segment.</para>
	/// </summary>
	/// <java-name>
	/// com/google/android/gms/common/util/VisibleForTesting
	/// </java-name>
	public class VisibleForTestingAttribute : global::System.Attribute {
		public VisibleForTestingAttribute ()
		{
		}
	}
}
