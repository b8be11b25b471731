using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("Zennerio.Mobile.Api.Android")]

namespace Zennerio.Mobile.Api.Android
{
    internal class AssemblyInfo
    {
    }
}
