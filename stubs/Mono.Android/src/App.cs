// Stand-in for Android.App: Application, Activity (with its lifecycle driven by the phone stand-in),
// ActivityGroup/TabActivity/ListActivity, dialogs and the manifest attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.StandIn;
using Android.Views;
using Android.Widget;

namespace Android.StandIn
{
    internal enum ActivityState { Initial, Created, Started, Resumed, Destroyed }
}

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        FirstUser = 1,
        Ok = -1,
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public string Name { get; set; }
        public bool NoHistory { get; set; }
        public bool ClearTaskOnLaunch { get; set; }
        public bool Exported { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public string Name { get; set; }
        public bool Debuggable { get; set; }
        public bool AllowBackup { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string DataHost { get; set; }
        public string DataPath { get; set; }
        public string DataMimeType { get; set; }
        public string Label { get; set; }
        public int Priority { get; set; }
    }

    public class Application : ContextWrapper
    {
        public Application() { }

        public Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public static Context Context => (Context)Phone.Application ?? Phone.BootContext;

        public virtual void OnCreate() { }

        public virtual void OnTerminate() { }
    }

    public class Activity : ContextThemeWrapper
    {
        Window _window;
        internal ActivityState State = ActivityState.Initial;
        bool _stopped;
        internal Activity ResultTo;
        internal int RequestCode = -1;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        internal readonly List<(int Code, Result Result, Intent Data)> PendingResults = new List<(int, Result, Intent)>();

        public Activity() { }

        public Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal void Attach(Intent intent, Activity parent, Activity resultTo, int requestCode)
        {
            Intent = intent;
            Parent = parent;
            ResultTo = resultTo;
            RequestCode = requestCode;
        }

        public Intent Intent { get; set; }

        public Activity Parent { get; private set; }

        public Application Application => Phone.Application;

        public bool IsFinishing { get; private set; }

        public bool IsDestroyed => State == ActivityState.Destroyed;

        public Window Window => _window ?? (_window = new Window(this));

        public LayoutInflater LayoutInflater => LayoutInflater.From(this);

        /// <summary>
        /// Only stores the value; on Android, setting the requested orientation can rotate the
        /// screen and recreate the activity.
        /// </summary>
        public ScreenOrientation RequestedOrientation { get; set; }

        public string Title { get; set; }

        public ActivityAttribute Manifest => (ActivityAttribute)Attribute.GetCustomAttribute(GetType(), typeof(ActivityAttribute));

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnContentChanged() { }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        /// <summary>
        /// The back key runs OnBackPressed on key down here, while Android only starts tracking the
        /// key on down and calls onBackPressed on key up.
        /// </summary>
        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                OnBackPressed();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Always returns true and changes nothing, whereas Android applies the feature to the
        /// window and throws once content has been added.
        /// </summary>
        public bool RequestWindowFeature(WindowFeatures featureId)
        {
            return true;
        }

        public virtual void SetContentView(int layoutResID)
        {
            var content = ContentFrame;
            content.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, content, true);
            OnContentChanged();
        }

        public virtual void SetContentView(View view)
        {
            var content = ContentFrame;
            content.RemoveAllViews();
            content.AddView(view);
            OnContentChanged();
        }

        internal ViewGroup ContentFrame => (ViewGroup)Window.DecorView.FindViewById(Android.Resource.Id.Content);

        internal bool HasContent => ContentFrame.ChildCount > 0;

        public View FindViewById(int id)
        {
            return Window.DecorView.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return View.Cast<T>(FindViewById(id), id);
        }

        public void RunOnUiThread(Action action)
        {
            if (Looper.MainLooper.IsCurrentThread)
                action();
            else
                Looper.MainLooper.Post(action);
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            Phone.StartActivity(this, intent, requestCode);
        }

        public void SetResult(Result resultCode)
        {
            ResultCode = resultCode;
            ResultData = null;
        }

        public void SetResult(Result resultCode, Intent data)
        {
            ResultCode = resultCode;
            ResultData = data;
        }

        public virtual void Finish()
        {
            if (Parent != null)
            {
                Parent.FinishFromChild(this);
                return;
            }
            if (IsFinishing)
                return;
            IsFinishing = true;
            Phone.Finish(this);
        }

        public virtual void FinishFromChild(Activity child)
        {
            Finish();
        }

        internal virtual IEnumerable<Activity> Children => Enumerable.Empty<Activity>();

        internal virtual Activity CurrentChild => null;

        // Moves the activity one lifecycle step at a time to the target state; a group's current child follows.
        internal void MoveTo(ActivityState target)
        {
            if (State == ActivityState.Destroyed)
                return;
            if (target == ActivityState.Destroyed)
            {
                if (State > ActivityState.Created)
                    MoveTo(ActivityState.Created);
                foreach (var child in Children.ToList())
                    child.MoveTo(ActivityState.Destroyed);
                var created = State != ActivityState.Initial;
                State = ActivityState.Destroyed;
                if (created)
                    OnDestroy();
                // Dialogs and popups still open when the activity is destroyed are dropped without
                // a word; Android logs a leaked window for such a dialog.
                Phone.Dialogs.RemoveAll(d => d.OwnerActivity == this);
                Phone.Popups.RemoveAll(p => p.Owner == this);
                return;
            }
            while (State < target && State != ActivityState.Destroyed)
            {
                switch (State)
                {
                    case ActivityState.Initial:
                        State = ActivityState.Created;
                        // The saved state is always null here, while Android passes the saved
                        // Bundle when it recreates an activity.
                        OnCreate(null);
                        break;
                    case ActivityState.Created:
                        State = ActivityState.Started;
                        if (_stopped)
                            OnRestart();
                        OnStart();
                        break;
                    case ActivityState.Started:
                        State = ActivityState.Resumed;
                        var results = PendingResults.ToList();
                        PendingResults.Clear();
                        foreach (var r in results)
                            OnActivityResult(r.Code, r.Result, r.Data);
                        OnResume();
                        break;
                }
                CurrentChild?.MoveTo(State);
            }
            while (State > target)
            {
                foreach (var child in Children.ToList())
                    if (child.State > State - 1)
                        child.MoveTo(State - 1);
                switch (State)
                {
                    case ActivityState.Resumed:
                        State = ActivityState.Started;
                        OnPause();
                        break;
                    case ActivityState.Started:
                        State = ActivityState.Created;
                        _stopped = true;
                        OnStop();
                        break;
                }
            }
        }
    }

    // Runs child activities inside a parent (the tabs of a TabActivity).
    public class LocalActivityManager : Java.Lang.Object
    {
        readonly Activity _parent;
        readonly Dictionary<string, Activity> _activities = new Dictionary<string, Activity>();

        internal LocalActivityManager(Activity parent)
        {
            _parent = parent;
        }

        public Activity CurrentActivity { get; private set; }

        internal IEnumerable<Activity> Activities => _activities.Values;

        public Activity GetActivity(string id)
        {
            return _activities.TryGetValue(id, out var a) ? a : null;
        }

        public Window StartActivity(string id, Intent intent)
        {
            var previous = CurrentActivity;
            // An id that is already running is reused with its old intent; Android compares the
            // new intent and can recreate the activity or deliver the intent to OnNewIntent.
            if (!_activities.TryGetValue(id, out var activity) || activity.IsDestroyed)
            {
                activity = (Activity)Activator.CreateInstance(intent.ComponentType);
                activity.Attach(intent, _parent, null, -1);
                _activities[id] = activity;
            }
            if (previous != null && previous != activity && previous.State > ActivityState.Started)
                previous.MoveTo(ActivityState.Started);
            CurrentActivity = activity;
            var state = _parent.State == ActivityState.Destroyed ? ActivityState.Created : _parent.State;
            if (state < ActivityState.Created)
                state = ActivityState.Created;
            activity.MoveTo(state);
            return activity.Window;
        }
    }

    public class ActivityGroup : Activity
    {
        LocalActivityManager _manager;

        public LocalActivityManager LocalActivityManager => _manager ?? (_manager = new LocalActivityManager(this));

        public Activity CurrentActivity => LocalActivityManager.CurrentActivity;

        internal override IEnumerable<Activity> Children => LocalActivityManager.Activities;

        internal override Activity CurrentChild => LocalActivityManager.CurrentActivity;
    }

    public class TabActivity : ActivityGroup
    {
        public TabHost TabHost
        {
            get
            {
                var host = FindViewById(Android.Resource.Id.Tabhost) as TabHost;
                if (host == null)
                {
                    host = new TabHost(this) { Id = Android.Resource.Id.Tabhost };
                    SetContentView(host);
                }
                return host;
            }
        }

        public TabWidget TabWidget => TabHost.TabWidget;
    }

    public class ListActivity : Activity
    {
        ListView _hooked;

        public ListView ListView
        {
            get
            {
                var list = FindViewById(Android.Resource.Id.List) as ListView;
                if (list == null)
                {
                    var frame = new FrameLayout(this);
                    frame.AddView(new ListView(this) { Id = Android.Resource.Id.List });
                    SetContentView(frame);
                    list = (ListView)FindViewById(Android.Resource.Id.List);
                }
                if (list != _hooked)
                {
                    _hooked = list;
                    list.ItemClick += (sender, e) => OnListItemClick(list, e.View, e.Position, e.Id);
                }
                return list;
            }
        }

        public IListAdapter ListAdapter
        {
            get => ListView.Adapter as IListAdapter;
            set => ListView.Adapter = value;
        }

        protected virtual void OnListItemClick(ListView l, View v, int position, long id) { }
    }

    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        public Dialog(Context context)
        {
            Context = context;
            OwnerActivity = context as Activity;
        }

        /// <summary>
        /// The theme id is ignored here, while Android styles the dialog with it.
        /// </summary>
        public Dialog(Context context, int themeResId) : this(context) { }

        public Context Context { get; }

        public Activity OwnerActivity { get; set; }

        public bool IsShowing => Phone.Dialogs.Contains(this);

        internal bool Cancelable { get; set; } = true;

        internal bool CanceledOnTouchOutside { get; set; } = true;

        public void SetCancelable(bool flag) { Cancelable = flag; }

        public void SetCanceledOnTouchOutside(bool cancel) { CanceledOnTouchOutside = cancel; }

        public virtual void Show()
        {
            if (!Phone.Dialogs.Contains(this))
                Phone.Dialogs.Add(this);
        }

        public void Dismiss()
        {
            Phone.Dialogs.Remove(this);
        }

        public void Cancel()
        {
            // Only dismisses here; on Android a cancel also notifies a cancel listener set on the
            // dialog.
            Dismiss();
        }

        /// <summary>
        /// Removes the dialog just as Dismiss does, whereas Android only hides its window and keeps
        /// the dialog for a later Show.
        /// </summary>
        public void Hide()
        {
            Dismiss();
        }
    }

    public class AlertDialog : Dialog
    {
        internal readonly List<(int Which, string Text, EventHandler<DialogClickEventArgs> Handler)> Buttons = new List<(int, string, EventHandler<DialogClickEventArgs>)>();

        protected internal AlertDialog(Context context) : base(context) { }

        internal string Title { get; set; }

        internal string Message { get; set; }

        internal View CustomView { get; set; }

        public void SetMessage(string message) { Message = message; }

        public void SetTitle(string title) { Title = title; }

        // Pressing a button runs its handler, then dismisses the dialog.
        internal void Press(int which)
        {
            var b = Buttons.First(x => x.Which == which);
            b.Handler?.Invoke(this, new DialogClickEventArgs(which));
            Dismiss();
        }

        public class Builder : Java.Lang.Object
        {
            readonly Context _context;
            string _title, _message;
            bool _cancelable = true;
            View _view;
            readonly List<(int, string, EventHandler<DialogClickEventArgs>)> _buttons = new List<(int, string, EventHandler<DialogClickEventArgs>)>();

            public Builder(Context context) { _context = context; }

            /// <summary>
            /// The theme id is ignored, unlike Android, where the built dialog uses it.
            /// </summary>
            public Builder(Context context, int themeResId) : this(context) { }

            public Context Context => _context;

            public Builder SetTitle(string title) { _title = title; return this; }
            public Builder SetTitle(int titleId) { _title = _context.GetString(titleId); return this; }
            public Builder SetMessage(string message) { _message = message; return this; }
            public Builder SetMessage(int messageId) { _message = _context.GetString(messageId); return this; }
            public Builder SetMessage(Java.Lang.ICharSequence message) { _message = message?.ToString(); return this; }
            public Builder SetCancelable(bool cancelable) { _cancelable = cancelable; return this; }
            public Builder SetView(View view) { _view = view; return this; }

            Builder Button(int which, string text, EventHandler<DialogClickEventArgs> handler)
            {
                _buttons.RemoveAll(b => b.Item1 == which);
                _buttons.Add((which, text, handler));
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Button((int)DialogButtonType.Positive, text, handler);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Button((int)DialogButtonType.Negative, text, handler);
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => Button((int)DialogButtonType.Neutral, text, handler);

            public AlertDialog Create()
            {
                var dialog = new AlertDialog(_context) { Title = _title, Message = _message, CustomView = _view };
                dialog.SetCancelable(_cancelable);
                dialog.Buttons.AddRange(_buttons.OrderBy(b => b.Item1 == (int)DialogButtonType.Positive ? 0 : b.Item1 == (int)DialogButtonType.Neutral ? 1 : 2));
                return dialog;
            }

            public AlertDialog Show()
            {
                var dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }

        /// <summary>
        /// The theme is ignored here, while Android applies it to the progress dialog.
        /// </summary>
        public ProgressDialog(Context context, int theme) : base(context) { }

        public new void SetMessage(string message) { Message = message; }
    }
}
