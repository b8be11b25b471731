// Stand-in for Android.Content (Context, Intent, shared preferences, content resolver, dialog interface),
// Android.Content.PM (package manager, manifest enums) and Android.Content.Res (resources, styled attributes).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Database;
using Android.OS;
using Android.Runtime;
using Android.StandIn;
using Android.Util;
using Android.Views;

namespace Android.Content
{
    /// <summary>
    /// Imitates the Android content classes on the desktop. Contexts hand out process-wide
    /// singletons for resources, the package manager and the content resolver. Intents keep their
    /// extras in a Bundle. Preferences are held in memory per name and rewritten to an XML file
    /// under the phone's data folder on each commit. The content resolver answers only the contacts
    /// and email URIs, built from the phone's contact list.
    /// </summary>
    [Flags]
    public enum ActivityFlags
    {
        NoHistory = 0x40000000,
        SingleTop = 0x20000000,
        NewTask = 0x10000000,
        MultipleTask = 0x08000000,
        ClearTop = 0x04000000,
        ReorderToFront = 0x00020000,
        NoAnimation = 0x00010000,
        ClearTask = 0x00008000,
    }

    public enum FileCreationMode
    {
        Private = 0,
        WorldReadable = 1,
        WorldWriteable = 2,
        Append = 32768,
        MultiProcess = 4,
    }

    public enum DialogButtonType
    {
        Positive = -1,
        Negative = -2,
        Neutral = -3,
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public interface IDialogInterface
    {
        void Cancel();
        void Dismiss();
    }

    public class Context : Java.Lang.Object
    {
        public const string LayoutInflaterService = "layout_inflater";
        public const string LocationService = "location";
        public const string InputMethodService = "input_method";
        public const string PowerService = "power";

        public Context() { }

        public Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context ApplicationContext => (Context)Phone.Application ?? Phone.BootContext;

        public Resources Resources => Resources.Instance;

        public PackageManager PackageManager => PackageManager.Instance;

        public string PackageName => PackageManager.Manifest.PackageName;

        public ContentResolver ContentResolver => ContentResolver.Instance;

        /// <summary>
        /// Does nothing in this stub, whereas Android applies the given theme to views inflated and
        /// attributes resolved afterwards.
        /// </summary>
        public virtual void SetTheme(int resid) { }

        public string GetString(int resId) => Resources.GetString(resId);

        public string GetString(int resId, params Java.Lang.Object[] formatArgs) => Resources.GetString(resId, formatArgs);

        public virtual void StartActivity(Intent intent)
        {
            Phone.StartActivity(this, intent, -1);
        }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case LayoutInflaterService: return LayoutInflater.From(this);
                case LocationService: return new Android.Locations.LocationManager();
                case InputMethodService: return new Android.Views.InputMethods.InputMethodManager();
                case PowerService: return new Android.OS.PowerManager();
            }
            return null;
        }

        /// <summary>
        /// The mode is ignored here, so every mode opens the same shared file, whereas Android
        /// throws a SecurityException for the world-readable and world-writeable modes on recent
        /// versions.
        /// </summary>
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return SharedPreferences.Get(name);
        }

        /// <summary>
        /// Only values written on the element itself are found here, whereas Android also falls
        /// back to the context's theme and default styles for attributes missing from the set.
        /// </summary>
        public TypedArray ObtainStyledAttributes(IAttributeSet set, int[] attrs)
        {
            return new TypedArray(ResourceTable.StyleableAttributeNames(attrs), set);
        }
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper() { }

        public ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionPick = "android.intent.action.PICK";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";

        Bundle _extras;
        readonly List<string> _categories = new List<string>();

        public Intent() { }

        public Intent(string action) { Action = action; }

        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }

        public Intent(Context packageContext, Type type) { ComponentType = type; }

        internal Type ComponentType { get; private set; }

        public string Action { get; set; }

        public Android.Net.Uri Data { get; set; }

        public ActivityFlags Flags { get; set; }

        public ICollection<string> Categories => _categories;

        public Bundle Extras => _extras == null ? null : new Bundle(_extras);

        public Intent SetClass(Context packageContext, Type type) { ComponentType = type; return this; }
        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent AddCategory(string category) { _categories.Add(category); return this; }

        Intent Put(string name, object value)
        {
            (_extras ?? (_extras = new Bundle())).Put(name, value);
            return this;
        }

        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, bool value) => Put(name, value);
        public Intent PutExtra(string name, int value) => Put(name, value);
        public Intent PutExtra(string name, long value) => Put(name, value);
        public Intent PutExtra(string name, double value) => Put(name, value);
        public Intent PutExtra(string name, float value) => Put(name, value);
        public Intent PutExtra(string name, byte[] value) => Put(name, value?.ToArray());
        public Intent PutExtra(string name, string[] value) => Put(name, value?.ToArray());
        public Intent PutExtras(Bundle extras) { foreach (var k in extras.KeySet()) Put(k, extras.Get(k)); return this; }

        public bool HasExtra(string name) => _extras != null && _extras.ContainsKey(name);
        public string GetStringExtra(string name) => _extras?.GetString(name);
        public bool GetBooleanExtra(string name, bool defaultValue) => _extras != null ? _extras.GetBoolean(name, defaultValue) : defaultValue;
        public int GetIntExtra(string name, int defaultValue) => _extras != null ? _extras.GetInt(name, defaultValue) : defaultValue;
        public long GetLongExtra(string name, long defaultValue) => _extras != null ? _extras.GetLong(name, defaultValue) : defaultValue;
        public double GetDoubleExtra(string name, double defaultValue) => _extras != null ? _extras.GetDouble(name, defaultValue) : defaultValue;
        public byte[] GetByteArrayExtra(string name) => _extras?.GetByteArray(name);
        public string[] GetStringArrayExtra(string name) => _extras?.Get(name) as string[];
    }

    public interface ISharedPreferences
    {
        bool Contains(string key);
        bool GetBoolean(string key, bool defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        float GetFloat(string key, float defValue);
        string GetString(string key, string defValue);
        IDictionary<string, object> All { get; }
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor Remove(string key);
        ISharedPreferencesEditor Clear();
        bool Commit();
        void Apply();
    }

    // A preferences file in the device's data folder, in Android's XML format.
    sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferences> _open = new Dictionary<string, SharedPreferences>();
        readonly string _file;
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public static SharedPreferences Get(string name)
        {
            lock (_open)
            {
                if (!_open.TryGetValue(name, out var p))
                    _open[name] = p = new SharedPreferences(Path.Combine(Phone.DataDir, "shared_prefs", name + ".xml"));
                return p;
            }
        }

        SharedPreferences(string file)
        {
            _file = file;
            if (!File.Exists(file))
                return;
            foreach (var e in XDocument.Load(file).Root.Elements())
            {
                var key = (string)e.Attribute("name");
                var v = (string)e.Attribute("value");
                switch (e.Name.LocalName)
                {
                    case "boolean": _values[key] = bool.Parse(v); break;
                    case "int": _values[key] = int.Parse(v); break;
                    case "long": _values[key] = long.Parse(v); break;
                    case "float": _values[key] = float.Parse(v, System.Globalization.CultureInfo.InvariantCulture); break;
                    case "string": _values[key] = e.Value; break;
                }
            }
        }

        T Read<T>(string key, T defValue)
        {
            lock (_values)
                return _values.TryGetValue(key, out var v) ? (T)v : defValue;
        }

        public bool Contains(string key) { lock (_values) return _values.ContainsKey(key); }
        public bool GetBoolean(string key, bool defValue) => Read(key, defValue);
        public int GetInt(string key, int defValue) => Read(key, defValue);
        public long GetLong(string key, long defValue) => Read(key, defValue);
        public float GetFloat(string key, float defValue) => Read(key, defValue);
        public string GetString(string key, string defValue) => Read(key, defValue);
        public IDictionary<string, object> All { get { lock (_values) return new Dictionary<string, object>(_values); } }
        public ISharedPreferencesEditor Edit() => new Editor(this);

        void Write(Dictionary<string, object> changes, bool clear)
        {
            lock (_values)
            {
                if (clear)
                    _values.Clear();
                foreach (var c in changes)
                {
                    if (c.Value == null)
                        _values.Remove(c.Key);
                    else
                        _values[c.Key] = c.Value;
                }
                var root = new XElement("map");
                foreach (var v in _values)
                {
                    switch (v.Value)
                    {
                        case bool b: root.Add(new XElement("boolean", new XAttribute("name", v.Key), new XAttribute("value", b ? "true" : "false"))); break;
                        case int i: root.Add(new XElement("int", new XAttribute("name", v.Key), new XAttribute("value", i))); break;
                        case long l: root.Add(new XElement("long", new XAttribute("name", v.Key), new XAttribute("value", l))); break;
                        case float f: root.Add(new XElement("float", new XAttribute("name", v.Key), new XAttribute("value", f.ToString(System.Globalization.CultureInfo.InvariantCulture)))); break;
                        case string s: root.Add(new XElement("string", new XAttribute("name", v.Key), s)); break;
                    }
                }
                Directory.CreateDirectory(Path.GetDirectoryName(_file));
                new XDocument(root).Save(_file);
            }
        }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences _prefs;
            readonly Dictionary<string, object> _changes = new Dictionary<string, object>();
            bool _clear;

            public Editor(SharedPreferences prefs) { _prefs = prefs; }

            ISharedPreferencesEditor Put(string key, object value) { _changes[key] = value; return this; }
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
            public ISharedPreferencesEditor PutFloat(string key, float value) => Put(key, value);
            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
            public ISharedPreferencesEditor Remove(string key) => Put(key, null);
            public ISharedPreferencesEditor Clear() { _clear = true; return this; }
            /// <summary>
            /// A failed file write surfaces here as an exception from Write, whereas Android's
            /// commit reports failure by returning false.
            /// </summary>
            public bool Commit() { _prefs.Write(_changes, _clear); return true; }
            /// <summary>
            /// Writes to disk synchronously here, whereas Android updates memory at once and writes
            /// the file in the background.
            /// </summary>
            public void Apply() { Commit(); }
        }
    }

    // Answers the queries of the app: the contacts of the device settings and the secure settings.
    public class ContentResolver : Java.Lang.Object
    {
        internal static readonly ContentResolver Instance = new ContentResolver();

        public ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            var text = uri?.ToString() ?? "";
            var contacts = Android.Provider.ContactsContract.Contacts.ContentUri.ToString();
            var emails = Android.Provider.ContactsContract.CommonDataKinds.Email.ContentUri.ToString();
            if (text.StartsWith(contacts + "/") && int.TryParse(text.Substring(contacts.Length + 1), out var id) && id >= 1 && id <= Phone.Contacts.Count)
            {
                var c = Phone.Contacts[id - 1];
                var columns = new[] { "_id", "display_name", "display_name_source", "has_email", "has_phone_number" };
                var row = new object[] { id.ToString(), c.Name, 40, string.IsNullOrEmpty(c.Email) ? 0 : 1, 0 };
                return new MatrixCursor(columns, new List<object[]> { row }, projection);
            }
            if (text == emails)
            {
                var rows = new List<object[]>();
                for (int i = 0; i < Phone.Contacts.Count; i++)
                {
                    var c = Phone.Contacts[i];
                    if (string.IsNullOrEmpty(c.Email))
                        continue;
                    // Only a selection that is the ContactId column compared with one argument,
                    // spaces ignored, filters rows here, and the sort order is never applied.
                    // Android's contacts provider evaluates any selection and honours the sort
                    // order.
                    if (selection != null && selection.Replace(" ", "") == Android.Provider.ContactsContract.CommonDataKinds.Email.InterfaceConsts.ContactId + "=?"
                        && selectionArgs?.FirstOrDefault() != (i + 1).ToString())
                        continue;
                    rows.Add(new object[] { (i + 1).ToString(), c.Email, 1 });
                }
                return new MatrixCursor(new[] { "contact_id", "data1", "data2" }, rows, projection);
            }
            return null;
        }
    }

    sealed class MatrixCursor : Java.Lang.Object, ICursor
    {
        readonly string[] _columns;
        readonly List<object[]> _rows;
        int _position = -1;

        public MatrixCursor(string[] columns, List<object[]> rows, string[] projection)
        {
            if (projection == null)
            {
                _columns = columns;
                _rows = rows;
            }
            else
            {
                _columns = projection;
                _rows = rows.Select(r => projection.Select(p => Array.IndexOf(columns, p) is int i && i >= 0 ? r[i] : null).ToArray()).ToList();
            }
        }

        public int Count => _rows.Count;
        public int Position => _position;
        public bool MoveToFirst() { _position = 0; return _rows.Count > 0; }
        public bool MoveToNext() { _position++; return _position < _rows.Count; }
        /// <summary>
        /// An out-of-range position is stored as given here, whereas Android cursors clamp it to -1
        /// or Count.
        /// </summary>
        public bool MoveToPosition(int position) { _position = position; return position >= 0 && position < _rows.Count; }
        public bool IsAfterLast => _position >= _rows.Count;
        public int GetColumnIndex(string columnName) => Array.IndexOf(_columns, columnName);
        public string GetString(int columnIndex) => _rows[_position][columnIndex]?.ToString();
        public int GetInt(int columnIndex) => Convert.ToInt32(_rows[_position][columnIndex]);
        public long GetLong(int columnIndex) => Convert.ToInt64(_rows[_position][columnIndex]);
        public void Close() { }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Mcc = 1,
        Mnc = 2,
        Locale = 4,
        Touchscreen = 8,
        Keyboard = 16,
        KeyboardHidden = 32,
        Navigation = 64,
        Orientation = 128,
        ScreenLayout = 256,
        UiMode = 512,
        ScreenSize = 1024,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
        User = 2,
        Behind = 3,
        Sensor = 4,
        Nosensor = 5,
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3,
    }

    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 1,
        MetaData = 128,
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; }
        public int VersionCode { get; set; }
    }

    // Reads package, versionName and versionCode from the AndroidManifest.xml copied beside the app.
    public class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Instance = new PackageManager();
        static PackageInfo _manifest;

        internal static PackageInfo Manifest
        {
            get
            {
                if (_manifest != null)
                    return _manifest;
                var info = new PackageInfo { PackageName = ResourceTable.AppAssembly?.GetName().Name?.ToLowerInvariant(), VersionName = "1.0", VersionCode = 1 };
                var file = Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml");
                if (File.Exists(file))
                {
                    XNamespace android = "http://schemas.android.com/apk/res/android";
                    var root = XDocument.Load(file).Root;
                    info.PackageName = (string)root.Attribute("package") ?? info.PackageName;
                    info.VersionName = (string)root.Attribute(android + "versionName") ?? info.VersionName;
                    info.VersionCode = int.TryParse((string)root.Attribute(android + "versionCode"), out var code) ? code : info.VersionCode;
                }
                return _manifest = info;
            }
        }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName != Manifest.PackageName)
                throw new NameNotFoundException(packageName);
            return Manifest;
        }

        public class NameNotFoundException : Java.Lang.Throwable
        {
            public NameNotFoundException(string name) : base(name) { }
        }
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources Instance = new Resources();

        public static Resources System => Instance;

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();

        public string GetString(int id) => ResourceTable.GetString(id);

        public string GetString(int id, params Java.Lang.Object[] formatArgs)
        {
            // Only positional %n$s and %n$d specifiers become .NET placeholders here, so "%1$s and
            // %2$d" becomes "{0} and {1}". Plain %s, %d and other Java format specifiers are left
            // as text, unlike Android, which formats them all.
            var format = global::System.Text.RegularExpressions.Regex.Replace(GetString(id), @"%(\d+)\$[sd]", m => "{" + (int.Parse(m.Groups[1].Value) - 1) + "}");
            return string.Format(format, formatArgs.Cast<object>().ToArray());
        }

        public int GetInteger(int id) => ResourceTable.GetInteger(id);

        public string[] GetStringArray(int id) => ResourceTable.GetStringArray(id);

        public Android.Graphics.Color GetColor(int id)
        {
            if (ResourceTable.KindOf(id) != "color")
                throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            return new Android.Graphics.Color(ResourceTable.ParseColor("@color/" + ResourceTable.NameOf(id), 0));
        }

        public Android.Graphics.Drawables.Drawable GetDrawable(int id)
        {
            var name = ResourceTable.NameOf(id);
            if (name == null || ResourceTable.KindOf(id) != "drawable")
                throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            return new Android.Graphics.Drawables.Drawable { Name = name };
        }

        public class NotFoundException : Java.Lang.Throwable
        {
            public NotFoundException(string message) : base(message) { }
        }
    }

    // The attributes of one layout element, indexed as the app's styleable lists them.
    public class TypedArray : Java.Lang.Object
    {
        readonly string[] _names;
        readonly IAttributeSet _set;

        internal TypedArray(string[] names, IAttributeSet set)
        {
            _names = names;
            _set = set;
        }

        string Raw(int index)
        {
            if (_set == null || index < 0 || index >= _names.Length || _names[index] == null)
                return null;
            return (_set as XmlAttributeSet)?.Get(_names[index]);
        }

        public int Length() => _names.Length;
        public bool HasValue(int index) => Raw(index) != null;
        public string GetString(int index) => ResourceTable.Resolve(Raw(index));
        public int GetColor(int index, int defValue) => ResourceTable.ParseColor(Raw(index), defValue);
        public int GetDimensionPixelSize(int index, int defValue) => ResourceTable.ParseDimension(Raw(index), defValue);
        public int GetResourceId(int index, int defValue) => Raw(index) is string s && ResourceTable.IdOf(s) is int id && id != 0 ? id : defValue;
        public int GetInt(int index, int defValue) => int.TryParse(ResourceTable.Resolve(Raw(index)), out var v) ? v : defValue;
        public bool GetBoolean(int index, bool defValue) => bool.TryParse(ResourceTable.Resolve(Raw(index)), out var v) ? v : defValue;
        /// <summary>
        /// Does nothing here, so the array stays usable, whereas Android returns it to a shared
        /// pool and it must not be used after recycling.
        /// </summary>
        public void Recycle() { }
    }
}
