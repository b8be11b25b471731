/*
 * Serves as the process-wide application object, which activities reach through their
 * FsApplication property. The constructor fixes the culture, puts the custom serializer in place
 * before the logic object is created, and gathers the version, device description and device id
 * that it passes to that object. A repeating thread-pool timer then sends the last known coarse
 * location to the logic object every ten minutes. The remaining methods are shared UI helpers.
 * HandleIssues sends API return values to error dialogs, and every dialog helper shows its builder
 * through the given activity's UI thread.
 */
using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Cyrania.Activities.Inventory;
using System;
using System.Globalization;
using System.Threading;
using Zennerio.Mobile.Logic;

namespace Cyrania
{
    [Application]
    public sealed class CyraniaApp : Application
    {
        /// <summary>
        /// Public and mutable, so any screen that reads it sees changes made by any other.
        /// </summary>
        public int[] CommonTicketStateExclusion = { 2, 3, 4, 9 };
        private const string _appTag = "Cyrania";
        private AndroidCustomSerializer _serializer;
        private int _maxNextEventsShown = 3;
        private int _eventFlipInterval = 5000;
        int _dataMatrixCodeSize = 150;
        private PowerManager.WakeLock _wakeLock;

        public CyraniaApp(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            // Sets the culture only on the thread that builds the application object, so number
            // and date formatting there does not follow the device locale.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

            _serializer = new AndroidCustomSerializer();
            // Must run before the logic object is constructed below, so that the object uses this
            // serializer.
            Zennerio.Mobile.Logic.CyraNia.OverrideSerializer(_serializer);
            AppVersion = PackageManager.GetPackageInfo(PackageName, 0).VersionName;
            // Builds one pipe-separated string, for example "DeviceInfo|OS Version:Unix(...)|API
            // Level:...|Device:...|Model(and product):...(...)", which is sent along with DeviceId
            // to the logic object.
            DeviceType = $"DeviceInfo|OS Version:{System.Environment.OSVersion.Platform}({Build.VERSION.Incremental})|API Level:{Build.VERSION.SdkInt}|Device:{Build.Device}|Model(and product):{Build.Model}({Build.Product})";
            DeviceId = Android.Provider.Settings.Secure.GetString(Application.Context.ContentResolver, Android.Provider.Settings.Secure.AndroidId);
            Logic = new Zennerio.Mobile.Logic.CyraNia("https://api.ticketing.example/", "mobileapp", "YOUR_API_PASSWORD", DeviceId, DeviceType);

            BaseWebSiteURL = "https://www.ticketing.example";
            // The event is never signalled, so every wait ends in a timeout. With executeOnlyOnce
            // false, GetLocation therefore runs every ten minutes on a pool thread, and the first
            // run comes ten minutes after start-up rather than at once.
            ThreadPool.RegisterWaitForSingleObject(new AutoResetEvent(false), (state, timedOut) =>
            {
                GetLocation();
            }, "", TimeSpan.FromMinutes(10), false);
        }

        public int MaxNextEventsShown
        {
            get { return _maxNextEventsShown; }
            set { _maxNextEventsShown = value; }
        }

        public int EventFlipInterval
        {
            get { return _eventFlipInterval; }
            set { _eventFlipInterval = value; }
        }

        public int DataMatrixCodeSize
        {
            get { return _dataMatrixCodeSize; }
            set { _dataMatrixCodeSize = value; }
        }

        public string BaseWebSiteURL
        { get; set; }

        public string AppTag => _appTag;

        public string AppVersion { get; private set; }

        public string DeviceId { get; private set; }

        public string DeviceType { get; private set; }

        public APIServers APIServers { get; set; }

        public Zennerio.Mobile.Logic.CyraNia Logic { get; set; }

        public Zennerio.Mobile.Api.Proxy.ICustomSerializer Serializer => _serializer;

        /// <summary>
        /// Uses the last location cached by the best enabled coarse, low-power provider rather than
        /// asking for a new fix. A missing manager, provider or location stops quietly with a
        /// warning, and the stored coordinates stay as they were.
        /// </summary>
        public void GetLocation()
        {
            try
            {
                var mLocationManager = ApplicationContext.GetSystemService(LocationService) as LocationManager;
                var mCriteriaForLocationService = new Criteria()
                {
                    Accuracy = Accuracy.Coarse,
                    AltitudeRequired = false,
                    BearingRequired = false,
                    CostAllowed = false,
                    PowerRequirement = Power.Low,
                    BearingAccuracy = Accuracy.NoRequirement,
                    HorizontalAccuracy = Accuracy.NoRequirement,
                    SpeedAccuracy = Accuracy.NoRequirement,
                    SpeedRequired = false,
                    VerticalAccuracy = Accuracy.NoRequirement
                };

                if (mLocationManager == null)
                {
                    Log.Warn(AppTag, "Couldnt get a location manager");
                    return;
                }

                // Passing true limits the choice to enabled providers, so null here usually means
                // location is switched off.
                string locationProvider = mLocationManager.GetBestProvider(mCriteriaForLocationService, true);

                if (locationProvider == null)
                {
                    Log.Warn(AppTag, "Couldnt get a location provider");
                    return;
                }

                var location = mLocationManager.GetLastKnownLocation(locationProvider);

                if (location == null)
                {
                    Log.Warn(AppTag, "Couldnt get a location");
                    return;
                }

                Logic.SetGeoCoordinates(location.Latitude, location.Longitude);

            }
            catch (global::System.Exception ex)
            {
                // Any exception, for example a missing location permission, is logged and
                // swallowed, so the timer callback keeps running on later ticks.
                Log.Error(AppTag, ex.Message);
            }
        }

        /// <summary>
        /// Only NetworkIssue and Unauthorized get specific dialogs, and every other value gets the
        /// generic error. killActivity has no effect in the Unauthorized case, because that path
        /// always restarts at HomeActivity.
        /// </summary>
        public void HandleIssues(Android.Content.Context context, Activity activity, Zennerio.Mobile.Api.ReturnValues.ReturnLookups value, bool killActivity = false)
        {
            switch (value)
            {
                case Zennerio.Mobile.Api.ReturnValues.ReturnLookups.NetworkIssue:
                    {
                        ShowNetworkIssueDialog(context, activity, killActivity);
                        break;
                    }
                case Zennerio.Mobile.Api.ReturnValues.ReturnLookups.Unauthorized:
                    {
                        ShowUnauthorizedDialog(context, activity);
                        break;
                    }
                default:
                    {
                        ShowUnknownErrorDialog(context, activity, killActivity);
                        break;
                    }
            }
        }

        /// <summary>
        /// Scrolls so the view's top edge sits topOffset pixels below the top of the scroll area.
        /// For example, Top 400 and offset 100 scroll to y 300. Nothing happens if any argument is
        /// null.
        /// </summary>
        public void ScrollToFocusOnView(Activity activity, ScrollView scrollView, Android.Views.View view, int topOffset)
        {
            if (activity != null && scrollView != null && view != null)
            {
                activity.RunOnUiThread(() =>
                {
                    scrollView.SmoothScrollTo(0, view.Top - topOffset);
                    view.RequestFocus();
                });
            }
        }

        /// <summary>
        /// Each dialog method builds, shows and disposes its own builder, so dialogs asked for in
        /// quick succession do not meet.
        /// </summary>
        public void ShowGeneralYesNoDialog(Android.Content.Context context, Activity activity, string message, EventHandler<DialogClickEventArgs> okayAction, EventHandler<DialogClickEventArgs> cancelAction, string title = "CyraNia Message", string okButtonText = "OK", string cancelButtonText = "CANCEL")
        {
            // The builder is bound to context, while activity is used only to reach the UI thread,
            // so both should normally be the same live activity.
            var dialogBuildObj = new AlertDialog.Builder(context);
            dialogBuildObj.SetTitle(title);
            dialogBuildObj.SetMessage(message);
            dialogBuildObj.SetPositiveButton(okButtonText, (dlgSender, dlgEvt) =>
            {
                // Both actions are invoked without a null check, so callers must pass handlers for
                // both buttons.
                okayAction.Invoke(dlgSender, dlgEvt);
                dialogBuildObj.Dispose();
            });
            dialogBuildObj.SetNegativeButton(cancelButtonText, (dlgSender, dlgEvt) =>
            {
                cancelAction.Invoke(dlgSender, dlgEvt);
                dialogBuildObj.Dispose();
            });

            // With a null activity the dialog is never shown and its actions never run.
            if (activity != null)
            {
                activity.RunOnUiThread(() =>
                {
                    dialogBuildObj.Show();
                });
            }
        }

        public void ShowExceptionDialog(Android.Content.Context context, Activity activity, string message, bool killActivity = false)
        {
            var dialogBuildObj = new AlertDialog.Builder(context);
            dialogBuildObj.SetTitle("Error...");
            dialogBuildObj.SetMessage(message);
            // killActivity is applied only when OK is pressed, so the activity stays open while
            // the error is on screen.
            dialogBuildObj.SetPositiveButton("OK", (c, e) =>
            {
                if (killActivity && activity != null)
                {
                    activity.Finish();
                }
                dialogBuildObj.Dispose();
            });

            if (activity != null)
            {
                activity.RunOnUiThread(() =>
                {
                    dialogBuildObj.Show();
                });
            }
        }

        public void ShowToast(Android.Content.Context context, string message)
        {
            // Does not marshal to the UI thread, unlike the dialog helpers, so callers must
            // already be on it.
            Toast.MakeText(context, message, ToastLength.Long).Show();
        }

        public void ShowUnauthorizedDialog(Android.Content.Context context, Activity activity)
        {
            // The logout happens at once, before and regardless of whether the dialog is shown.
            Logic.Logout();

            var dialogBuildObj = new AlertDialog.Builder(context);
            dialogBuildObj.SetTitle("Authorization problem...");
            dialogBuildObj.SetMessage("It looks like this mobile device is no longer authorized to perform this action. Please login again to proceed.");
            dialogBuildObj.SetPositiveButton("OK", (c, e) =>
            {
                var intent = new Android.Content.Intent(context, typeof(HomeActivity));
                // ClearTask with NewTask empties the back stack, so after login the user cannot go
                // Back into screens that need the old session.
                intent.AddFlags(Android.Content.ActivityFlags.ClearTask | Android.Content.ActivityFlags.NewTask);
                context.StartActivity(intent);
            });

            if (activity != null)
            {
                activity.RunOnUiThread(() =>
                {
                    dialogBuildObj.Show();
                });
            }
        }

        private void ShowNetworkIssueDialog(Android.Content.Context context, Activity activity, bool killActivity = false)
        {
            ShowExceptionDialog(context, activity, "Unable to connect to our servers. Please check your data connection.", killActivity);
        }

        private void ShowUnknownErrorDialog(Android.Content.Context context, Activity activity, bool killActivity = false)
        {
            ShowExceptionDialog(context, activity, "We're sorry. Something went wrong and we havent been able to determine what it is yet. The information has been sent to our team for analysis. Please try again later", killActivity);
        }
    }
}
