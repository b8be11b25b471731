// Stand-in for the parts of Mono.Android that the Java bindings (002_Com, 003_ComDevicecollector) call:
// Java.Lang.Object's peer members (SetHandle, ThresholdClass/ThresholdType, GetObject<T>), java.lang.Enum, Exception,
// Thread, StackTraceElement, java.util.TimerTask and EnumSet, Java.Interop's EventHelper, JavaObjectExtensions and
// TypeManager, Android.Content.BroadcastReceiver and Android.App.Backup.BackupAgentHelper.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Lang
{
    public partial class Object
    {
        // Binds this managed object to a Java object made by JNIEnv.StartCreateInstance.
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            // The transfer argument is ignored here and the handle is stored as given.
            // Mono.Android instead takes ownership of a local reference according to the
            // JniHandleOwnership value and keeps a global reference of its own.
            Handle = value;
            JNIEnv.BindPeer(value, this);
        }

        protected virtual IntPtr ThresholdClass => JNIEnv.FindClass("java/lang/Object");

        protected virtual Type ThresholdType => typeof(Object);

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class
        {
            // The transfer argument is ignored in this stub, so a TransferLocalRef handle is not
            // deleted here. Mono.Android deletes it once the peer holds its own reference.
            return (T)JNIEnv.PeerFor(handle, typeof(T));
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class
        {
            return GetObject<T>(handle, transfer);
        }
    }

    public abstract class Enum : Object
    {
        static IntPtr id_name;
        static IntPtr id_ordinal;

        protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string Name()
        {
            if (id_name == IntPtr.Zero)
                id_name = JNIEnv.GetMethodID(JNIEnv.FindClass("java/lang/Enum"), "name", "()Ljava/lang/String;");
            return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_name), JniHandleOwnership.TransferLocalRef);
        }

        public int Ordinal()
        {
            if (id_ordinal == IntPtr.Zero)
                id_ordinal = JNIEnv.GetMethodID(JNIEnv.FindClass("java/lang/Enum"), "ordinal", "()I");
            return JNIEnv.CallIntMethod(Handle, id_ordinal);
        }

        public override string ToString() => Name();
    }

    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }

    public class Thread : Object
    {
        protected Thread(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        [Register("java/lang/Thread$UncaughtExceptionHandler", "", "")]
        public interface IUncaughtExceptionHandler : IJavaObject
        {
            void UncaughtException(Thread t, Throwable e);
        }
    }

    public sealed class StackTraceElement : Object
    {
        internal StackTraceElement(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Java.Util
{
    public abstract class TimerTask : Java.Lang.Object, Java.Lang.IRunnable
    {
        protected TimerTask(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract void Run();
    }

    public abstract class EnumSet : Java.Lang.Object
    {
        protected EnumSet(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Java.Interop
{
    public static class JavaObjectExtensions
    {
        // A .NET dictionary as a java.util.Map the JNI layer can pass.
        public static JavaDictionary<K, V> ToInteroperableCollection<K, V>(this IDictionary<K, V> dictionary)
        {
            return dictionary == null ? null : dictionary as JavaDictionary<K, V> ?? new JavaDictionary<K, V>(new Dictionary<K, V>(dictionary));
        }

        // A .NET collection as a java.util.Collection.
        public static JavaCollection<T> ToInteroperableCollection<T>(this ICollection<T> collection)
        {
            return collection == null ? null : collection as JavaCollection<T> ?? new JavaCollection<T>(collection);
        }
    }

    // The listener behind a binding's .NET events: made and installed on the first handler, cleared after the last.
    public static class EventHelper
    {
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator,
            Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            var impl = implementor?.Target as TImplementor;
            if (impl == null)
            {
                impl = creator();
                implementor = new WeakReference(impl, true);
                setListener(impl);
            }
            add(impl);
        }

        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty,
            Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            var impl = implementor?.Target as TImplementor;
            if (impl == null)
                return;
            remove(impl);
            if (empty(impl))
            {
                unsetListener(impl);
                implementor = null;
                impl.Dispose();
            }
        }
    }

    // Java package name -> .NET type lookups registered by a binding ("java/name:Managed.Type, Assembly" lines).
    public static class TypeManager
    {
        static readonly List<KeyValuePair<string[], Converter<string, Type>>> _packages = new List<KeyValuePair<string[], Converter<string, Type>>>();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            lock (_packages)
                for (int i = 0; i < packages.Length && i < lookups.Length; i++)
                    _packages.Add(new KeyValuePair<string[], Converter<string, Type>>(new[] { packages[i] }, lookups[i]));
        }

        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (var m in mappings)
            {
                int colon = m.IndexOf(':');
                if (colon > 0 && string.CompareOrdinal(m, 0, javaType, 0, Math.Max(colon, javaType.Length)) == 0 && colon == javaType.Length)
                    return m.Substring(colon + 1);
            }
            return null;
        }
    }
}

namespace Android.Content
{
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver() { }
        protected BroadcastReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract void OnReceive(Context context, Intent intent);
    }
}

namespace Android.App.Backup
{
    public class BackupAgentHelper : Java.Lang.Object
    {
        public BackupAgentHelper() { }
        protected BackupAgentHelper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
