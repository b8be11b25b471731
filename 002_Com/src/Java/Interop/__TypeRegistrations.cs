/*
 * Hands the type manager empty package and converter arrays, and maps a Java type name to a
 * managed Type through string mappings.
 */
using System;
using Android.Runtime;

namespace Java.Interop {

	internal class __TypeRegistrations {

		public __TypeRegistrations ()
		{
		}

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new string [0], new global::System.Converter<string, global::System.Type> [0]);
		}

		static global::System.Type Lookup (string [] mappings, string javaType)
		{
			string managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			if (managedType == null)
				return null;
			// Type.GetType also returns null when the name does not resolve.
			return global::System.Type.GetType (managedType);
		}
	}
}
