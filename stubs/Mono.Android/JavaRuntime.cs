// Stand-in for the Java VM behind Mono.Android: Java objects live in a handle table here, and every
// Java call of the bindings (methods, fields, object creation) goes through Invoke/New/GetField/SetField
// to the Java-side stand-in registered for its JNI class; with none registered it throws NoClassDefFoundError.
// Calls from Java back into C# (JavaRuntime.Call) reach the managed member registered for the Java method.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Java.Interop;

namespace Android.Runtime
{
    /// <summary>
    /// Java-side stand-in of one Java class. Arguments and results are Java values: null, string,
    /// bool/int/long/float/double, arrays, IList, IDictionary, Stream or a JavaObject.
    /// </summary>
    public interface IJavaClass
    {
        object New(string signature, object[] args);

        /// <summary>id is "name.(args)ret"; self is null for a static method.</summary>
        object Invoke(object self, string id, object[] args);

        /// <summary>id is "name.type"; self is null for a static field.</summary>
        object GetField(object self, string id);

        void SetField(object self, string id, object value);
    }

    /// <summary>A Java object: base of the stand-ins' objects, and the Java half of a managed peer.</summary>
    public class JavaObject
    {
        public JavaObject(string className)
        {
            ClassName = className;
        }

        public string ClassName { get; }

        public virtual bool IsInstanceOf(string className) => className == ClassName || className == "java/lang/Object";
    }

    public static unsafe class JavaRuntime
    {
        static readonly object _lock = new object();
        static readonly Dictionary<IntPtr, object> _handles = new Dictionary<IntPtr, object>();
        static readonly ConditionalWeakTable<object, IJavaObject> _peers = new ConditionalWeakTable<object, IJavaObject>();
        static readonly Dictionary<string, IJavaClass> _classes = new Dictionary<string, IJavaClass>();
        static readonly Dictionary<string, Type> _bound = new Dictionary<string, Type>();
        static readonly Dictionary<(Type, string), MethodInfo> _callbacks = new Dictionary<(Type, string), MethodInfo>();
        static int _scanned;
        static long _next = 0x1000;

        public static void Register(string jniClass, IJavaClass standIn)
        {
            lock (_lock)
                _classes[jniClass] = standIn;
        }

        /// <summary>A new reference (local or global alike) to a Java object; null gives IntPtr.Zero.</summary>
        public static IntPtr NewRef(object value)
        {
            if (value == null)
                return IntPtr.Zero;
            lock (_lock)
            {
                var handle = new IntPtr(_next += 4);
                _handles[handle] = value;
                return handle;
            }
        }

        public static object Get(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (_lock)
                return _handles.TryGetValue(handle, out var value) ? value : throw new ArgumentException($"Invalid JNI handle 0x{handle.ToInt64():x}.");
        }

        public static void DeleteRef(IntPtr handle)
        {
            lock (_lock)
                _handles.Remove(handle);
        }

        internal static void Release(IntPtr handle, JniHandleOwnership transfer)
        {
            if (transfer == JniHandleOwnership.TransferLocalRef)
                DeleteRef(handle);
        }

        public static string ClassOf(object value) =>
            value is JavaObject o ? o.ClassName : value is string ? "java/lang/String" : value is Array ? "[Ljava/lang/Object;"
            : value is IDictionary ? "java/util/HashMap" : value is IList ? "java/util/ArrayList" : value is System.IO.Stream ? "java/io/InputStream" : "java/lang/Object";

        /// <summary>The managed peer of a Java object, or null.</summary>
        public static IJavaObject PeerOf(object value)
        {
            lock (_lock)
                return value != null && _peers.TryGetValue(value, out var peer) ? peer : null;
        }

        /// <summary>Makes peer the managed peer of the handle's object (unless it has one) and returns the handle the peer keeps.</summary>
        internal static IntPtr Bind(IJavaObject peer, IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return handle;
            var own = transfer == JniHandleOwnership.TransferLocalRef ? handle : NewRef(Get(handle));
            lock (_lock)
            {
                var value = _handles[own];
                if (!_peers.TryGetValue(value, out _))
                    _peers.Add(value, peer);
            }
            return own;
        }

        internal static void Unbind(IJavaObject peer, IntPtr handle)
        {
            lock (_lock)
                if (_handles.TryGetValue(handle, out var value))
                {
                    if (_peers.TryGetValue(value, out var p) && p == peer)
                        _peers.Remove(value);
                    _handles.Remove(handle);
                }
        }

        /// <summary>The registered peer of the handle's object if it is a <paramref name="type"/>, else a new wrapper through the (IntPtr, JniHandleOwnership) ctor
        /// of the binding class of the object's Java class (when that is a <paramref name="type"/>), of type, or of their Invoker.</summary>
        internal static object GetObject(IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            if (handle == IntPtr.Zero)
                return null;
            var value = Get(handle);
            var peer = PeerOf(value);
            if (type.IsInstanceOfType(peer))
            {
                Release(handle, transfer);
                return peer;
            }
            var t = BoundType(ClassOf(value));
            t = t != null && type.IsAssignableFrom(t) ? t : type;
            t = t.IsInterface || t.IsAbstract ? t.Assembly.GetType(t.FullName + "Invoker") : t;
            if (t == null)
                throw new InvalidCastException($"No wrapper for {ClassOf(value)} as {type}.");
            try
            {
                return Activator.CreateInstance(t, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>The concrete binding class (Register with DoNotGenerateAcw) of a Java class, from the loaded binding assemblies.</summary>
        static Type BoundType(string jniClass)
        {
            lock (_lock)
            {
                var assemblies = AppDomain.CurrentDomain.GetAssemblies();
                if (assemblies.Length != _scanned)
                {
                    _scanned = assemblies.Length;
                    foreach (var a in assemblies.Where(a => !a.IsDynamic && a.GetReferencedAssemblies().Any(n => n.Name == "Mono.Android")))
                        foreach (var t in Types(a))
                        {
                            var r = t.GetCustomAttribute<RegisterAttribute>(false);
                            if (r != null && r.DoNotGenerateAcw && t.IsClass && !t.IsAbstract && (!_bound.TryGetValue(r.Name, out var old) || old.Name.EndsWith("Invoker")))
                                _bound[r.Name] = t;
                        }
                }
                return _bound.TryGetValue(jniClass, out var type) ? type : null;
            }
        }

        static IEnumerable<Type> Types(Assembly a)
        {
            try
            {
                return a.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }

        /// <summary>A Java value as a managed value of type t (peers for Java objects, List&lt;T&gt; for lists).</summary>
        internal static object ToManaged(object value, Type t)
        {
            if (value == null)
                return null;
            if (value is IList items && t.IsGenericType && !typeof(IJavaObject).IsAssignableFrom(t))
            {
                var e = t.GetGenericArguments()[0];
                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(e));
                foreach (var v in items)
                    list.Add(ToManaged(v, e));
                return list;
            }
            if (typeof(IJavaObject).IsAssignableFrom(t) || t == typeof(object) && !(value is string || value.GetType().IsPrimitive))
                return GetObject(NewRef(value), JniHandleOwnership.TransferLocalRef, t == typeof(object) ? typeof(Java.Lang.Object) : t);
            return t.IsInstanceOfType(value) ? value : Convert.ChangeType(value, t);
        }

        internal static object ToJava(object value) => value is IJavaObject peer ? Get(peer.Handle) : value;

        internal static List<T> ListFrom<T>(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            var list = new List<T>();
            foreach (var v in (IEnumerable)Get(handle))
                list.Add((T)ToManaged(v, typeof(T)));
            Release(handle, transfer);
            return list;
        }

        internal static IntPtr ListTo(IEnumerable items)
        {
            if (items == null)
                return IntPtr.Zero;
            var list = new List<object>();
            foreach (var v in items)
                list.Add(ToJava(v));
            return NewRef(list);
        }

        static IJavaClass Find(object self, string jniClass)
        {
            lock (_lock)
                if (self is JavaObject o && _classes.TryGetValue(o.ClassName, out var c) || _classes.TryGetValue(jniClass, out c))
                    return c;
            throw new Java.Lang.NoClassDefFoundError(jniClass);
        }

        /// <summary>
        /// A call made by Java (a Java-side stand-in) on a Java object, id "name.(args)ret", arguments and result as Java values.
        /// If the object's peer is a managed subclass or implementor (a type that gets a Java callable wrapper), it runs the managed
        /// member marked [Register(name, signature)] on the peer's type or interfaces, virtually; otherwise the stand-in of the object's class.
        /// </summary>
        public static object Call(object target, string id, params object[] args)
        {
            var peer = PeerOf(target);
            var method = peer == null ? null : Callback(peer.GetType(), id);
            if (method == null)
                return Find(target, ClassOf(target)).Invoke(target, id, args);
            var ps = method.GetParameters();
            var values = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
                values[i] = ToManaged(args[i], ps[i].ParameterType);
            try
            {
                return ToJava(method.Invoke(peer, values));
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        static MethodInfo Callback(Type type, string id)
        {
            var own = type.GetCustomAttribute<RegisterAttribute>(false);
            if (own != null && own.DoNotGenerateAcw)
                return null;
            lock (_lock)
            {
                if (_callbacks.TryGetValue((type, id), out var found))
                    return found;
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                bool Is(MemberInfo m, out RegisterAttribute r) => (r = m.GetCustomAttribute<RegisterAttribute>(false)) != null && r.Signature != null && r.Name + "." + r.Signature == id;
                var types = new List<Type>();
                for (var t = type; t != null; t = t.BaseType)
                    types.Add(t);
                foreach (var t in types.Concat(type.GetInterfaces()))
                {
                    found = t.GetMethods(flags).FirstOrDefault(m => Is(m, out _))
                        ?? t.GetProperties(flags).Select(p => Is(p, out var r) ? (r.Signature.StartsWith("()") ? p.GetMethod : p.SetMethod) : null).FirstOrDefault(m => m != null);
                    if (found != null)
                        break;
                }
                return _callbacks[(type, id)] = found;
            }
        }

        /// <summary>Every Java method call: on the object of handle self (IntPtr.Zero for a static method) of class jniClass.</summary>
        public static object Invoke(string jniClass, string id, IntPtr self, JniArgumentValue* args)
        {
            var o = Get(self);
            return Find(o, jniClass).Invoke(o, id, Args(id, args));
        }

        /// <summary>Allocates and constructs a Java object; "mono/..." classes (implementors) and java/lang/Object need no stand-in.</summary>
        public static IntPtr New(string jniClass, string signature, JniArgumentValue* args)
        {
            if (jniClass == "java/lang/Object" || jniClass.StartsWith("mono/"))
                return NewRef(new JavaObject(jniClass));
            return NewRef(Find(null, jniClass).New(signature, Args(signature, args)));
        }

        public static object GetField(string jniClass, string id, IntPtr self)
        {
            var o = Get(self);
            return Find(o, jniClass).GetField(o, id);
        }

        public static void SetField(string jniClass, string id, IntPtr self, object value)
        {
            var o = Get(self);
            Find(o, jniClass).SetField(o, id, value);
        }

        /// <summary>Reads the JNI arguments as Java values, by the parameter types of the signature.</summary>
        static object[] Args(string signature, JniArgumentValue* args)
        {
            var values = new List<object>();
            for (int i = signature.IndexOf('(') + 1, n = 0; signature[i] != ')'; n++)
            {
                var kind = signature[i];
                while (signature[i] == '[')
                    i++;
                i = signature[i] == 'L' ? signature.IndexOf(';', i) + 1 : i + 1;
                var a = args[n];
                values.Add(kind == 'L' || kind == '[' ? Get(a.l) : kind == 'Z' ? a.z : kind == 'I' ? a.i : kind == 'J' ? a.j : kind == 'F' ? a.f : kind == 'D' ? (object)a.d : a.i);
            }
            return values.ToArray();
        }
    }
}
