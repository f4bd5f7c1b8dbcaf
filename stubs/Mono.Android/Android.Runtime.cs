// Stand-in for Mono.Android's Android.Runtime namespace (JNIEnv, JValue, Register, JavaList, ...) as the bindings 001-003 call it; backed by JavaRuntime.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Constructor, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector) : this(name)
        {
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class IntDefinitionAttribute : Attribute
    {
        public IntDefinitionAttribute(string constantMember)
        {
        }

        public string JniField { get; set; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    /// <summary>Same layout as JniArgumentValue, so a JValue* is read as one.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct JValue
    {
        [FieldOffset(0)] JniArgumentValue _value;

        public JValue(IntPtr value) { _value = new JniArgumentValue(value); }
        public JValue(int value) { _value = new JniArgumentValue(value); }
        public JValue(bool value) { _value = new JniArgumentValue(value); }
        public JValue(double value) { _value = new JniArgumentValue(value); }
        public JValue(IJavaObject value) { _value = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle); }
    }

    public static unsafe class JNIEnv
    {
        public static IntPtr NewString(string text) => JavaRuntime.NewRef(text);

        public static string GetString(IntPtr handle, JniHandleOwnership transfer)
        {
            var text = (string)JavaRuntime.Get(handle);
            JavaRuntime.Release(handle, transfer);
            return text;
        }

        public static void DeleteLocalRef(IntPtr handle) => JavaRuntime.DeleteRef(handle);
        public static void DeleteGlobalRef(IntPtr handle) => JavaRuntime.DeleteRef(handle);
        public static IntPtr NewGlobalRef(IntPtr handle) => JavaRuntime.NewRef(JavaRuntime.Get(handle));

        public static Array GetArray(IntPtr handle, JniHandleOwnership transfer, Type elementType)
        {
            var source = (IList)JavaRuntime.Get(handle);
            if (source == null)
                return null;
            var array = Array.CreateInstance(elementType, source.Count);
            for (int i = 0; i < source.Count; i++)
                array.SetValue(JavaRuntime.ToManaged(source[i], elementType), i);
            JavaRuntime.Release(handle, transfer);
            return array;
        }

        public static IntPtr NewArray(int[] array) => JavaRuntime.NewRef(array?.Clone());

        public static void CopyArray(IntPtr source, int[] destination) => Array.Copy((Array)JavaRuntime.Get(source), destination, destination.Length);

        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : NewGlobalRef(value.Handle);

        public static bool IsInstanceOf(IntPtr handle, IntPtr klass)
        {
            var value = JavaRuntime.Get(handle);
            var name = ((JniType)JavaRuntime.Get(klass)).Name;
            return value is JavaObject o ? o.IsInstanceOf(name) : name == "java/lang/Object" || name == JavaRuntime.ClassOf(value);
        }

        public static string GetClassNameFromInstance(IntPtr handle) => JavaRuntime.ClassOf(JavaRuntime.Get(handle));

        public static IntPtr GetObjectClass(IntPtr handle) => JavaRuntime.NewRef(new JniType(GetClassNameFromInstance(handle)));

        /// <summary>A method id is a handle to its (class, "name.signature") pair.</summary>
        public static IntPtr GetMethodID(IntPtr klass, string name, string signature) =>
            JavaRuntime.NewRef(Tuple.Create(((JniType)JavaRuntime.Get(klass)).Name, name + "." + signature));

        static object Call(IntPtr handle, IntPtr method, JValue* args)
        {
            var id = (Tuple<string, string>)JavaRuntime.Get(method);
            return JavaRuntime.Invoke(id.Item1, id.Item2, handle, (JniArgumentValue*)args);
        }

        public static void CallVoidMethod(IntPtr handle, IntPtr method) => Call(handle, method, null);
        public static void CallVoidMethod(IntPtr handle, IntPtr method, JValue* args) => Call(handle, method, args);
        public static bool CallBooleanMethod(IntPtr handle, IntPtr method) => Convert.ToBoolean(Call(handle, method, null));
        public static bool CallBooleanMethod(IntPtr handle, IntPtr method, JValue* args) => Convert.ToBoolean(Call(handle, method, args));
        public static int CallIntMethod(IntPtr handle, IntPtr method) => Convert.ToInt32(Call(handle, method, null));
        public static double CallDoubleMethod(IntPtr handle, IntPtr method, JValue* args) => Convert.ToDouble(Call(handle, method, args));
        public static IntPtr CallObjectMethod(IntPtr handle, IntPtr method) => JavaRuntime.NewRef(Call(handle, method, null));
        public static IntPtr CallObjectMethod(IntPtr handle, IntPtr method, JValue* args) => JavaRuntime.NewRef(Call(handle, method, args));

        /// <summary>
        /// Constructs the Java object here, while Mono.Android only allocates it in this call and
        /// runs the constructor in FinishCreateInstance.
        /// </summary>
        public static IntPtr StartCreateInstance(string jniClassName, string signature, params JValue[] args)
        {
            fixed (JValue* p = args)
                return JavaRuntime.New(jniClassName, signature, (JniArgumentValue*)p);
        }

        /// <summary>StartCreateInstance already ran the Java constructor.</summary>
        public static void FinishCreateInstance(IntPtr handle, string signature, params JValue[] args)
        {
        }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate as given; Mono.Android wraps it so that an exception thrown from it
        /// goes to its unhandled-exception handling instead of unwinding into Java.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
    }

    /// <summary>Java lists come back as managed copies.</summary>
    public static class JavaList
    {
        /// <summary>
        /// Changes to the returned list never reach Java, unlike Mono.Android, whose JavaList wraps
        /// the Java list.
        /// </summary>
        public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JavaRuntime.ListFrom<object>(handle, transfer);
        public static IntPtr ToLocalJniHandle(IList items) => JavaRuntime.ListTo(items);
    }

    public static class JavaList<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JavaRuntime.ListFrom<T>(handle, transfer);
        public static IntPtr ToLocalJniHandle(IList<T> items) => JavaRuntime.ListTo(items);
    }

    public static class JavaDictionary<K, V>
    {
        /// <summary>
        /// Copies the map; Mono.Android's JavaDictionary wraps it, so writes there reach Java.
        /// </summary>
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var map = (IDictionary)JavaRuntime.Get(handle);
            if (map == null)
                return null;
            var result = new Dictionary<K, V>();
            foreach (DictionaryEntry e in map)
                result[(K)JavaRuntime.ToManaged(e.Key, typeof(K))] = (V)JavaRuntime.ToManaged(e.Value, typeof(V));
            JavaRuntime.Release(handle, transfer);
            return result;
        }

        public static IntPtr ToLocalJniHandle(IDictionary<K, V> items)
        {
            if (items == null)
                return IntPtr.Zero;
            var map = new Dictionary<object, object>();
            foreach (var e in items)
                map[JavaRuntime.ToJava(e.Key)] = JavaRuntime.ToJava(e.Value);
            return JavaRuntime.NewRef(map);
        }
    }

    /// <summary>A Java InputStream is held in the table as the Stream it reads.</summary>
    public static class InputStreamInvoker
    {
        public static System.IO.Stream FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var stream = (System.IO.Stream)JavaRuntime.Get(handle);
            JavaRuntime.Release(handle, transfer);
            return stream;
        }
    }

    public static class InputStreamAdapter
    {
        public static IntPtr ToLocalJniHandle(System.IO.Stream stream) => JavaRuntime.NewRef(stream);
    }
}
