using CyraNia.F.Services.Event;
using Android.App;
using Com.Google.Analytics.Tracking.Android;

namespace Cyrania
{
    /// <summary>
    /// Analytics hooks: page views and events go to the Google Analytics tracker.
    /// </summary>
    public class GAManager
    {
        static GAManager()
        {
            // The tracker sends only once it has the application's context.
            EasyTracker.Instance.SetContext(Application.Context);
        }

        public static void SendPageView(string page)
        {
            EasyTracker.Tracker.SendView(page);
        }

        public static void SendEvent(string category, string action, string label, Java.Lang.Long number = null)
        {
            EasyTracker.Tracker.SendEvent(category, action, label, number);
        }
    }
}
