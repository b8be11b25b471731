/*
 * Holds a fixed list of API server configurations, each stamped with the device id and type passed
 * in, and remembers the selected one by storing its list position in the persisted settings.
 * Reading the selection goes back to the stored index on every call, so a choice survives
 * restarts. Writing the selection looks up the position by matching the server URL, and the index
 * property maps the stored selection back to its position.
 */
using System.Collections.Generic;
using System.Linq;
using Zennerio.Mobile.Objects;

namespace Zennerio.Mobile.Logic
{
    public class APIServers
    {
        /// <summary>
        /// Static, so each new instance replaces the settings object for all instances; Settings
        /// keeps its values in shared static storage.
        /// </summary>
        private static Settings _persistedSettings;
        private readonly System.Collections.Generic.List<APIServerConfig> _list;
        /// <summary>
        /// Only a cache of the last result; the getter overwrites it from the stored index on every
        /// read.
        /// </summary>
        private APIServerConfig _selectedAPIServer;
        private int _selectedAPIServerIndex;

        public List<APIServerConfig> APIServerList
        {
            get
            {
                return _list;
            }
        }

        public APIServerConfig SelectedAPIServer
        {
            get
            {
                int settingsAPIServerIndex;
                // A stored value that does not parse as an integer falls back to the first server;
                // a parsed index must lie within the list, and the entry at that position is
                // returned.
                if (int.TryParse(_persistedSettings.Get(Settings.APIServerIndex) ?? "0", out settingsAPIServerIndex))
                {
                    _selectedAPIServer = _list[settingsAPIServerIndex];
                }
                else
                {
                    _selectedAPIServer = _list[0];
                }

                return _selectedAPIServer;
            }
            set
            {
                _selectedAPIServer = value;
                // Finds the position of the first entry whose APIServerURL equals the new value's;
                // First throws InvalidOperationException when no entry matches, leaving the field
                // set but nothing stored.
                var index = _list.Select((objValue, objIndex) => new { objValue, objIndex })
                             .Where(z => z.objValue.APIServerURL == _selectedAPIServer.APIServerURL)
                             .Select(z => z.objIndex)
                             .First();
                // Put writes the settings file at once, so the choice persists; picking the sixth
                // entry, for example, stores "5".
                _persistedSettings.Put(Settings.APIServerIndex, index.ToString());
            }
        }

        public int SelectedAPIServerIndex
        {
            get
            {
                // Reads the stored server through SelectedAPIServer; the index is found by matching
                // the URL.
                _selectedAPIServerIndex = _list.Select((objValue, objIndex) => new { objValue, objIndex })
                            .Where(z => z.objValue.APIServerURL == SelectedAPIServer.APIServerURL)
                            .Select(z => z.objIndex)
                            .First();
                return _selectedAPIServerIndex;
            }
        }

        /// <summary>
        /// The list is built before the settings object is created, and reading a selection through
        /// the properties needs both.
        /// </summary>
        public APIServers(string device, string type)
        {
            _list = PopulateServerList(device, type);
            _persistedSettings = new Settings();
        }

        /// <summary>
        /// Order matters: the selection is persisted as a position in this list, so inserting,
        /// removing or reordering entries changes which server a stored index picks on the next
        /// read. Every entry gets the same device and type values.
        /// </summary>
        private List<APIServerConfig> PopulateServerList(string device, string type)
        {
            List<APIServerConfig> tmpList = new List<APIServerConfig>();

            tmpList.Add(new APIServerConfig() { DisplayName = "api.ticketing.example", APIServerURL = "https://api.ticketing.example/", CyraNiaURL = "https://www.seats.example", UserId = "mobileapp", Password = "YOUR_API_PASSWORD", DeviceId = device, DeviceType = type });
            tmpList.Add(new APIServerConfig() { DisplayName = "dev1-api.ticketing.example", APIServerURL = "https://dev1-api.ticketing.example/", CyraNiaURL = "https://dev1-fs.ticketing.example", UserId = "mobileapp", Password = "YOUR_TEST_API_PASSWORD", DeviceId = device, DeviceType = type });
            tmpList.Add(new APIServerConfig() { DisplayName = "dev2-api.ticketing.example", APIServerURL = "https://dev2-api.ticketing.example/", CyraNiaURL = "https://dev2-fs.ticketing.example", UserId = "mobileapp", Password = "YOUR_TEST_API_PASSWORD", DeviceId = device, DeviceType = type });
            tmpList.Add(new APIServerConfig() { DisplayName = "dev3-api.ticketing.example", APIServerURL = "https://dev3-api.ticketing.example/", CyraNiaURL = "https://dev3-fs.ticketing.example", UserId = "mobileapp", Password = "YOUR_TEST_API_PASSWORD", DeviceId = device, DeviceType = type });
            tmpList.Add(new APIServerConfig() { DisplayName = "demo1-api.ticketing.example", APIServerURL = "https://demo1-api.ticketing.example/", CyraNiaURL = "https://demo1-fs.ticketing.example/", UserId = "mobileapp", Password = "YOUR_TEST_API_PASSWORD", DeviceId = device, DeviceType = type });
            tmpList.Add(new APIServerConfig() { DisplayName = "qa1-api.ticketing.example", APIServerURL = "https://qa1-api.ticketing.example/", CyraNiaURL = "https://qa1-fs.ticketing.example/", UserId = "mobileapp", Password = "YOUR_TEST_API_PASSWORD", DeviceId = device, DeviceType = type });
            tmpList.Add(new APIServerConfig() { DisplayName = "qa2-api.ticketing.example", APIServerURL = "https://qa2-api.ticketing.example/", CyraNiaURL = "https://qa2-fs.ticketing.example/", UserId = "mobileapp", Password = "YOUR_TEST_API_PASSWORD", DeviceId = device, DeviceType = type });
            tmpList.Add(new APIServerConfig() { DisplayName = "qa3-api.ticketing.example", APIServerURL = "https://qa3-api.ticketing.example/", CyraNiaURL = "https://qa3-fs.ticketing.example/", UserId = "mobileapp", Password = "YOUR_TEST_API_PASSWORD", DeviceId = device, DeviceType = type });
            tmpList.Add(new APIServerConfig() { DisplayName = "sso-dev.partner.example", APIServerURL = "https://sso-dev.partner.example/flashapi/", CyraNiaURL = "https://sso-dev.partner.example/cyrania/", UserId = "YOUR_PARTNER_USER_ID", Password = "YOUR_PARTNER_API_PASSWORD", DeviceId = device, DeviceType = type });

            tmpList.Add(new APIServerConfig() { DisplayName = "stage.ticketing.example/api", APIServerURL = "https://stage.ticketing.example/api/", CyraNiaURL = "https://stage-seats.example/cyrania", UserId = "mobileapp", Password = "YOUR_API_PASSWORD", DeviceId = device, DeviceType = type });
            tmpList.Add(new APIServerConfig() { DisplayName = "st2.ticketing.example/api", APIServerURL = "https://st2-api.ticketing.example/", CyraNiaURL = "https://st2-fs.ticketing.example/", UserId = "mobileapp", Password = "YOUR_TEST_API_PASSWORD", DeviceId = device, DeviceType = type });
            tmpList.Add(new APIServerConfig() { DisplayName = "localhost", APIServerURL = "http://10.10.15.147/Api/", CyraNiaURL = "https://dev3-fs.ticketing.example/", UserId = "mobileapp", Password = "YOUR_TEST_API_PASSWORD", DeviceId = device, DeviceType = type });

            return tmpList;
        }
    }
}
