using CyraNia.F.Services.Event;
using Android.App;

namespace Cyrania
{
    /// <summary>
    /// Analytics hooks; both methods do nothing at present.
    /// </summary>
    public class GAManager
    {
        public static void SendPageView(string page)
        {
        }

        public static void SendEvent(string category, string action, string label, Java.Lang.Long number)
        {
        }
    }
}
