// Stand-in for the Java Native Interface of Mono.Android (Android.Runtime.JNIEnv and its helpers) and for the Java VM
// behind it. Handles map to objects: the "Java side" of a handle is a C# stand-in of the Java class (a class marked
// [JavaStandIn("java/class/Name")], e.g. in stubs/Libraries), a Java string, array or map, or the managed peer itself.
// FindClass / Get*MethodID / Call*Method / StartCreateInstance dispatch by Java class and method name (the signature
// picks among overloads) to the stand-in's C# method of the same name. A call whose target is a managed object (an
// Implementor or other managed subclass) goes to the method's [Register] connector, i.e. through the binding's own
// n_* callback code. Nothing here throws for a class, method or field that has no stand-in: it answers zero handles
// and default values.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.StandIn;

namespace Android.StandIn
{
    // Marks a C# class as the stand-in of a Java class (JNI name, e.g. "com/example/Foo$Bar").
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class JavaStandInAttribute : Attribute
    {
        public JavaStandInAttribute(string javaName) { JavaName = javaName; }
        public string JavaName { get; }
    }

    // A Java object reference as the stand-ins see one (a listener handed to them, say): calls on it go through JNIEnv.
    public sealed class JavaRef
    {
        public JavaRef(IntPtr handle) { Handle = handle; }
        public IntPtr Handle { get; }

        // Calls the Java method `name` with JNI signature `signature` on the object; returns its result.
        public object Call(string name, string signature, params object[] args)
        {
            return Android.Runtime.JNIEnv.Invoke(Handle, name, signature, args);
        }
    }
}

namespace Android.Runtime
{
    public struct JValue
    {
        internal readonly object Value;
        internal readonly bool IsReference;

        JValue(object value, bool isReference) { Value = value; IsReference = isReference; }

        public JValue(bool value) : this(value, false) { }
        public JValue(sbyte value) : this(value, false) { }
        public JValue(char value) : this(value, false) { }
        public JValue(short value) : this(value, false) { }
        public JValue(int value) : this(value, false) { }
        public JValue(long value) : this(value, false) { }
        public JValue(float value) : this(value, false) { }
        public JValue(double value) : this(value, false) { }
        public JValue(IntPtr handle) : this(handle, true) { }
        public JValue(IJavaObject value) : this(JNIEnv.ToLocalJniHandle(value), true) { }
        public JValue(Java.Lang.Throwable value) : this(JNIEnv.ToLocalJniHandle(value), true) { }
    }

    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg)
        {
            // This returns the delegate unchanged. Mono.Android wraps it so that a managed
            // exception thrown while Java calls the delegate is handled before it reaches the
            // native boundary.
            return dlg;
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false)]
    public sealed class AnnotationAttribute : Attribute
    {
        public AnnotationAttribute(string javaName) { JavaName = javaName; }
        public string JavaName { get; }
    }

    public static partial class JNIEnv
    {
        // The Java side: class objects, method and field ids, strings, arrays, maps and stand-in instances.
        sealed class JavaClass
        {
            public string Name;
            public Type StandIn;     // C# stand-in of the Java class, or null
        }

        sealed class JavaMember
        {
            public JavaClass Class;
            public string Name;
            public string Signature;
            public bool IsStatic;
        }

        // The Java object of a managed class that has no stand-in (an Implementor, a managed subclass).
        sealed class JavaPeerObject
        {
            public JavaClass Class;
        }

        static long _nextJavaHandle = 1L << 40;   // apart from the managed peers' handles
        static readonly object _lock = new object();
        static readonly Dictionary<IntPtr, object> _java = new Dictionary<IntPtr, object>();
        static readonly Dictionary<object, IntPtr> _javaHandles = new Dictionary<object, IntPtr>(ReferenceEqualityComparer.Instance);
        static readonly Dictionary<IntPtr, Java.Lang.Object> _managed = new Dictionary<IntPtr, Java.Lang.Object>();
        static readonly Dictionary<string, JavaClass> _classes = new Dictionary<string, JavaClass>();
        static readonly Dictionary<string, JavaMember> _members = new Dictionary<string, JavaMember>();
        static Dictionary<string, Type> _standIns;
        static int _scannedAssemblies;
        static Dictionary<string, List<Type>> _bound;

        // ---- handles -------------------------------------------------------------------------------------------

        static IntPtr NewHandle(object javaObject)
        {
            lock (_lock)
            {
                var handle = new IntPtr(++_nextJavaHandle);
                _java[handle] = javaObject;
                return handle;
            }
        }

        // The handle of a Java-side object (one handle per object; strings get one per NewString).
        static IntPtr HandleOf(object javaObject)
        {
            switch (javaObject)
            {
                case null: return IntPtr.Zero;
                case string s: return NewString(s);
                case IJavaObject peer: return ToLocalJniHandle(peer);
                case JavaRef r: return r.Handle;
            }
            lock (_lock)
            {
                if (_javaHandles.TryGetValue(javaObject, out var h))
                    return h;
                h = new IntPtr(++_nextJavaHandle);
                _java[h] = javaObject;
                _javaHandles[javaObject] = h;
                return h;
            }
        }

        static object JavaObject(IntPtr handle)
        {
            lock (_lock)
                return _java.TryGetValue(handle, out var o) ? o : null;
        }

        static Java.Lang.Object ManagedPeer(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (_lock)
                if (_managed.TryGetValue(handle, out var p))
                    return p;
            return GetObject(handle);
        }

        internal static void BindPeer(IntPtr handle, Java.Lang.Object peer)
        {
            if (handle == IntPtr.Zero || peer == null)
                return;
            lock (_lock)
                _managed[handle] = peer;
        }

        // What a Java method receives for a handle: the Java-side object, else the managed object.
        static object Resolve(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            var o = JavaObject(handle);
            if (o != null && !(o is JavaPeerObject))
                return o;
            return ManagedPeer(handle);
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            if (value == null)
                return IntPtr.Zero;
            if (value is Java.Lang.Object peer)
                BindPeer(peer.Handle, peer);
            return value.Handle;
        }

        public static IntPtr ToLocalJniHandle(Java.Lang.Throwable value)
        {
            return HandleOf(value);
        }

        /// <summary>
        /// This hands back the same handle and makes no new reference. JNI's NewGlobalRef returns a
        /// separate global reference that has to be deleted on its own.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr handle) => handle;

        /// <summary>
        /// This does nothing here, where JNI would delete the global reference. Because
        /// NewGlobalRef makes no new reference in this stub, there is nothing to free.
        /// </summary>
        public static void DeleteGlobalRef(IntPtr handle) { }

        // A string's handle lives until it is deleted; other objects keep one handle for their life.
        public static void DeleteLocalRef(IntPtr handle)
        {
            lock (_lock)
                if (_java.TryGetValue(handle, out var o) && o is string)
                    _java.Remove(handle);
        }

        public static IntPtr NewString(string text)
        {
            return text == null ? IntPtr.Zero : NewHandle(text);
        }

        public static string GetString(IntPtr handle, JniHandleOwnership transfer)
        {
            var o = Resolve(handle);
            if (transfer == JniHandleOwnership.TransferLocalRef)
                DeleteLocalRef(handle);
            return o?.ToString();
        }

        // ---- classes, methods, fields ----------------------------------------------------------------------------

        // Stand-ins and bound classes of the loaded assemblies; looked at again when more assemblies are loaded.
        static void ScanTypes()
        {
            var loaded = AppDomain.CurrentDomain.GetAssemblies();
            if (_standIns != null && loaded.Length == _scannedAssemblies)
                return;
            if (_standIns == null)
            {
                // The Java side of the outside libraries lives in the Libraries assembly, loaded here if the app has it.
                try { Assembly.Load(new AssemblyName("Libraries")); } catch (Exception) { }
                loaded = AppDomain.CurrentDomain.GetAssemblies();
            }
            _scannedAssemblies = loaded.Length;
            var standIns = new Dictionary<string, Type>();
            var bound = new Dictionary<string, List<Type>>();
            foreach (var asm in loaded)
            {
                if (asm.IsDynamic)
                    continue;
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types)
                {
                    foreach (var a in t.GetCustomAttributes<JavaStandInAttribute>(false))
                        standIns[a.JavaName] = t;
                    var r = t.GetCustomAttribute<RegisterAttribute>(false);
                    if (r != null && r.Name.Contains("/"))
                    {
                        if (!bound.TryGetValue(r.Name, out var list))
                            bound[r.Name] = list = new List<Type>();
                        list.Add(t);
                    }
                }
            }
            _bound = bound;
            _standIns = standIns;
        }

        static JavaClass ClassByName(string name)
        {
            lock (_lock)
            {
                ScanTypes();
                _standIns.TryGetValue(name, out var standIn);
                if (_classes.TryGetValue(name, out var c))
                {
                    c.StandIn = c.StandIn ?? standIn;
                    return c;
                }
                c = new JavaClass { Name = name, StandIn = standIn };
                _classes[name] = c;
                return c;
            }
        }

        static JavaClass ClassOf(IntPtr handle) => JavaObject(handle) as JavaClass;

        public static IntPtr FindClass(string classname)
        {
            return HandleOf(ClassByName(classname.Replace('.', '/')));
        }

        public static IntPtr FindClass(string className, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = FindClass(className);
            return cachedJniClassHandle;
        }

        static IntPtr Member(IntPtr jclass, string name, string sig, bool isStatic)
        {
            var c = ClassOf(jclass) ?? ClassByName("java/lang/Object");
            var key = (isStatic ? "s:" : "i:") + c.Name + "." + name + sig;
            JavaMember m;
            lock (_lock)
                if (!_members.TryGetValue(key, out m))
                    _members[key] = m = new JavaMember { Class = c, Name = name, Signature = sig, IsStatic = isStatic };
            return HandleOf(m);
        }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => Member(kls, name, signature, false);
        public static IntPtr GetStaticMethodID(IntPtr jclass, string name, string sig) => Member(jclass, name, sig, true);
        public static IntPtr GetStaticFieldID(IntPtr jclass, string name, string sig) => Member(jclass, name, sig, true);

        // The Java class names an object answers to.
        static IEnumerable<string> JavaNamesOf(object o)
        {
            if (o is JavaPeerObject p)
                yield return p.Class.Name;
            var t = o?.GetType();
            for (var b = t; b != null; b = b.BaseType)
            {
                foreach (var a in b.GetCustomAttributes<JavaStandInAttribute>(false))
                    yield return a.JavaName;
                var r = b.GetCustomAttribute<RegisterAttribute>(false);
                if (r != null && r.Name.Contains("/"))
                    yield return r.Name;
            }
            if (t != null)
                foreach (var i in t.GetInterfaces())
                {
                    foreach (var a in i.GetCustomAttributes<JavaStandInAttribute>(false))
                        yield return a.JavaName;
                    var r = i.GetCustomAttribute<RegisterAttribute>(false);
                    if (r != null && r.Name.Contains("/"))
                        yield return r.Name;
                }
            if (o is string)
                yield return "java/lang/String";
            yield return "java/lang/Object";
        }

        static object ObjectForClassQuery(IntPtr handle)
        {
            var o = JavaObject(handle);
            if (o is JavaPeerObject)
            {
                var peer = ManagedPeer(handle);
                return peer != null ? (object)new object[] { o, peer } : o;
            }
            return o ?? ManagedPeer(handle);
        }

        static IEnumerable<string> NamesOfHandle(IntPtr handle)
        {
            var o = ObjectForClassQuery(handle);
            if (o is object[] pair)
                return JavaNamesOf(pair[0]).Concat(JavaNamesOf(pair[1]));
            return JavaNamesOf(o);
        }

        public static IntPtr GetObjectClass(IntPtr jobject)
        {
            return jobject == IntPtr.Zero ? IntPtr.Zero : FindClass(NamesOfHandle(jobject).First());
        }

        public static string GetClassNameFromInstance(IntPtr jobject)
        {
            return jobject == IntPtr.Zero ? null : NamesOfHandle(jobject).First().Replace('/', '.');
        }

        // True when the object is of the class; a class that neither a stand-in nor a binding knows is not checked.
        public static bool IsInstanceOf(IntPtr jobject, IntPtr jclass)
        {
            var c = ClassOf(jclass);
            if (jobject == IntPtr.Zero || c == null)
                return false;
            if (NamesOfHandle(jobject).Contains(c.Name))
                return true;
            lock (_lock)
                return c.StandIn == null && !_bound.ContainsKey(c.Name);
        }

        // ---- creating objects ----------------------------------------------------------------------------------

        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
            var m = JavaObject(constructorId) as JavaMember;
            return CreateJavaObject(ClassOf(jclass), m?.Signature ?? "()V", constructorParameters);
        }

        public static IntPtr StartCreateInstance(string jniClassName, string signature, params JValue[] constructorParameters)
        {
            return CreateJavaObject(ClassByName(jniClassName), signature, constructorParameters);
        }

        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters)
        {
            // A managed subclass of a bound Java class: its Java object is one of the nearest class with a stand-in.
            for (var t = type; t != null; t = t.BaseType)
            {
                var r = t.GetCustomAttribute<RegisterAttribute>(false);
                if (r != null && r.Name.Contains("/") && ClassByName(r.Name).StandIn != null)
                    return CreateJavaObject(ClassByName(r.Name), jniCtorSignature, constructorParameters);
            }
            var own = type.GetCustomAttribute<RegisterAttribute>(false);
            return CreateJavaObject(ClassByName(own != null ? own.Name : type.FullName.Replace('.', '/')), jniCtorSignature, constructorParameters);
        }

        public static void FinishCreateInstance(IntPtr instance, string signature, params JValue[] constructorParameters) { }

        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) { }

        static IntPtr CreateJavaObject(JavaClass c, string signature, JValue[] args)
        {
            if (c == null)
                return NewHandle(new JavaPeerObject { Class = ClassByName("java/lang/Object") });
            if (c.StandIn == null)
                return NewHandle(new JavaPeerObject { Class = c });
            var values = ToJavaArguments(signature, args);
            var ctor = Best(c.StandIn.GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance), signature, values.Length);
            object instance = ctor != null
                ? ctor.Invoke(Fit(ctor.GetParameters(), values))
                : Activator.CreateInstance(c.StandIn, true);
            return HandleOf(instance);
        }

        // ---- calls ---------------------------------------------------------------------------------------------

        static List<string> ParseParameters(string signature, out string returnType)
        {
            var list = new List<string>();
            int i = signature.IndexOf('(') + 1;
            int end = signature.IndexOf(')');
            while (i > 0 && i < end)
            {
                int start = i;
                while (signature[i] == '[') i++;
                if (signature[i] == 'L') i = signature.IndexOf(';', i);
                i++;
                list.Add(signature.Substring(start, i - start));
            }
            returnType = end >= 0 ? signature.Substring(end + 1) : "V";
            return list;
        }

        // JValues as the Java method sees them: primitives, strings, and the objects behind handles.
        static object[] ToJavaArguments(string signature, JValue[] args)
        {
            var types = ParseParameters(signature, out _);
            var values = new object[types.Count];
            for (int i = 0; i < values.Length && args != null && i < args.Length; i++)
            {
                var a = args[i];
                values[i] = a.IsReference ? Resolve((IntPtr)a.Value) : a.Value;
                if (types[i] == "Ljava/lang/String;" && values[i] != null)
                    values[i] = values[i].ToString();
            }
            return values;
        }

        static int Score(ParameterInfo[] ps, string signature)
        {
            var types = ParseParameters(signature, out _);
            if (types.Count != ps.Length)
                return -1;
            int score = 1;
            for (int i = 0; i < ps.Length; i++)
            {
                var p = ps[i].ParameterType;
                switch (types[i])
                {
                    case "Z": score += p == typeof(bool) ? 2 : 0; break;
                    case "I": score += p == typeof(int) ? 2 : 0; break;
                    case "J": score += p == typeof(long) ? 2 : 0; break;
                    case "D": score += p == typeof(double) ? 2 : 0; break;
                    case "F": score += p == typeof(float) ? 2 : 0; break;
                    case "Ljava/lang/String;": score += p == typeof(string) ? 2 : 0; break;
                    default: score += p.IsValueType && Nullable.GetUnderlyingType(p) == null ? 0 : 1; break;
                }
            }
            return score;
        }

        static T Best<T>(IEnumerable<T> candidates, string signature, int count) where T : MethodBase
        {
            return candidates
                .Where(m => m.GetParameters().Length == count)
                .OrderByDescending(m => Score(m.GetParameters(), signature))
                .FirstOrDefault();
        }

        static object Fit(Type type, object value)
        {
            if (type == typeof(JavaRef))
                return value == null ? null : new JavaRef(HandleOf(value));
            if (value == null)
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value))
                return value;
            var target = Nullable.GetUnderlyingType(type) ?? type;
            var raw = value is Java.Lang.IValueHolder holder ? holder.Value : value;
            if (raw is IConvertible && typeof(IConvertible).IsAssignableFrom(target))
                return Convert.ChangeType(raw, target, System.Globalization.CultureInfo.InvariantCulture);
            if (target == typeof(string))
                return raw.ToString();
            return type.IsInstanceOfType(raw) ? raw : null;
        }

        static object[] Fit(ParameterInfo[] ps, object[] values)
        {
            var result = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
                result[i] = Fit(ps[i].ParameterType, i < values.Length ? values[i] : null);
            return result;
        }

        // Runs Java method m on the object behind `handle` (or the class's static method when handle is zero).
        static object Call(IntPtr handle, JavaMember m, object[] values)
        {
            if (m == null)
                return null;
            if (m.IsStatic)
                return CallStandIn(m.Class.StandIn, null, m, values);
            var target = JavaObject(handle);
            if (target != null && !(target is JavaPeerObject))
                return CallStandIn(target.GetType(), target, m, values);
            var peer = ManagedPeer(handle);
            if (peer == null)
                return null;
            if (!IsPlainBinding(peer.GetType()) || m.Class.StandIn == null)
                return CallManaged(peer, handle, m, values);
            // A bound Java class's managed object whose Java object is not made yet: it is made now.
            var ctor = m.Class.StandIn.GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .OrderBy(c => c.GetParameters().Length).FirstOrDefault();
            if (ctor == null)
                return null;
            var adopted = ctor.Invoke(Fit(ctor.GetParameters(), new object[0]));
            lock (_lock)
            {
                _java[handle] = adopted;
                _javaHandles[adopted] = handle;
            }
            return CallStandIn(adopted.GetType(), adopted, m, values);
        }

        static bool IsPlainBinding(Type t)
        {
            var r = t.GetCustomAttribute<RegisterAttribute>(false);
            return r != null && r.DoNotGenerateAcw;
        }

        static object CallStandIn(Type type, object target, JavaMember m, object[] values)
        {
            if (type == null)
                return null;
            var flags = BindingFlags.Public | BindingFlags.NonPublic | (target == null ? BindingFlags.Static : BindingFlags.Instance) | BindingFlags.FlattenHierarchy;
            if (m.Signature.StartsWith("("))
            {
                var method = Best(type.GetMethods(flags).Where(x => x.Name == m.Name), m.Signature, values.Length);
                if (method != null)
                    return method.Invoke(target, Fit(method.GetParameters(), values));
                if (target != null && m.Name == "toString")
                    return target.ToString();
                if (target != null && m.Name == "hashCode")
                    return target.GetHashCode();
                if (target != null && m.Name == "equals")
                    return Equals(target, values.FirstOrDefault());
                return null;
            }
            // A field.
            var field = type.GetField(m.Name, flags);
            if (field != null)
                return field.GetValue(target);
            return type.GetProperty(m.Name, flags)?.GetValue(target);
        }

        // A call on a managed object: through the [Register] connector of the member, i.e. the binding's n_* method.
        static object CallManaged(Java.Lang.Object peer, IntPtr handle, JavaMember m, object[] values)
        {
            var connector = FindConnector(peer.GetType(), m.Name, m.Signature, out var declaring);
            if (connector == null)
                return null;
            var parts = connector.Split(new[] { ':' }, 2);
            var owner = parts.Length > 1 ? FindType(parts[1]) ?? declaring : declaring;
            var getter = owner?.GetMethod(parts[0], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
            if (getter == null)
                return null;
            var callback = (Delegate)getter.Invoke(null, null);
            var types = ParseParameters(m.Signature, out var returnType);
            var ps = callback.Method.GetParameters();
            var args = new object[ps.Length];
            args[0] = IntPtr.Zero;
            args[1] = handle;
            for (int i = 0; i < types.Count && i + 2 < args.Length; i++)
            {
                var pt = ps[i + 2].ParameterType;
                args[i + 2] = pt == typeof(IntPtr) ? HandleOf(values[i]) : Fit(pt, values[i]);
            }
            var result = callback.DynamicInvoke(args);
            if (result is IntPtr h && (returnType.StartsWith("L") || returnType.StartsWith("[")))
                return Resolve(h);
            return result;
        }

        static string FindConnector(Type type, string name, string signature, out Type declaring)
        {
            var all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            var types = new List<Type>();
            for (var t = type; t != null; t = t.BaseType)
                types.Add(t);
            types.AddRange(type.GetInterfaces());
            foreach (var t in types)
            {
                var members = t.GetMethods(all).Cast<MemberInfo>()
                    .Concat(t.GetProperties(all).SelectMany(p => new MemberInfo[] { p.GetMethod, p.SetMethod }).Where(x => x != null));
                foreach (var member in members)
                {
                    var r = member.GetCustomAttribute<RegisterAttribute>(false);
                    if (r != null && r.Name == name && r.Signature == signature && !string.IsNullOrEmpty(r.Connector))
                    {
                        declaring = t;
                        return r.Connector;
                    }
                }
            }
            declaring = null;
            return null;
        }

        // "Namespace.Outer/Inner, Assembly" (the assembly may be named otherwise here).
        static Type FindType(string name)
        {
            var typeName = name.Split(',')[0].Trim().Replace('/', '+');
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                var t = asm.IsDynamic ? null : asm.GetType(typeName, false);
                if (t != null)
                    return t;
            }
            return null;
        }

        // Calls a Java method by name on an object; used by the stand-ins to call back (listeners and the like).
        public static object Invoke(IntPtr handle, string name, string signature, params object[] args)
        {
            var id = GetMethodID(GetObjectClass(handle), name, signature);
            var values = (args ?? new object[0]).Select(a => a is JavaRef r ? Resolve(r.Handle) : a).ToArray();
            return Call(handle, (JavaMember)JavaObject(id), values);
        }

        static object CallWith(IntPtr handle, IntPtr methodId, JValue[] args)
        {
            var m = JavaObject(methodId) as JavaMember;
            return m == null ? null : Call(handle, m, ToJavaArguments(m.Signature, args));
        }

        static IntPtr ObjectResult(object value) => HandleOf(value);
        static T Primitive<T>(object value) => value == null ? default(T) : (T)Fit(typeof(T), value);

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => CallWith(jobject, jmethod, parms);
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => ObjectResult(CallWith(jobject, jmethod, parms));
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Primitive<bool>(CallWith(jobject, jmethod, parms));
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Primitive<int>(CallWith(jobject, jmethod, parms));
        public static double CallDoubleMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Primitive<double>(CallWith(jobject, jmethod, parms));

        // Nonvirtual: the Java class's own method; a stand-in has no managed override to skip, so it is the same call.
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => CallWith(jobject, jmethod, parms);
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => ObjectResult(CallWith(jobject, jmethod, parms));
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Primitive<bool>(CallWith(jobject, jmethod, parms));
        public static double CallNonvirtualDoubleMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Primitive<double>(CallWith(jobject, jmethod, parms));

        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => CallWith(IntPtr.Zero, jmethod, parms);
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => ObjectResult(CallWith(IntPtr.Zero, jmethod, parms));
        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Primitive<bool>(CallWith(IntPtr.Zero, jmethod, parms));
        public static int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Primitive<int>(CallWith(IntPtr.Zero, jmethod, parms));

        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID)
        {
            var f = JavaObject(jfieldID) as JavaMember;
            return f == null ? IntPtr.Zero : HandleOf(CallStandIn(f.Class.StandIn, null, f, new object[0]));
        }

        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, IntPtr val)
        {
            var f = JavaObject(jfieldID) as JavaMember;
            var type = f?.Class.StandIn;
            if (type == null)
                return;
            var flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static;
            var field = type.GetField(f.Name, flags);
            if (field != null && !field.IsInitOnly)
                field.SetValue(null, Fit(field.FieldType, Resolve(val)));
        }

        // ---- arrays --------------------------------------------------------------------------------------------

        public static IntPtr NewArray(Java.Lang.Object[] array)
        {
            // This builds a .NET object[] of the elements' Java-side objects rather than a JNI
            // object array. CopyArray and GetArray read only such .NET arrays, and any other
            // handle gives them nothing.
            return array == null ? IntPtr.Zero : HandleOf(array.Select(o => Resolve(ToLocalJniHandle(o))).ToArray());
        }

        public static void CopyArray(IntPtr src, Java.Lang.Object[] dest)
        {
            if (!(JavaObject(src) is Array a) || dest == null)
                return;
            for (int i = 0; i < dest.Length && i < a.Length; i++)
                dest[i] = Java.Lang.Object.GetObject<Java.Lang.Object>(HandleOf(a.GetValue(i)), JniHandleOwnership.DoNotTransfer);
        }

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            if (!(JavaObject(array_ptr) is Array a))
                return null;
            var result = Array.CreateInstance(element_type, a.Length);
            var getObject = typeof(Java.Lang.Object).GetMethod(nameof(Java.Lang.Object.GetObject), new[] { typeof(IntPtr), typeof(JniHandleOwnership) })
                .MakeGenericMethod(element_type);
            for (int i = 0; i < a.Length; i++)
            {
                var item = a.GetValue(i);
                result.SetValue(element_type.IsInstanceOfType(item) ? item
                    : getObject.Invoke(null, new object[] { HandleOf(item), JniHandleOwnership.DoNotTransfer }), i);
            }
            return result;
        }

        // ---- managed peers of Java objects ----------------------------------------------------------------------

        // The managed object for a handle: the one already bound to it, else a new wrapper of the binding's class
        // for the Java object's class (an interface or abstract class is wrapped by its Invoker).
        internal static object PeerFor(IntPtr handle, Type wanted)
        {
            if (handle == IntPtr.Zero)
                return null;
            var peer = ManagedPeer(handle);
            if (peer != null && wanted.IsInstanceOfType(peer))
                return peer;
            var o = JavaObject(handle);
            if (o != null && wanted.IsInstanceOfType(o))
                return o;
            if (o is string s && wanted.IsAssignableFrom(typeof(Java.Lang.String)))
                return new Java.Lang.String(s);
            if (o == null && peer == null)
                return null;
            var type = WrapperType(NamesOfHandle(handle), wanted);
            if (type == null)
                return null;
            var created = (Java.Lang.Object)Activator.CreateInstance(type, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                new object[] { handle, JniHandleOwnership.DoNotTransfer }, null);
            BindPeer(handle, created);
            return created;
        }

        static Type WrapperType(IEnumerable<string> javaNames, Type wanted)
        {
            lock (_lock)
                ScanTypes();
            foreach (var name in javaNames)
            {
                List<Type> types;
                lock (_lock)
                    _bound.TryGetValue(name, out types);
                var t = types?.FirstOrDefault(x => wanted.IsAssignableFrom(x) && x.IsClass && !x.IsAbstract && HasWrapperCtor(x));
                if (t != null)
                    return t;
            }
            if (wanted.IsClass && !wanted.IsAbstract && HasWrapperCtor(wanted))
                return wanted;
            var r = wanted.GetCustomAttribute<RegisterAttribute>(false);
            var invoker = (r != null && !string.IsNullOrEmpty(r.Connector) ? FindType(r.Connector) : null)
                ?? wanted.Assembly.GetType(wanted.FullName + "Invoker", false)
                ?? (wanted.DeclaringType != null ? wanted.Assembly.GetType(wanted.DeclaringType.FullName + "+" + wanted.Name + "Invoker", false) : null);
            return invoker != null && wanted.IsAssignableFrom(invoker) ? invoker : null;
        }

        static bool HasWrapperCtor(Type t)
        {
            return t.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null) != null;
        }
    }

    // java.util.Map over a .NET dictionary.
    public class JavaDictionary<K, V> : Java.Lang.Object, IDictionary<K, V>
    {
        readonly IDictionary<K, V> _items;

        public JavaDictionary() : this(new Dictionary<K, V>()) { }
        public JavaDictionary(IDictionary<K, V> items) { _items = items; }

        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary)
        {
            return dictionary == null ? IntPtr.Zero : JNIEnv.ToLocalJniHandle(dictionary as JavaDictionary<K, V> ?? new JavaDictionary<K, V>(new Dictionary<K, V>(dictionary)));
        }

        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var o = JNIEnv.PeerFor(handle, typeof(object));
            if (o is IDictionary<K, V> d)
                return d;
            if (o is IDictionary map)
            {
                var copy = new JavaDictionary<K, V>();
                foreach (DictionaryEntry e in map)
                    copy[(K)e.Key] = (V)e.Value;
                return copy;
            }
            return null;
        }

        public V this[K key] { get => _items[key]; set => _items[key] = value; }
        public ICollection<K> Keys => _items.Keys;
        public ICollection<V> Values => _items.Values;
        public int Count => _items.Count;
        public bool IsReadOnly => false;
        public void Add(K key, V value) => _items.Add(key, value);
        public void Add(KeyValuePair<K, V> item) => _items.Add(item);
        public void Clear() => _items.Clear();
        public bool Contains(KeyValuePair<K, V> item) => _items.Contains(item);
        public bool ContainsKey(K key) => _items.ContainsKey(key);
        public void CopyTo(KeyValuePair<K, V>[] array, int arrayIndex) => _items.CopyTo(array, arrayIndex);
        public IEnumerator<KeyValuePair<K, V>> GetEnumerator() => _items.GetEnumerator();
        public bool Remove(K key) => _items.Remove(key);
        public bool Remove(KeyValuePair<K, V> item) => _items.Remove(item);
        public bool TryGetValue(K key, out V value) => _items.TryGetValue(key, out value);
        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
        public override string ToString() => "{" + string.Join(", ", _items.Select(e => e.Key + "=" + e.Value)) + "}";
    }

    // java.util.Collection over a .NET list.
    public class JavaCollection<T> : Java.Lang.Object, ICollection<T>
    {
        readonly List<T> _items;

        public JavaCollection(IEnumerable<T> items) { _items = new List<T>(items); }

        public static IntPtr ToLocalJniHandle(ICollection<T> items)
        {
            return items == null ? IntPtr.Zero : JNIEnv.ToLocalJniHandle(items as JavaCollection<T> ?? new JavaCollection<T>(items));
        }

        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var o = JNIEnv.PeerFor(handle, typeof(object));
            if (o is ICollection<T> c)
                return c;
            return o is IEnumerable e ? new JavaCollection<T>(e.Cast<T>()) : null;
        }

        public int Count => _items.Count;
        public bool IsReadOnly => false;
        public void Add(T item) => _items.Add(item);
        public void Clear() => _items.Clear();
        public bool Contains(T item) => _items.Contains(item);
        public void CopyTo(T[] array, int arrayIndex) => _items.CopyTo(array, arrayIndex);
        public bool Remove(T item) => _items.Remove(item);
        public IEnumerator<T> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
    }
}
