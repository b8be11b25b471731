// Stand-in for Android.Runtime (the Xamarin bridge between Java and .NET): handle ownership, [Register],
// the resource id updater, and a minimal JNIEnv that maps handles to the .NET peers.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using Android.StandIn;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
        public string Name { get; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
        public int ApiSince { get; set; }
    }

    public static class ResourceIdManager
    {
        static bool _done;

        // Runs the app's Resource.UpdateIdValues once, which hands the app's ids to its libraries.
        public static void UpdateIdValues()
        {
            if (_done)
                return;
            _done = true;
            var resource = ResourceTable.AppResourceType;
            resource?.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static)?.Invoke(null, null);
        }
    }

    // Java handles are numbers that map to the .NET peer objects.
    public static partial class JNIEnv
    {
        static long _next;
        static readonly ConcurrentDictionary<IntPtr, WeakReference<Java.Lang.Object>> _peers = new ConcurrentDictionary<IntPtr, WeakReference<Java.Lang.Object>>();

        internal static IntPtr Register(Java.Lang.Object peer)
        {
            var handle = new IntPtr(System.Threading.Interlocked.Increment(ref _next));
            _peers[handle] = new WeakReference<Java.Lang.Object>(peer);
            return handle;
        }

        public static Java.Lang.Object GetObject(IntPtr handle)
        {
            return _peers.TryGetValue(handle, out var r) && r.TryGetTarget(out var o) ? o : null;
        }
    }
}
