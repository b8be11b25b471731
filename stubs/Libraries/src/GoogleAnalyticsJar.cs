// Stand-in for the Java side of the Google Analytics v2 Android jar (com.google.analytics.tracking.android:
// EasyTracker and Tracker), reached by the 002_Com binding through the JNI stand-in. Hits are not sent anywhere:
// each one is printed on the device log (tag GAV2).
using Android.Content;
using Android.StandIn;

namespace Libraries.GoogleAnalytics
{
    [JavaStandIn("com/google/analytics/tracking/android/EasyTracker")]
    public sealed class EasyTracker
    {
        static readonly EasyTracker _instance = new EasyTracker();
        static readonly Tracker _noop = new NoopTracker();

        Context _context;
        Tracker _tracker;

        public static EasyTracker getInstance() => _instance;

        // Until a context is set there is no tracker to send with: hits go to a tracker that drops them.
        public static Tracker getTracker() => _instance._tracker ?? _noop;

        public void setContext(Context context)
        {
            if (context == null || _tracker != null)
                return;
            _context = context;
            _tracker = new Tracker(context.PackageName);
        }
    }

    [JavaStandIn("com/google/analytics/tracking/android/Tracker")]
    public class Tracker
    {
        readonly string _appName;

        public Tracker(string appName) { _appName = appName; }

        public virtual void sendView(string screen)
        {
            Android.Util.Log.Info("GAV2", "hit appview app=" + _appName + " screen=" + screen);
        }

        public virtual void sendEvent(string category, string action, string label, long? value)
        {
            Android.Util.Log.Info("GAV2", "hit event app=" + _appName + " category=" + category + " action=" + action
                + " label=" + label + (value.HasValue ? " value=" + value.Value : ""));
        }
    }

    [JavaStandIn("com/google/analytics/tracking/android/EasyTracker$NoopTracker")]
    public sealed class NoopTracker : Tracker
    {
        public NoopTracker() : base(null) { }

        public override void sendView(string screen) { }

        public override void sendEvent(string category, string action, string label, long? value) { }
    }
}
