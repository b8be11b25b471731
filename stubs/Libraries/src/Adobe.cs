// Stand-in for Com.Adobe.Mobile (lifecycle analytics): each call is recorded on the device log.
using Android.App;
using Android.Content;
using Android.StandIn;

namespace Com.Adobe.Mobile
{
    public static class Config
    {
        public static void SetContext(Context context)
        {
            Phone.Log("adobe: setContext " + context?.GetType().FullName);
        }

        public static void CollectLifecycleData(Activity activity)
        {
            Phone.Log("adobe: collectLifecycleData " + activity?.GetType().FullName);
        }

        public static void PauseCollectingLifecycleData()
        {
            Phone.Log("adobe: pauseCollectingLifecycleData");
        }
    }
}
