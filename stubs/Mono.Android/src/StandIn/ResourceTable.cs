// Stand-in for the Android resource table (aapt's compiled resources): names of ids come from the app's
// generated Resource class and from Android.Resource; values come from Resources/values/*.xml beside the app.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Android.StandIn
{
    public static class ResourceTable
    {
        static readonly object _lock = new object();
        static Dictionary<int, (string Kind, string Name)> _names;
        static Dictionary<string, int> _ids;
        static Dictionary<string, string> _strings, _integers, _colors, _dimens;
        static Dictionary<string, List<string>> _arrays;
        static Type _appResource;

        public static Assembly AppAssembly { get; set; }

        public static Type AppResourceType
        {
            get
            {
                if (_appResource == null)
                {
                    var asm = AppAssembly ?? Assembly.GetEntryAssembly();
                    _appResource = asm?.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Id") != null
                        && t.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static) != null);
                }
                return _appResource;
            }
        }

        public static string ResourcesDir
        {
            get
            {
                var dir = Path.Combine(AppContext.BaseDirectory, "Resources");
                if (!Directory.Exists(dir) && AppAssembly != null)
                    dir = Path.Combine(Path.GetDirectoryName(AppAssembly.Location), "Resources");
                return dir;
            }
        }

        static void Load()
        {
            lock (_lock)
            {
                if (_names != null)
                    return;
                var names = new Dictionary<int, (string, string)>();
                var ids = new Dictionary<string, int>(StringComparer.Ordinal);
                void Scan(Type root, string prefix)
                {
                    if (root == null)
                        return;
                    foreach (var kind in root.GetNestedTypes())
                    {
                        foreach (var f in kind.GetFields(BindingFlags.Public | BindingFlags.Static))
                        {
                            if (f.FieldType != typeof(int))
                                continue;
                            var id = (int)f.GetValue(null);
                            var k = kind.Name.ToLowerInvariant();
                            var name = prefix + f.Name;
                            names.TryAdd(id, (k, name));
                            ids[k + "/" + name] = id;
                            if (prefix.Length > 0)
                                ids[k + "/" + prefix + f.Name.ToLowerInvariant()] = id;
                        }
                    }
                }
                Scan(AppResourceType, "");
                Scan(typeof(Android.Resource), "android:");
                _names = names;
                _ids = ids;

                _strings = new Dictionary<string, string>();
                _integers = new Dictionary<string, string>();
                _colors = new Dictionary<string, string>();
                _dimens = new Dictionary<string, string>();
                _arrays = new Dictionary<string, List<string>>();
                var values = Path.Combine(ResourcesDir, "values");
                if (Directory.Exists(values))
                {
                    foreach (var file in Directory.GetFiles(values, "*.xml"))
                    {
                        XDocument doc;
                        try { doc = XDocument.Load(file); } catch (Exception) { continue; }
                        foreach (var e in doc.Root.Elements())
                        {
                            var name = (string)e.Attribute("name");
                            if (name == null)
                                continue;
                            switch (e.Name.LocalName)
                            {
                                case "string": _strings[name] = Unescape(e.Value); break;
                                case "integer": _integers[name] = e.Value.Trim(); break;
                                case "color": _colors[name] = e.Value.Trim(); break;
                                case "dimen": _dimens[name] = e.Value.Trim(); break;
                                case "string-array":
                                case "integer-array":
                                case "array":
                                    _arrays[name] = e.Elements("item").Select(i => Unescape(i.Value)).ToList(); break;
                                case "item":
                                    if ((string)e.Attribute("type") == "string") _strings[name] = Unescape(e.Value);
                                    break;
                            }
                        }
                    }
                }
            }
        }

        static string Unescape(string s)
        {
            s = s.Trim();
            if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"')
                s = s.Substring(1, s.Length - 2);
            return s.Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n").Replace("\\t", "\t");
        }

        public static string NameOf(int id)
        {
            Load();
            return _names.TryGetValue(id, out var n) ? n.Name : null;
        }

        public static string KindOf(int id)
        {
            Load();
            return _names.TryGetValue(id, out var n) ? n.Kind : null;
        }

        // "@+id/x", "@id/x", "@android:id/list", "@string/x" -> the id number; 0 when unknown.
        public static int IdOf(string reference)
        {
            Load();
            var m = Regex.Match(reference ?? "", @"^@\+?(android:)?([a-zA-Z]+)/(.+)$");
            if (!m.Success)
                return 0;
            var key = m.Groups[2].Value.ToLowerInvariant() + "/" + m.Groups[1].Value + m.Groups[3].Value;
            if (_ids.TryGetValue(key, out var id))
                return id;
            if (m.Groups[1].Success)
            {
                // Android ids are written lower case in layouts and Pascal case in Android.Resource.
                key = m.Groups[2].Value.ToLowerInvariant() + "/android:" + m.Groups[3].Value.Replace("_", "").ToLowerInvariant();
                if (_ids.TryGetValue(key, out id))
                    return id;
            }
            return 0;
        }

        static Exception NotFound(int id) => new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));

        public static string GetString(int id)
        {
            Load();
            var name = NameOf(id);
            // Values are keyed by name alone, so an id of another kind that shares the name also
            // finds the string here, where Android would throw.
            if (name != null && _strings.TryGetValue(name, out var s))
                return s;
            throw NotFound(id);
        }

        public static int GetInteger(int id)
        {
            Load();
            var name = NameOf(id);
            if (name != null && _integers.TryGetValue(name, out var s))
                return ParseInt(s);
            throw NotFound(id);
        }

        public static string[] GetStringArray(int id)
        {
            Load();
            var name = NameOf(id);
            if (name != null && _arrays.TryGetValue(name, out var a))
                return a.Select(Resolve).ToArray();
            throw NotFound(id);
        }

        static int ParseInt(string s)
        {
            s = Resolve(s);
            return s.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToInt32(s.Substring(2), 16) : int.Parse(s);
        }

        // Resolves a value that may be a reference (@string/x, @integer/x, @color/x, @dimen/x).
        public static string Resolve(string value)
        {
            Load();
            if (value == null || !value.StartsWith("@"))
                return value;
            var m = Regex.Match(value, @"^@\+?([a-zA-Z]+)/(.+)$");
            if (!m.Success)
                return value;
            var name = m.Groups[2].Value;
            switch (m.Groups[1].Value)
            {
                case "string": return _strings.TryGetValue(name, out var s) ? Resolve(s) : value;
                case "integer": return _integers.TryGetValue(name, out var i) ? Resolve(i) : value;
                case "color": return _colors.TryGetValue(name, out var c) ? Resolve(c) : value;
                case "dimen": return _dimens.TryGetValue(name, out var d) ? Resolve(d) : value;
            }
            return value;
        }

        public static int ParseColor(string value, int defValue)
        {
            value = Resolve(value);
            if (value == null || !value.StartsWith("#"))
                return defValue;
            var hex = value.Substring(1);
            if (hex.Length == 3 || hex.Length == 4)
                hex = string.Concat(hex.Select(ch => new string(ch, 2)));
            if (hex.Length == 6)
                hex = "FF" + hex;
            return unchecked((int)Convert.ToUInt32(hex, 16));
        }

        public static int ParseDimension(string value, int defValue)
        {
            value = Resolve(value);
            // Android also accepts mm and in, which give defValue here. Android converts pt at
            // 1/72 inch of the screen's dpi, while here pt counts as plain pixels.
            var m = Regex.Match(value ?? "", @"^(-?[0-9.]+)\s*(dp|dip|sp|px|pt)?$");
            if (!m.Success)
                return defValue;
            var n = double.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
            var unit = m.Groups[2].Value;
            // sp is scaled by density alone here; Android also applies the user's font scale.
            if (unit == "dp" || unit == "dip" || unit == "sp")
                n *= Android.Util.DisplayMetrics.DeviceDensity;
            return (int)Math.Round(n);
        }

        public static string LayoutFile(int id)
        {
            var name = NameOf(id);
            if (name == null || KindOf(id) != "layout" || name.StartsWith("android:"))
                return null;
            return Path.Combine(ResourcesDir, "layout", name + ".xml");
        }

        public static string DrawableFile(int id)
        {
            var name = NameOf(id);
            var dir = Path.Combine(ResourcesDir, "drawable");
            if (name == null || !Directory.Exists(dir))
                return null;
            return Directory.GetFiles(dir, name + ".*").FirstOrDefault();
        }

        public static string RawFile(int id)
        {
            var name = NameOf(id);
            var dir = Path.Combine(ResourcesDir, "raw");
            if (name == null || !Directory.Exists(dir))
                return null;
            return Directory.GetFiles(dir, name + ".*").FirstOrDefault();
        }

        // The styleable's name is the Resource.Styleable field holding this very array; the attribute
        // at index i is the field "<name>_<attr>" whose value is i.
        public static string[] StyleableAttributeNames(int[] styleable)
        {
            var type = AppResourceType?.GetNestedType("Styleable");
            var result = new string[styleable?.Length ?? 0];
            if (type == null || styleable == null)
                return result;
            var fields = type.GetFields(BindingFlags.Public | BindingFlags.Static);
            var owner = fields.FirstOrDefault(f => f.FieldType == typeof(int[]) && ReferenceEquals(f.GetValue(null), styleable));
            if (owner == null)
                return result;
            foreach (var f in fields.Where(f => f.FieldType == typeof(int) && f.Name.StartsWith(owner.Name + "_")))
            {
                var index = (int)f.GetValue(null);
                if (index >= 0 && index < result.Length)
                    result[index] = f.Name.Substring(owner.Name.Length + 1);
            }
            return result;
        }
    }
}
