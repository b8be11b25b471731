using System.Runtime.CompilerServices;

namespace Zennerio.Mobile.Api.Android
{
	internal class AssemblyInfo
	{
	}
}
