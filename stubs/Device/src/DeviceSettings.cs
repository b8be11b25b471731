// The phone stand-in's settings (device.settings): the URL map, the store's latest version, the last known
// location, the contacts of the contact picker and the data folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.StandIn;

namespace Device
{
    public sealed class DeviceSettings
    {
        public string Server { get; set; } = "http://127.0.0.1:5080/";
        public List<KeyValuePair<string, string>> Map { get; } = new List<KeyValuePair<string, string>>();
        public string LatestStoreVersion { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        public List<Contact> Contacts { get; } = new List<Contact>();
        public string DataDir { get; set; }

        public static string DefaultFile => Path.Combine(AppContext.BaseDirectory, "device.settings");

        public static DeviceSettings Load(string file = null)
        {
            file = file ?? DefaultFile;
            var settings = new DeviceSettings();
            foreach (var raw in File.ReadAllLines(file))
            {
                var line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                var eq = line.IndexOf('=');
                if (eq < 0)
                    throw new FormatException(file + ": no '=' in: " + raw);
                var key = line.Substring(0, eq).Trim();
                var value = line.Substring(eq + 1).Trim();
                if (key.StartsWith("map "))
                {
                    settings.Map.Add(new KeyValuePair<string, string>(key.Substring(4).Trim(), value));
                    continue;
                }
                switch (key)
                {
                    case "server": settings.Server = value; break;
                    case "store.latest": settings.LatestStoreVersion = value.Length == 0 ? null : value; break;
                    case "location":
                        if (value.Length > 0)
                        {
                            var parts = value.Split(',');
                            settings.Latitude = double.Parse(parts[0], CultureInfo.InvariantCulture);
                            settings.Longitude = double.Parse(parts[1], CultureInfo.InvariantCulture);
                        }
                        break;
                    case "contact":
                        var lt = value.IndexOf('<');
                        settings.Contacts.Add(lt < 0 ? new Contact { Name = value }
                            : new Contact { Name = value.Substring(0, lt).Trim(), Email = value.Substring(lt + 1).TrimEnd('>').Trim() });
                        break;
                    case "data":
                        settings.DataDir = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(file)), value));
                        break;
                    default:
                        throw new FormatException(file + ": unknown setting " + key);
                }
            }
            return settings;
        }

        // The map with {server} replaced by the server's address.
        public IEnumerable<KeyValuePair<string, string>> ResolvedMap()
        {
            var server = Server.EndsWith("/") ? Server : Server + "/";
            return Map.Select(m => new KeyValuePair<string, string>(m.Key, m.Value.Replace("{server}", server)));
        }
    }
}
