// Stand-in for Plugin.LatestVersion (the app store version check): the store's latest version is a device
// setting (default: the installed version); opening the store shows the app's store page on the device.
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.StandIn;

namespace Plugin.LatestVersion.Abstractions
{
    public interface ILatestVersion
    {
        string InstalledVersionNumber { get; }
        Task<bool> IsUsingLatestVersion();
        Task<string> GetLatestVersionNumber();
        Task OpenAppInStore();
    }
}

namespace Plugin.LatestVersion
{
    using Plugin.LatestVersion.Abstractions;

    public static class CrossLatestVersion
    {
        public static ILatestVersion Current { get; } = new LatestVersionImplementation();
    }

    public class LatestVersionImplementation : ILatestVersion
    {
        static Context Context => Application.Context;

        public string InstalledVersionNumber => Context.PackageManager.GetPackageInfo(Context.PackageName, 0).VersionName;

        public Task<string> GetLatestVersionNumber()
        {
            // The latest version comes from the device setting, or the installed version when that
            // is unset, where Plugin.LatestVersion looks the app up in the store.
            return Task.Run(() => Phone.LatestStoreVersion ?? InstalledVersionNumber);
        }

        public async Task<bool> IsUsingLatestVersion()
        {
            var latest = await GetLatestVersionNumber();
            return System.Version.Parse(latest).CompareTo(System.Version.Parse(InstalledVersionNumber)) <= 0;
        }

        public Task OpenAppInStore()
        {
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=" + Context.PackageName));
            intent.AddFlags(ActivityFlags.NewTask);
            Context.StartActivity(intent);
            return Task.CompletedTask;
        }
    }
}
