#region Using Statements


#endregion

namespace Zennerio.Mobile.Api.Android
{
	internal class AssemblyInfo
	{
	}
}
