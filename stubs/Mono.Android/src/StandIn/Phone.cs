// Stand-in for the phone's system side (activity manager, window manager, notification and log services):
// the task's activity stack, open dialogs, popups and toasts, the device settings and the data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

[assembly: InternalsVisibleTo("Device")]
[assembly: InternalsVisibleTo("Libraries")]

namespace Android.StandIn
{
    // A screen of another app shown over this one (the browser or the contact picker).
    public sealed class ExternalScreen
    {
        internal ExternalScreen(string kind, string url, Activity caller, int requestCode)
        {
            Kind = kind; Url = url; Caller = caller; RequestCode = requestCode;
        }
        public string Kind { get; }
        public string Url { get; }
        internal Activity Caller { get; }
        internal int RequestCode { get; }
    }

    public sealed class Contact
    {
        public string Name { get; set; }
        public string Email { get; set; }
    }

    public static class Phone
    {
        static readonly object _lock = new object();
        static readonly List<string> _notices = new List<string>();
        static readonly List<string> _log = new List<string>();

        // Device settings.
        public static string DataDir { get; set; } = Path.Combine(Path.GetTempPath(), "standin-device");
        public static string LatestStoreVersion { get; set; }
        public static double? Latitude { get; set; }
        public static double? Longitude { get; set; }
        public static List<Contact> Contacts { get; } = new List<Contact>();

        public static Application Application { get; internal set; }
        public static bool AppEnded { get; private set; }

        // The task: activities and screens of other apps, the top is last.
        internal static readonly List<object> Stack = new List<object>();
        internal static readonly List<Dialog> Dialogs = new List<Dialog>();
        internal static readonly List<PopupWindow> Popups = new List<PopupWindow>();

        internal static Context BootContext { get; } = new Context();

        public static object Top => Stack.LastOrDefault();

        public static void Notice(string kind, string text)
        {
            lock (_lock) _notices.Add(kind + ": " + text);
            Log(kind + ": " + text);
        }

        public static List<string> TakeNotices()
        {
            lock (_lock)
            {
                var list = _notices.ToList();
                _notices.Clear();
                return list;
            }
        }

        public static void Log(string line)
        {
            lock (_lock)
            {
                _log.Add(line);
                try
                {
                    Directory.CreateDirectory(DataDir);
                    File.AppendAllText(Path.Combine(DataDir, "device.log"), DateTime.Now.ToString("HH:mm:ss.fff ") + line + Environment.NewLine);
                }
                catch (IOException) { }
            }
        }

        public static List<string> LogLines
        {
            get { lock (_lock) return _log.ToList(); }
        }

        /// <summary>
        /// Unlike Android, which ends the process on an uncaught exception, this method unwraps
        /// reflection wrappers down to the first exception that is not a TargetInvocationException
        /// with an inner one, records a crash notice and the full trace in the log, and leaves the
        /// stack and AppEnded as they are.
        /// </summary>
        public static void Crash(Exception e)
        {
            while (e is System.Reflection.TargetInvocationException && e.InnerException != null)
                e = e.InnerException;
            Notice("crash", e.GetType().FullName + ": " + e.Message);
            Log(e.ToString());
        }

        public static string AndroidId
        {
            get
            {
                var file = Path.Combine(DataDir, "android_id");
                if (!File.Exists(file))
                {
                    Directory.CreateDirectory(DataDir);
                    File.WriteAllText(file, Guid.NewGuid().ToString("N").Substring(0, 16));
                }
                return File.ReadAllText(file).Trim();
            }
        }

        // Starts the application class, then the launcher activity, on the main looper.
        public static void Boot(Type applicationType, Type launcherType)
        {
            ResourceTable.AppAssembly = applicationType?.Assembly ?? launcherType.Assembly;
            Looper.PrepareMainLooper();
            Looper.MainLooper.Send(() =>
            {
                Application = applicationType == null ? new Application()
                    : (Application)Activator.CreateInstance(applicationType, IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer);
                Application.OnCreate();
                var intent = new Intent(Intent.ActionMain);
                intent.AddCategory(Intent.CategoryLauncher);
                intent.SetClass(Application, launcherType);
                Launch(null, intent, -1);
            });
        }

        public static void EndApp()
        {
            AppEnded = true;
            Looper.MainLooper.Post(() =>
            {
                foreach (var a in Stack.OfType<Activity>().Reverse().ToList())
                    a.MoveTo(ActivityState.Destroyed);
                Stack.Clear();
                Dialogs.Clear();
                Popups.Clear();
                Notice("app", "process ended");
            });
        }

        internal static void StartActivity(Context from, Intent intent, int requestCode)
        {
            var caller = from as Activity;
            Looper.MainLooper.Post(() => Launch(caller, intent, requestCode));
        }

        static Activity TopActivity => Stack.LastOrDefault() as Activity;

        static void Launch(Activity caller, Intent intent, int requestCode)
        {
            if (AppEnded)
                return;
            var type = intent.ComponentType;
            var top = Stack.LastOrDefault();
            if (type == null)
            {
                OpenExternal(caller, intent, requestCode);
                return;
            }
            var flags = intent.Flags;
            if ((flags & ActivityFlags.ReorderToFront) != 0)
            {
                var existing = Stack.OfType<Activity>().LastOrDefault(a => a.GetType() == type && !a.IsFinishing);
                if (existing != null)
                {
                    if (existing == top)
                        return;
                    (top as Activity)?.MoveTo(ActivityState.Started);
                    Stack.Remove(existing);
                    Stack.Add(existing);
                    existing.Intent = intent;
                    existing.MoveTo(ActivityState.Resumed);
                    (top as Activity)?.MoveTo(ActivityState.Created);
                    return;
                }
            }
            var cleared = new List<object>();
            if ((flags & ActivityFlags.ClearTask) != 0 && (flags & ActivityFlags.NewTask) != 0)
                cleared.AddRange(Stack);
            else if ((flags & ActivityFlags.ClearTop) != 0)
            {
                var index = Stack.FindLastIndex(o => o.GetType() == type);
                if (index >= 0)
                    cleared.AddRange(Stack.Skip(index));
            }

            var activity = (Activity)Activator.CreateInstance(type);
            activity.Attach(intent, null, requestCode >= 0 ? caller : null, requestCode);
            (top as Activity)?.MoveTo(ActivityState.Started);
            Stack.Add(activity);
            activity.MoveTo(ActivityState.Created);
            if (!activity.IsFinishing && Stack.LastOrDefault() == activity)
                activity.MoveTo(ActivityState.Resumed);
            foreach (var old in cleared)
            {
                Stack.Remove(old);
                (old as Activity)?.MoveTo(ActivityState.Destroyed);
            }
            if (top is Activity previous && Stack.Contains(previous) && !previous.IsFinishing)
            {
                previous.MoveTo(ActivityState.Created);
                if ((previous.Intent.Flags & ActivityFlags.NoHistory) != 0)
                    previous.Finish();
            }
        }

        static void OpenExternal(Activity caller, Intent intent, int requestCode)
        {
            ExternalScreen screen;
            if (intent.Action == Intent.ActionView && intent.Data != null)
            {
                Notice("url", intent.Data.ToString());
                screen = new ExternalScreen("browser", intent.Data.ToString(), null, -1);
            }
            else if (intent.Action == Intent.ActionPick && intent.Data != null && intent.Data.ToString() == Android.Provider.ContactsContract.Contacts.ContentUri.ToString())
            {
                screen = new ExternalScreen("contacts", intent.Data.ToString(), caller, requestCode);
            }
            else
            {
                // Android's startActivity throws ActivityNotFoundException when no app matches the
                // intent; here no exception reaches the caller, because the launch was already
                // posted to the main looper, and only this notice and its log line record the
                // miss.
                Notice("intent", "no app handles " + intent.Action + " " + intent.Data);
                return;
            }
            var top = TopActivity;
            top?.MoveTo(ActivityState.Started);
            Stack.Add(screen);
            top?.MoveTo(ActivityState.Created);
        }

        // Leaves a screen of another app: the contact picker answers with the contact picked, or cancels.
        internal static void CloseExternal(ExternalScreen screen, int picked)
        {
            Stack.Remove(screen);
            if (screen.Caller != null && screen.RequestCode >= 0)
            {
                Intent data = null;
                if (picked >= 0)
                    data = new Intent().SetData(Android.Net.Uri.Parse(screen.Url + "/" + (picked + 1)));
                screen.Caller.PendingResults.Add((screen.RequestCode, picked >= 0 ? Result.Ok : Result.Canceled, data));
            }
            TopActivity?.MoveTo(ActivityState.Resumed);
        }

        internal static void Finish(Activity activity)
        {
            Looper.MainLooper.Post(() => Remove(activity));
        }

        static void Remove(Activity activity)
        {
            if (!Stack.Contains(activity))
            {
                activity.MoveTo(ActivityState.Destroyed);
                return;
            }
            var wasTop = Stack.LastOrDefault() == activity;
            activity.MoveTo(ActivityState.Started);
            Stack.Remove(activity);
            if (activity.ResultTo != null)
                activity.ResultTo.PendingResults.Add((activity.RequestCode, activity.ResultCode, activity.ResultData));
            if (wasTop)
                TopActivity?.MoveTo(ActivityState.Resumed);
            activity.MoveTo(ActivityState.Destroyed);
            if (Stack.Count == 0)
                Notice("app", "no activity left: the launcher shows");
        }

        // The Back and Menu keys go to the current tab's activity first, then to the top activity.
        public static void Key(Android.Views.Keycode code)
        {
            var top = Stack.LastOrDefault();
            if (top is ExternalScreen screen)
            {
                if (code == Android.Views.Keycode.Back)
                    CloseExternal(screen, -1);
                return;
            }
            if (top is Activity activity)
            {
                var e = new Android.Views.KeyEvent(Android.Views.KeyEventActions.Down, code);
                var child = (activity as ActivityGroup)?.CurrentActivity;
                if (child != null && child.OnKeyDown(code, e))
                    return;
                activity.OnKeyDown(code, e);
            }
        }
    }
}
