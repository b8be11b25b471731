// The phone stand-in: starts the app as Android would and runs the user's commands against the Android
// stand-in, answering with what the screen shows. Used by Program (stdin/stdout) and by the tests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.OS;
using Android.StandIn;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace Device
{
    public sealed class Device
    {
        public const int QuietMilliseconds = 400;
        public const int SettleLimitMilliseconds = 10000;

        public Device(DeviceSettings settings = null)
        {
            Settings = settings ?? DeviceSettings.Load();
        }

        public DeviceSettings Settings { get; }

        public bool Quit { get; private set; }

        public List<string> Log => Phone.LogLines;

        // Maps the URLs, points the app's stores at the data folder, then starts the [Application] class
        // and the MainLauncher activity of the app assembly.
        public string Start(string appAssembly = "Cyrania.App")
        {
            var data = Settings.DataDir ?? Path.Combine(Path.GetTempPath(), "cyrania-device");
            Directory.CreateDirectory(data);
            Phone.DataDir = data;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(data, "xdg"));
            foreach (var m in Settings.ResolvedMap())
                WebRequest.RegisterPrefix(m.Key, new Redirect(m.Key, m.Value));
            Phone.LatestStoreVersion = Settings.LatestStoreVersion;
            Phone.Latitude = Settings.Latitude;
            Phone.Longitude = Settings.Longitude;
            Phone.Contacts.Clear();
            Phone.Contacts.AddRange(Settings.Contacts);

            // Loaded from its file: the build's dependency list files Cyrania.App under the same key as CyraNia.
            var file = Path.Combine(AppContext.BaseDirectory, appAssembly + ".dll");
            var assembly = File.Exists(file) ? Assembly.LoadFrom(file) : Assembly.Load(appAssembly);
            var types = assembly.GetTypes();
            var app = types.FirstOrDefault(t => t.GetCustomAttribute<ApplicationAttribute>(false) != null);
            var launcher = types.FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>(false)?.MainLauncher == true)
                ?? throw new InvalidOperationException("No activity with MainLauncher = true in " + appAssembly);
            Phone.Boot(app, launcher);
            Settle();
            return Screen();
        }

        // Runs one command; an action answers with the screen after the app has settled.
        public string Run(string command)
        {
            var line = (command ?? "").Trim();
            if (line.Length == 0)
                return "";
            var parts = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            var verb = parts[0].ToLowerInvariant();
            string Arg(int i) => parts.Length > i ? parts[i] : throw new ArgumentException("usage: " + Usage(verb));
            try
            {
                switch (verb)
                {
                    case "screen":
                        return Screen();
                    case "quit":
                        Quit = true;
                        return "bye";
                    case "wait":
                        Thread.Sleep(int.Parse(Arg(1)));
                        Settle();
                        return Screen();
                    case "tap": return Act(() => Tap(Arg(1)));
                    case "type": return Act(() => TypeText(Arg(1), parts.Length > 2 ? parts[2] : ""));
                    case "pick": return Act(() => Pick(Arg(1), int.Parse(Arg(2))));
                    case "check": return Act(() => Check(Arg(1)));
                    case "dialog": return Act(() => PressDialog(line.Substring(parts[0].Length).Trim()));
                    case "tab": return Act(() => Tab(Arg(1)));
                    case "back": return Act(Back);
                    case "menu": return Act(() => Phone.Key(Keycode.Menu));
                    case "pull": return Act(() => Pull(Arg(1)));
                    default:
                        return "error: unknown command " + verb + "; commands: screen, tap ID, type ID TEXT, pick ID N, check ID, dialog TEXT, tab TAG, back, menu, pull ID, wait MS, quit";
                }
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException || e is InvalidOperationException)
            {
                return "error: " + e.Message;
            }
        }

        static string Usage(string verb)
        {
            switch (verb)
            {
                case "type": return "type ID TEXT";
                case "pick": return "pick ID N";
                case "wait": return "wait MS";
                default: return verb + " ID";
            }
        }

        string Act(Action action)
        {
            if (Phone.AppEnded)
                return "error: the app has ended";
            Exception error = null;
            Looper.MainLooper.Send(() =>
            {
                try { action(); }
                catch (InvalidOperationException e) { error = e; }
                catch (ArgumentException e) { error = e; }
            });
            if (error != null)
                return "error: " + error.Message;
            Settle();
            return Screen();
        }

        // Waits until the main looper has been idle for a while (background work may still run: use wait).
        public void Settle()
        {
            var start = DateTime.UtcNow;
            var idleSince = DateTime.UtcNow;
            while ((DateTime.UtcNow - start).TotalMilliseconds < SettleLimitMilliseconds)
            {
                Thread.Sleep(25);
                if (!Looper.MainLooper.IsIdle)
                    idleSince = DateTime.UtcNow;
                else if ((DateTime.UtcNow - idleSince).TotalMilliseconds >= QuietMilliseconds)
                    return;
            }
        }

        // ---- what the user can reach -------------------------------------------------------------------

        static Activity TopActivity => Phone.Top as Activity;

        static IEnumerable<Dialog> OpenDialogs => Phone.Dialogs.Where(d => d.OwnerActivity == null || Phone.Stack.Contains(d.OwnerActivity)
            || Phone.Stack.Contains(d.OwnerActivity.Parent ?? d.OwnerActivity)).ToList();

        // A popup lives in its owner's window, so it shows only while that activity (or its tab host) is on top.
        static IEnumerable<PopupWindow> OpenPopups => Phone.Popups.Where(p => p.Owner == null || p.Owner == TopActivity
            || p.Owner.Parent == TopActivity).ToList();

        static IEnumerable<View> Roots()
        {
            foreach (var p in OpenPopups.Reverse())
                if (p.ContentView != null)
                    yield return p.ContentView;
            if (TopActivity != null)
                yield return TopActivity.Window.DecorView;
        }

        internal static IEnumerable<View> Visible(View view)
        {
            if (view.Visibility != ViewStates.Visible)
                yield break;
            yield return view;
            if (view is ViewAnimator animator && !(view is ScrollView))
            {
                if (animator.CurrentView != null)
                    foreach (var v in Visible(animator.CurrentView))
                        yield return v;
                yield break;
            }
            if (view is ViewGroup group)
                foreach (var child in group.Children.ToList())
                    foreach (var v in Visible(child))
                        yield return v;
        }

        static string IdName(View v)
        {
            if (v.Id == -1 || v.Id == 0)
                return null;
            var name = ResourceTable.NameOf(v.Id);
            if (name == null)
                return "#" + v.Id;
            return name.StartsWith("android:") ? name.Substring(8).ToLowerInvariant() : name;
        }

        // ID is an id name, or the text of a view that has no id; "ID#N" takes the N-th match (from 0).
        static View Find(string spec)
        {
            var index = 0;
            var hash = spec.LastIndexOf('#');
            if (hash > 0 && int.TryParse(spec.Substring(hash + 1), out var n))
            {
                index = n;
                spec = spec.Substring(0, hash);
            }
            var matches = Roots().SelectMany(Visible)
                .Where(v => IdName(v) == spec || (IdName(v) == null && v is TextView t && t.Text == spec)).ToList();
            if (matches.Count <= index)
                throw new ArgumentException("no view " + spec + (index > 0 ? "#" + index : "") + " on the screen");
            return matches[index];
        }

        static void NotBehindDialog()
        {
            if (OpenDialogs.Any())
                throw new InvalidOperationException("a dialog is open: answer it with 'dialog TEXT' or 'back'");
        }

        static void Tap(string spec)
        {
            NotBehindDialog();
            var view = Find(spec);
            if (!view.Enabled)
                throw new InvalidOperationException(spec + " is disabled");
            var row = RowOf(view);
            if (view.HasClickHandler || view is CompoundButton || row == null)
            {
                view.PerformClick();
                return;
            }
            row.Value.List.ClickRow(row.Value.Position);
        }

        // The list row that holds a view, if any.
        static (ListView List, int Position)? RowOf(View view)
        {
            for (var v = view; v != null; v = v.Parent as View)
                if (v.Parent is ListView list)
                    return (list, list.Children.ToList().IndexOf(v));
            return null;
        }

        static void TypeText(string spec, string text)
        {
            NotBehindDialog();
            var view = Find(spec);
            if (!view.Enabled)
                throw new InvalidOperationException(spec + " is disabled");
            switch (view)
            {
                case SeekBar seek: seek.Drag(int.Parse(text)); break;
                case EditText edit: edit.Text = text; break;
                default: throw new InvalidOperationException(spec + " is a " + view.GetType().Name + ", not a text field");
            }
        }

        static void Pick(string spec, int n)
        {
            if (Phone.Top is ExternalScreen screen && screen.Kind == "contacts")
            {
                if (n < 0 || n >= Phone.Contacts.Count)
                    throw new ArgumentException("no contact " + n);
                Phone.CloseExternal(screen, n);
                return;
            }
            NotBehindDialog();
            var view = Find(spec);
            switch (view)
            {
                case AbsSpinner spinner:
                    if (n < 0 || n >= spinner.Count)
                        throw new ArgumentException(spec + " has no item " + n);
                    spinner.SetSelection(n);
                    break;
                case ListView list:
                    if (n < 0 || n >= list.ChildCount)
                        throw new ArgumentException(spec + " has no row " + n);
                    list.ClickRow(n);
                    break;
                default: throw new InvalidOperationException(spec + " is a " + view.GetType().Name + ", not a list or spinner");
            }
        }

        static void Check(string spec)
        {
            NotBehindDialog();
            var view = Find(spec);
            if (!(view is CompoundButton button))
                throw new InvalidOperationException(spec + " is a " + view.GetType().Name + ", not a check box or toggle");
            if (!button.Enabled)
                throw new InvalidOperationException(spec + " is disabled");
            button.PerformClick();
        }

        static void PressDialog(string text)
        {
            foreach (var d in OpenDialogs.Reverse().OfType<AlertDialog>())
            {
                var b = d.Buttons.FirstOrDefault(x => string.Equals(x.Text, text, StringComparison.OrdinalIgnoreCase));
                if (b.Text != null)
                {
                    d.Press(b.Which);
                    return;
                }
            }
            throw new ArgumentException("no dialog button " + text);
        }

        static void Tab(string tag)
        {
            NotBehindDialog();
            var host = Roots().SelectMany(Visible).OfType<TabHost>().FirstOrDefault()
                ?? throw new InvalidOperationException("no tabs on the screen");
            if (!host.Tabs.Any(t => t.Tag == tag))
                throw new ArgumentException("no tab " + tag + "; tabs: " + string.Join(", ", host.Tabs.Select(t => t.Tag)));
            host.SetCurrentTabByTag(tag);
        }

        // Back closes an open dialog (when it may be cancelled) or the menu popup first, like Android.
        static void Back()
        {
            var dialog = OpenDialogs.LastOrDefault();
            if (dialog != null)
            {
                if (dialog.Cancelable)
                    dialog.Cancel();
                return;
            }
            var popup = OpenPopups.LastOrDefault();
            if (popup != null)
            {
                popup.Dismiss();
                return;
            }
            Phone.Key(Keycode.Back);
        }

        static void Pull(string spec)
        {
            NotBehindDialog();
            var view = Find(spec) as PullToRefresharp.Android.Widget.ListView
                ?? throw new InvalidOperationException(spec + " cannot be pulled to refresh");
            view.Pull();
        }

        // ---- what the screen shows ---------------------------------------------------------------------

        public string Screen()
        {
            string text = null;
            Looper.MainLooper.Send(() => text = Render());
            return text;
        }

        static string Render()
        {
            var sb = new StringBuilder();
            var top = Phone.Top;
            if (Phone.AppEnded)
                sb.AppendLine("== (the app has ended) ==");
            else if (top == null)
                sb.AppendLine("== (launcher: no activity of the app) ==");
            else if (top is ExternalScreen screen)
            {
                if (screen.Kind == "contacts")
                {
                    sb.AppendLine("== contact picker ==");
                    for (int i = 0; i < Phone.Contacts.Count; i++)
                        sb.AppendLine($"  #{i} {Phone.Contacts[i].Name} <{Phone.Contacts[i].Email}>");
                }
                else
                    sb.AppendLine("== browser: " + screen.Url + " ==");
            }
            else if (top is Activity activity)
            {
                sb.AppendLine("== " + activity.GetType().FullName + " ==");
                RenderView(sb, activity.Window.DecorView, 0);
            }
            foreach (var p in OpenPopups)
            {
                sb.AppendLine("-- menu --");
                if (p.ContentView != null)
                    RenderView(sb, p.ContentView, 1);
            }
            foreach (var d in OpenDialogs)
            {
                var alert = d as AlertDialog;
                if (d is ProgressDialog)
                {
                    sb.AppendLine("-- progress: " + alert.Message + " --");
                    continue;
                }
                sb.AppendLine("-- dialog --");
                if (alert?.Title != null)
                    sb.AppendLine("  title: " + alert.Title);
                if (alert?.Message != null)
                    sb.AppendLine("  " + Quote(alert.Message, 2000));
                if (alert?.CustomView != null)
                    RenderView(sb, alert.CustomView, 1);
                if (alert != null && alert.Buttons.Count > 0)
                    sb.AppendLine("  " + string.Join(" ", alert.Buttons.Select(b => "[" + b.Text + "]")));
            }
            foreach (var n in Phone.TakeNotices())
                sb.AppendLine("** " + n);
            return sb.ToString().TrimEnd('\n', '\r');
        }

        static string Quote(string s, int max = 300)
        {
            s = (s ?? "").Replace("\r", "").Replace("\n", "\\n");
            if (s.Length > max)
                s = s.Substring(0, max) + "...";
            return "\"" + s + "\"";
        }

        static void RenderView(StringBuilder sb, View view, int depth)
        {
            if (view.Visibility != ViewStates.Visible)
                return;
            var indent = new string(' ', depth * 2);
            var id = IdName(view);
            var line = Describe(view, id);
            if (line != null)
            {
                sb.AppendLine(indent + line);
                depth++;
                indent = new string(' ', depth * 2);
            }
            if (view is Spinner || view is WebView)
                return;
            if (view is ListView list)
            {
                for (int i = 0; i < list.ChildCount; i++)
                {
                    var row = list.GetChildAt(i);
                    if (row.Visibility != ViewStates.Visible)
                        continue;
                    sb.AppendLine(indent + "row " + i + ":");
                    RenderView(sb, row, depth + 1);
                }
                return;
            }
            if (view is TabHost host)
            {
                sb.AppendLine(indent + "tabs: " + string.Join(" ", host.Tabs.Select((t, i) => i == host.CurrentTab ? "[" + t.Tag + "]" : t.Tag)));
                var child = (host.Context as ActivityGroup)?.CurrentActivity;
                if (child != null)
                {
                    sb.AppendLine(indent + "-- tab " + host.CurrentTabTag + ": " + child.GetType().FullName + " --");
                    RenderView(sb, child.Window.DecorView, depth);
                }
                return;
            }
            if (view is ViewAnimator animator)
            {
                if (animator.CurrentView != null)
                    RenderView(sb, animator.CurrentView, depth);
                return;
            }
            if (view is ViewGroup group)
                foreach (var c in group.Children.ToList())
                    RenderView(sb, c, depth);
        }

        static string Describe(View view, string id)
        {
            var type = view.GetType().Name;
            var state = new List<string>();
            if (!view.Enabled)
                state.Add("disabled");
            switch (view)
            {
                case Spinner spinner:
                    var items = new List<string>();
                    for (int i = 0; i < spinner.Count; i++)
                        items.Add(TextOf(spinner.Adapter.GetView(i, null, spinner)));
                    var selected = spinner.SelectedItemPosition;
                    return $"{id ?? "-"} Spinner {(selected >= 0 && selected < items.Count ? Quote(items[selected]) : "(none)")} item {selected} of: {string.Join(" | ", items.Select(x => Quote(x, 80)))}" + Flags(state);
                case WebView web:
                    return $"{id ?? "-"} WebView url: {web.Url}";
                case ListView list:
                    return $"{id ?? "-"} {type} {list.Count} items" + Flags(state);
                case TabHost _:
                case TabWidget _:
                    return null;
                case CompoundButton button:
                    return $"{id ?? "-"} {type} {Quote(button.Text)} [{(button.Checked ? "x" : " ")}]" + Flags(state);
                case EditText edit:
                    if (edit.Text.Length == 0 && edit.Hint != null)
                        state.Add("hint " + Quote(edit.Hint));
                    return $"{id ?? "-"} {type} {Quote(edit.Text)}" + Flags(state);
                case TextView text:
                    if (text.TypefaceStyle == Android.Graphics.TypefaceStyle.Bold)
                        state.Add("bold");
                    if (id == null && text.Text.Length == 0)
                        return null;
                    return $"{id ?? "-"} {type} {Quote(text.Text)}" + Flags(state);
                case SeekBar seek:
                    return $"{id ?? "-"} SeekBar {seek.Progress} of {seek.Max}" + Flags(state);
                case ImageView image:
                    if (id == null)
                        return null;
                    if (image.Drawable != null)
                        state.Add("image " + image.Drawable);
                    return $"{id} {type}" + Flags(state);
                case ViewFlipper flipper:
                    return $"{id ?? "-"} ViewFlipper page {flipper.DisplayedChild + 1} of {flipper.ChildCount}" + (flipper.IsFlipping ? " flipping" : "");
            }
            if (id == null || id == "content")
                return null;
            return $"{id} {type}" + Flags(state);
        }

        static string Flags(List<string> state) => state.Count == 0 ? "" : " (" + string.Join(", ", state) + ")";

        static string TextOf(View view)
        {
            if (view is TextView t)
                return t.Text;
            return string.Join(" ", Visible(view).OfType<TextView>().Select(x => x.Text).Where(x => x.Length > 0));
        }

        // Sends a request for a mapped URL to its target instead, keeping the rest of the URL.
        sealed class Redirect : IWebRequestCreate
        {
            readonly string _from, _to;

            public Redirect(string from, string to)
            {
                _from = from;
                _to = to;
            }

            public WebRequest Create(Uri uri)
            {
                var text = uri.OriginalString;
                var rest = text.StartsWith(_from, StringComparison.OrdinalIgnoreCase) ? text.Substring(_from.Length) : uri.PathAndQuery.TrimStart('/');
                return WebRequest.CreateHttp(new Uri(_to + rest));
            }
        }
    }
}
