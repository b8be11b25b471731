// Stand-in for Android.OS (looper, handler, bundle, build, process, power), Android.Graphics, Android.Text,
// Android.Util, Android.Webkit, Android.Locations, Android.Net, Android.Media, Android.Database,
// Android.Provider and the framework ids of Android.Resource.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using Android.Content;
using Android.StandIn;

namespace Android
{
    public sealed class Resource
    {
        public sealed class Id
        {
            public const int Content = 16908290;
            public const int Empty = 16908292;
            public const int List = 16908298;
            public const int Tabcontent = 16908305;
            public const int Tabhost = 16908306;
            public const int Tabs = 16908307;
            public const int Text1 = 16908308;
        }

        public sealed class Layout
        {
            public const int SimpleListItem1 = 17367043;
            public const int SimpleSpinnerItem = 17367048;
            public const int SimpleSpinnerDropDownItem = 17367049;
        }

        public sealed class Attribute
        {
            public const int StateFocused = 16842908;
            public const int StateEnabled = 16842910;
            public const int StateSelected = 16842913;
            public const int StatePressed = 16842919;
        }
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> _values;

        public Bundle() { _values = new Dictionary<string, object>(); }

        public Bundle(Bundle b) { _values = new Dictionary<string, object>(b._values); }

        internal void Put(string key, object value) { _values[key] = value; }

        public object Get(string key) => _values.TryGetValue(key, out var v) ? v : null;
        public ICollection<string> KeySet() => _values.Keys.ToList();
        public bool ContainsKey(string key) => _values.ContainsKey(key);
        public bool IsEmpty => _values.Count == 0;
        public int Size() => _values.Count;

        T Read<T>(string key, T defaultValue) => _values.TryGetValue(key, out var v) && v is T t ? t : defaultValue;

        public string GetString(string key) => Read<string>(key, null);
        public string GetString(string key, string defaultValue) => Read(key, defaultValue);
        public bool GetBoolean(string key, bool defaultValue = false) => Read(key, defaultValue);
        public int GetInt(string key, int defaultValue = 0) => Read(key, defaultValue);
        public long GetLong(string key, long defaultValue = 0) => Read(key, defaultValue);
        public double GetDouble(string key, double defaultValue = 0) => Read(key, defaultValue);
        public byte[] GetByteArray(string key) => Read<byte[]>(key, null);

        public void PutString(string key, string value) => Put(key, value);
        public void PutBoolean(string key, bool value) => Put(key, value);
        public void PutInt(string key, int value) => Put(key, value);
        public void PutLong(string key, long value) => Put(key, value);
    }

    public interface IBinder { }

    public class Binder : Java.Lang.Object, IBinder { }

    // The message loop of a thread; the main looper is the app's one UI thread.
    public sealed class Looper : Java.Lang.Object
    {
        static Looper _main;
        [ThreadStatic] static Looper _current;
        readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        Thread _thread;
        int _busy;

        public static Looper MainLooper => _main;

        public static Looper MyLooper() => _current;

        public Thread Thread => _thread;

        internal bool IsCurrentThread => Thread.CurrentThread == _thread;

        /// <summary>
        /// Unlike Android, which makes the calling thread the main looper and throws
        /// IllegalStateException on a second call, this stub starts a new background thread named
        /// main and returns silently if a main looper already exists; an exception from a queued
        /// action goes to Phone.Crash and the loop keeps running.
        /// </summary>
        public static void PrepareMainLooper()
        {
            if (_main != null)
                return;
            var looper = new Looper();
            var started = new ManualResetEventSlim();
            looper._thread = new Thread(() =>
            {
                _current = looper;
                SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(looper));
                started.Set();
                foreach (var action in looper._queue.GetConsumingEnumerable())
                {
                    Interlocked.Exchange(ref looper._busy, 1);
                    try { action(); }
                    catch (Exception e) { Phone.Crash(e); }
                    finally { Interlocked.Exchange(ref looper._busy, 0); LastActive = DateTime.UtcNow; }
                }
            }) { IsBackground = true, Name = "main" };
            looper._thread.Start();
            started.Wait();
            _main = looper;
        }

        internal static DateTime LastActive { get; private set; } = DateTime.UtcNow;

        internal bool IsIdle => _queue.Count == 0 && Volatile.Read(ref _busy) == 0;

        internal void Post(Action action)
        {
            _queue.Add(action);
        }

        // Runs the action on this looper and waits for it; an exception is reported as a crash.
        internal void Send(Action action)
        {
            if (IsCurrentThread)
            {
                action();
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                _queue.Add(() => { try { action(); } finally { done.Set(); } });
                done.Wait();
            }
        }
    }

    sealed class LooperSynchronizationContext : SynchronizationContext
    {
        readonly Looper _looper;
        public LooperSynchronizationContext(Looper looper) { _looper = looper; }
        public override void Post(SendOrPostCallback d, object state) => _looper.Post(() => d(state));
        public override void Send(SendOrPostCallback d, object state) => _looper.Send(() => d(state));
        public override SynchronizationContext CreateCopy() => this;
    }

    public class Handler : Java.Lang.Object
    {
        readonly Looper _looper;

        /// <summary>
        /// Android's parameterless Handler throws when the calling thread has no looper; this stub
        /// falls back to the main looper instead.
        /// </summary>
        public Handler() : this(Looper.MyLooper() ?? Looper.MainLooper) { }

        public Handler(Looper looper) { _looper = looper; }

        public bool Post(Action action)
        {
            _looper.Post(action);
            return true;
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            Timer timer = null;
            timer = new Timer(_ => { timer.Dispose(); _looper.Post(action); }, null, Math.Max(0, delayMillis), Timeout.Infinite);
            return true;
        }
    }

    public enum BuildVersionCodes
    {
        Lollipop = 21,
        M = 23,
        N = 24,
        O = 26,
        P = 28,
        Q = 29,
    }

    /// <summary>
    /// These values are fixed strings rather than read from a device, and SdkInt is always Q.
    /// </summary>
    public class Build : Java.Lang.Object
    {
        public static string Device => "standin";
        public static string Model => "Device stand-in";
        public static string Product => "standin";
        public static string Manufacturer => "stand-in";

        public class VERSION : Java.Lang.Object
        {
            public static string Incremental => "1";
            public static string Release => "10";
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Q;
        }
    }

    public class Process : Java.Lang.Object
    {
        public static int MyPid() => Environment.ProcessId;

        public static void KillProcess(int pid)
        {
            if (pid == MyPid())
                Phone.EndApp();
        }
    }

    [Flags]
    public enum WakeLockFlags
    {
        Partial = 1,
        ScreenDim = 6,
        ScreenBright = 10,
        Full = 26,
    }

    public class PowerManager : Java.Lang.Object
    {
        public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag) => new WakeLock();

        public class WakeLock : Java.Lang.Object
        {
            /// <summary>
            /// Android wake locks are reference-counted by default, so two Acquire calls need two
            /// Release calls and an extra Release throws; here one Release clears IsHeld and never
            /// throws.
            /// </summary>
            public bool IsHeld { get; private set; }
            public void Acquire() { IsHeld = true; }
            public void Release() { IsHeld = false; }
        }
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        readonly int _argb;

        public Color(int argb) { _argb = argb; }
        public Color(int r, int g, int b) : this(r, g, b, 255) { }
        public Color(int r, int g, int b, int a) { _argb = unchecked((a & 0xff) << 24 | (r & 0xff) << 16 | (g & 0xff) << 8 | (b & 0xff)); }

        public byte A => (byte)(_argb >> 24);
        public byte R => (byte)(_argb >> 16);
        public byte G => (byte)(_argb >> 8);
        public byte B => (byte)_argb;

        public int ToArgb() => _argb;

        public static Color Black => new Color(unchecked((int)0xFF000000));
        public static Color White => new Color(unchecked((int)0xFFFFFFFF));
        public static Color Transparent => new Color(0);
        public static Color Red => new Color(unchecked((int)0xFFFF0000));
        public static Color Gray => new Color(unchecked((int)0xFF888888));

        public static implicit operator int(Color c) => c._argb;

        public override string ToString() => "#" + ((uint)_argb).ToString("X8");
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3,
    }

    public class Typeface : Java.Lang.Object
    {
        public static Typeface Default { get; } = new Typeface();
        public static Typeface DefaultBold { get; } = new Typeface();
    }

    public class Bitmap : Java.Lang.Object
    {
        int[] _pixels;

        internal Bitmap(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }

        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            if (width <= 0 || height <= 0)
                throw new Java.Lang.Throwable("width and height must be > 0");
            return new Bitmap(width, height) { _pixels = new int[width * height] };
        }

        int[] Pixels => _pixels ?? (_pixels = new int[Width * Height]);

        public void SetPixel(int x, int y, Color color)
        {
            if (x < 0 || y < 0 || x >= Width || y >= Height)
                throw new Java.Lang.Throwable("x and y must be within the bitmap");
            Pixels[y * Width + x] = color;
        }

        /// <summary>
        /// Unlike Android, which throws IllegalArgumentException for coordinates outside the
        /// bitmap, this has no bounds check: an x of Width or more reads a pixel from a later row,
        /// and an index past the array throws IndexOutOfRangeException.
        /// </summary>
        public int GetPixel(int x, int y) => Pixels[y * Width + x];

        /// <summary>
        /// Android's Recycle frees the pixels so later pixel access fails; this stub does nothing.
        /// </summary>
        public void Recycle() { }

        public sealed class Config : Java.Lang.Object
        {
            Config() { }
            public static Config Argb8888 { get; } = new Config();
            public static Config Rgb565 { get; } = new Config();
        }
    }

    public static class BitmapFactory
    {
        // Reads the size from a PNG or GIF header; other data does not decode (null), as on Android.
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            if (data == null || length < 10)
                return null;
            if (length >= 24 && data[offset] == 0x89 && data[offset + 1] == (byte)'P' && data[offset + 2] == (byte)'N' && data[offset + 3] == (byte)'G')
            {
                int Read(int at) => data[offset + at] << 24 | data[offset + at + 1] << 16 | data[offset + at + 2] << 8 | data[offset + at + 3];
                return new Bitmap(Read(16), Read(20));
            }
            if (data[offset] == (byte)'G' && data[offset + 1] == (byte)'I' && data[offset + 2] == (byte)'F')
                return new Bitmap(data[offset + 6] | data[offset + 7] << 8, data[offset + 8] | data[offset + 9] << 8);
            // A JPEG is not parsed and always gives a 1x1 bitmap, unlike Android, which decodes it
            // at its real size; no format gets its pixel data here, so GetPixel reads 0.
            if (data[offset] == 0xFF && data[offset + 1] == 0xD8)
                return new Bitmap(1, 1);
            return null;
        }
    }
}

namespace Android.Graphics.Drawables
{
    public enum ShapeType
    {
        Rectangle = 0,
        Oval = 1,
        Line = 2,
        Ring = 3,
    }

    public class Drawable : Java.Lang.Object
    {
        internal string Name { get; set; }
        public int Alpha { get; set; } = 255;
        public void SetAlpha(int alpha) { Alpha = alpha; }
        public override string ToString() => Name ?? GetType().Name;
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Color = color; Name = "color " + color; }
        public Color Color { get; }
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; Name = bitmap == null ? "bitmap" : $"bitmap {bitmap.Width}x{bitmap.Height}"; }
        public BitmapDrawable(Android.Content.Res.Resources res, Bitmap bitmap) : this(bitmap) { }
        public Bitmap Bitmap { get; }
    }

    public class GradientDrawable : Drawable
    {
        /// <summary>
        /// The orientation and colors, and every setter below, are ignored, unlike Android, where
        /// they change what is drawn.
        /// </summary>
        public GradientDrawable(Orientation orientation, int[] colors) { Name = "gradient"; }
        public void SetCornerRadii(float[] radii) { }
        public void SetShape(ShapeType shape) { }
        public void SetStroke(int width, Color color) { }
        public void SetColor(int argb) { }

        public enum Orientation
        {
            TopBottom,
            TrBl,
            RightLeft,
            BrTl,
            BottomTop,
            BlTr,
            LeftRight,
            TlBr,
        }
    }

    public class StateListDrawable : Drawable
    {
        readonly List<(int[], Drawable)> _states = new List<(int[], Drawable)>();
        public StateListDrawable() { Name = "state list"; }
        public void AddState(int[] stateSet, Drawable drawable) { _states.Add((stateSet, drawable)); }
    }
}

namespace Android.Text
{
    public interface ISpanned : Java.Lang.ICharSequence { }

    public interface IEditable : Java.Lang.ICharSequence { }

    sealed class SpannedString : Java.Lang.Object, ISpanned
    {
        readonly string _text;
        public SpannedString(string text) { _text = text; }
        public int Length() => _text.Length;
        public override string ToString() => _text;
    }

    sealed class Editable : Java.Lang.Object, IEditable
    {
        readonly string _text;
        public Editable(string text) { _text = text; }
        public int Length() => _text.Length;
        public override string ToString() => _text;
    }

    // Converts HTML to its plain text: line breaks for <br> and block ends, tags dropped, entities decoded.
    public static class Html
    {
        /// <summary>
        /// Unlike Android, the result carries no spans, so bold, links and other styling are lost
        /// and only the text remains.
        /// </summary>
        public static ISpanned FromHtml(string source)
        {
            var s = Regex.Replace(source ?? "", @"\s+", " ");
            s = Regex.Replace(s, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"</(p|div|h[1-6]|li)>", "\n\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<[^>]+>", "");
            s = WebUtility.HtmlDecode(s);
            s = Regex.Replace(s, @" *\n *", "\n").Trim();
            return new SpannedString(s);
        }
    }

    public static class TextUtils
    {
        public enum TruncateAt
        {
            Start,
            Middle,
            End,
            Marquee,
        }

        public static bool IsEmpty(string str) => string.IsNullOrEmpty(str);
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int beforeCount, int afterCount)
        {
            Text = text; Start = start; BeforeCount = beforeCount; AfterCount = afterCount;
        }
        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable) { Editable = editable; }
        public IEditable Editable { get; }
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod { }

    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        public static IMovementMethod Instance { get; } = new LinkMovementMethod();
    }
}

namespace Android.Util
{
    public static class Log
    {
        /// <summary>
        /// Android's Log methods return the number of bytes written; this stub always returns 0.
        /// </summary>
        static int Write(string level, string tag, string msg)
        {
            Phone.Log(level + "/" + tag + ": " + msg);
            return 0;
        }

        public static int Verbose(string tag, string msg) => Write("V", tag, msg);
        public static int Debug(string tag, string msg) => Write("D", tag, msg);
        public static int Info(string tag, string msg) => Write("I", tag, msg);
        public static int Warn(string tag, string msg) => Write("W", tag, msg);
        public static int Error(string tag, string msg) => Write("E", tag, msg);
    }

    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
        Pt = 3,
        In = 4,
        Mm = 5,
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>
        /// Density and screen size are fixed, 2.0 and 720 by 1280, rather than taken from a
        /// display.
        /// </summary>
        internal const float DeviceDensity = 2.0f;
        public float Density { get; } = DeviceDensity;
        public float ScaledDensity { get; } = DeviceDensity;
        public int WidthPixels { get; } = 720;
        public int HeightPixels { get; } = 1280;
    }

    public static class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            switch (unit)
            {
                case ComplexUnitType.Dip: return value * metrics.Density;
                case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
                // Android converts pt, in and mm with the display's xdpi from the metrics; here a
                // fixed 320 dots per inch is used and the metrics are ignored.
                case ComplexUnitType.Pt: return value * 320f / 72f;
                case ComplexUnitType.In: return value * 320f;
                case ComplexUnitType.Mm: return value * 320f / 25.4f;
                default: return value;
            }
        }
    }

    public interface IAttributeSet
    {
        int AttributeCount { get; }
        string GetAttributeName(int index);
        string GetAttributeValue(int index);
        string GetAttributeValue(string namespaceUri, string name);
    }
}

namespace Android.Webkit
{
    public class WebSettings : Java.Lang.Object
    {
        public bool LoadWithOverviewMode { get; set; }
        public bool UseWideViewPort { get; set; }
        public bool JavaScriptEnabled { get; set; }
        public bool BuiltInZoomControls { get; set; }
    }

    public class WebViewClient : Java.Lang.Object { }

    // Records the page it shows; the device lists it as an opened URL.
    public class WebView : Android.Views.ViewGroup
    {
        public WebView(Context context) : base(context) { }
        public WebView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }

        public void SetWebViewClient(WebViewClient client) { }

        public void LoadUrl(string url)
        {
            Url = url;
            Phone.Notice("url", url);
        }
    }
}

namespace Android.Locations
{
    public enum Accuracy
    {
        NoRequirement = 0,
        Fine = 1,
        Coarse = 2,
        Low = 1,
        Medium = 2,
        High = 3,
    }

    public enum Power
    {
        NoRequirement = 0,
        Low = 1,
        Medium = 2,
        High = 3,
    }

    public class Criteria : Java.Lang.Object
    {
        public Accuracy Accuracy { get; set; }
        public bool AltitudeRequired { get; set; }
        public bool BearingRequired { get; set; }
        public bool CostAllowed { get; set; }
        public Power PowerRequirement { get; set; }
        public Accuracy BearingAccuracy { get; set; }
        public Accuracy HorizontalAccuracy { get; set; }
        public Accuracy SpeedAccuracy { get; set; }
        public bool SpeedRequired { get; set; }
        public Accuracy VerticalAccuracy { get; set; }
    }

    public class Location : Java.Lang.Object
    {
        public Location(string provider) { Provider = provider; }
        public string Provider { get; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    // The coarse network provider answers with the last known location of the device settings.
    public class LocationManager : Java.Lang.Object
    {
        public const string NetworkProvider = "network";

        /// <summary>
        /// The criteria and enabledOnly are ignored, so this never returns null, unlike Android
        /// when no provider matches.
        /// </summary>
        public string GetBestProvider(Criteria criteria, bool enabledOnly) => NetworkProvider;

        public Location GetLastKnownLocation(string provider)
        {
            if (provider != NetworkProvider || Phone.Latitude == null || Phone.Longitude == null)
                return null;
            return new Location(provider) { Latitude = Phone.Latitude.Value, Longitude = Phone.Longitude.Value };
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string _text;

        Uri(string text) { _text = text; }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public string Scheme => _text.Contains(':') ? _text.Substring(0, _text.IndexOf(':')) : null;

        public string LastPathSegment => _text.TrimEnd('/').Split('/').LastOrDefault();

        public override string ToString() => _text;

        public override bool Equals(object obj) => obj is Uri u && u._text == _text;

        public override int GetHashCode() => _text.GetHashCode();
    }
}

namespace Android.Media
{
    public class MediaPlayer : Java.Lang.Object
    {
        string _name;

        public static MediaPlayer Create(Context context, int resid)
        {
            var name = ResourceTable.NameOf(resid);
            return name == null ? null : new MediaPlayer { _name = name };
        }

        public bool IsPlaying { get; private set; }

        public void Start()
        {
            IsPlaying = true;
            Phone.Notice("sound", _name);
        }

        public void Stop() { IsPlaying = false; }

        public void Release() { IsPlaying = false; }
    }
}

namespace Android.Database
{
    public interface ICursor : IDisposable
    {
        int Count { get; }
        int Position { get; }
        bool MoveToFirst();
        bool MoveToNext();
        bool MoveToPosition(int position);
        bool IsAfterLast { get; }
        int GetColumnIndex(string columnName);
        string GetString(int columnIndex);
        int GetInt(int columnIndex);
        long GetLong(int columnIndex);
        void Close();
    }

    public abstract class DataSetObserver : Java.Lang.Object
    {
        public virtual void OnChanged() { }
        public virtual void OnInvalidated() { }
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public static class Secure
        {
            public const string AndroidId = "android_id";

            public static string GetString(ContentResolver resolver, string name) => name == AndroidId ? Phone.AndroidId : null;
        }
    }

    public static class ContactsContract
    {
        public static class Contacts
        {
            public static Android.Net.Uri ContentUri { get; } = Android.Net.Uri.Parse("content://com.android.contacts/contacts");
        }

        public static class CommonDataKinds
        {
            public static class Email
            {
                public static Android.Net.Uri ContentUri { get; } = Android.Net.Uri.Parse("content://com.android.contacts/data/emails");

                public static class InterfaceConsts
                {
                    public const string ContactId = "contact_id";
                }
            }
        }
    }
}
