// Stand-in for Java.Interop (JniPeerMembers, JniArgumentValue, JniObjectReference, EventHelper, ...) as the bindings 001-003 call it; every call goes to JavaRuntime.
using System;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable
    {
        JniObjectReference PeerReference { get; }
        JniPeerMembers JniPeerMembers { get; }
    }

    public enum JniObjectReferenceType
    {
        Invalid = 0,
        Local = 1,
    }

    public struct JniObjectReference
    {
        /// <summary>
        /// The reference type is dropped, so this stub's reference carries only a handle;
        /// Java.Interop's also keeps the Type.
        /// </summary>
        public JniObjectReference(IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Local)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }

    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] internal bool z;
        [FieldOffset(0)] internal int i;
        [FieldOffset(0)] internal long j;
        [FieldOffset(0)] internal float f;
        [FieldOffset(0)] internal double d;
        [FieldOffset(0)] internal IntPtr l;

        public JniArgumentValue(IntPtr value) : this() { l = value; }
        public JniArgumentValue(int value) : this() { i = value; }
        public JniArgumentValue(bool value) : this() { z = value; }
        public JniArgumentValue(float value) : this() { f = value; }
        public JniArgumentValue(double value) : this() { d = value; }
        public JniArgumentValue(IJavaPeerable value) : this() { l = value == null ? IntPtr.Zero : value.PeerReference.Handle; }
    }

    /// <summary>A Java class; its PeerReference is a handle to this object.</summary>
    public sealed class JniType
    {
        IntPtr _handle;

        public JniType(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public JniObjectReference PeerReference => new JniObjectReference(_handle != IntPtr.Zero ? _handle : (_handle = JavaRuntime.NewRef(this)));
    }

    public unsafe partial class JniPeerMembers
    {
        JniType _type;

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            InstanceFields = new JniInstanceFields(this);
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }
        public JniType JniPeerType => _type ?? (_type = new JniType(JniPeerTypeName));
        public Type ManagedPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniInstanceFields InstanceFields { get; }
        public JniStaticFields StaticFields { get; }

        static JniObjectReference Ref(object value) => new JniObjectReference(JavaRuntime.NewRef(value));

        public sealed class JniInstanceMethods
        {
            readonly JniPeerMembers _m;

            internal JniInstanceMethods(JniPeerMembers members)
            {
                _m = members;
            }

            object Call(string id, IJavaPeerable self, JniArgumentValue* args) => JavaRuntime.Invoke(_m.JniPeerTypeName, id, self.PeerReference.Handle, args);

            /// <summary>Allocates and constructs the Java object; for a managed subclass, the object of its bound Java class.</summary>
            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
                new JniObjectReference(JavaRuntime.New(_m.JniPeerTypeName, constructorSignature, parameters));

            /// <summary>
            /// Empty because StartCreateInstance already constructed the object; Java.Interop only
            /// allocates there for a managed subclass and runs the constructor here.
            /// </summary>
            public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
            {
            }

            public void InvokeVirtualVoidMethod(string id, IJavaPeerable self, JniArgumentValue* args) => Call(id, self, args);
            public bool InvokeVirtualBooleanMethod(string id, IJavaPeerable self, JniArgumentValue* args) => Convert.ToBoolean(Call(id, self, args));
            public int InvokeVirtualInt32Method(string id, IJavaPeerable self, JniArgumentValue* args) => Convert.ToInt32(Call(id, self, args));
            public long InvokeVirtualInt64Method(string id, IJavaPeerable self, JniArgumentValue* args) => Convert.ToInt64(Call(id, self, args));
            public float InvokeVirtualSingleMethod(string id, IJavaPeerable self, JniArgumentValue* args) => Convert.ToSingle(Call(id, self, args));
            public double InvokeVirtualDoubleMethod(string id, IJavaPeerable self, JniArgumentValue* args) => Convert.ToDouble(Call(id, self, args));
            public JniObjectReference InvokeVirtualObjectMethod(string id, IJavaPeerable self, JniArgumentValue* args) => Ref(Call(id, self, args));
            /// <summary>
            /// The nonvirtual calls dispatch like the virtual ones, while Java.Interop's run the
            /// declaring class's own method even where a subclass overrides it.
            /// </summary>
            public void InvokeNonvirtualVoidMethod(string id, IJavaPeerable self, JniArgumentValue* args) => Call(id, self, args);
            public bool InvokeNonvirtualBooleanMethod(string id, IJavaPeerable self, JniArgumentValue* args) => Convert.ToBoolean(Call(id, self, args));
            public int InvokeNonvirtualInt32Method(string id, IJavaPeerable self, JniArgumentValue* args) => Convert.ToInt32(Call(id, self, args));
            public JniObjectReference InvokeNonvirtualObjectMethod(string id, IJavaPeerable self, JniArgumentValue* args) => Ref(Call(id, self, args));
            public bool InvokeAbstractBooleanMethod(string id, IJavaPeerable self, JniArgumentValue* args) => Convert.ToBoolean(Call(id, self, args));
            public JniObjectReference InvokeAbstractObjectMethod(string id, IJavaPeerable self, JniArgumentValue* args) => Ref(Call(id, self, args));
        }

        public sealed class JniStaticMethods
        {
            readonly JniPeerMembers _m;

            internal JniStaticMethods(JniPeerMembers members)
            {
                _m = members;
            }

            object Call(string id, JniArgumentValue* args) => JavaRuntime.Invoke(_m.JniPeerTypeName, id, IntPtr.Zero, args);

            public void InvokeVoidMethod(string id, JniArgumentValue* args) => Call(id, args);
            public bool InvokeBooleanMethod(string id, JniArgumentValue* args) => Convert.ToBoolean(Call(id, args));
            public int InvokeInt32Method(string id, JniArgumentValue* args) => Convert.ToInt32(Call(id, args));
            public double InvokeDoubleMethod(string id, JniArgumentValue* args) => Convert.ToDouble(Call(id, args));
            public JniObjectReference InvokeObjectMethod(string id, JniArgumentValue* args) => Ref(Call(id, args));
        }

        public sealed class JniInstanceFields
        {
            readonly JniPeerMembers _m;

            internal JniInstanceFields(JniPeerMembers members)
            {
                _m = members;
            }

            public double GetDoubleValue(string id, IJavaPeerable self) => Convert.ToDouble(JavaRuntime.GetField(_m.JniPeerTypeName, id, self.PeerReference.Handle));
            public JniObjectReference GetObjectValue(string id, IJavaPeerable self) => Ref(JavaRuntime.GetField(_m.JniPeerTypeName, id, self.PeerReference.Handle));
            public void SetValue(string id, IJavaPeerable self, double value) => JavaRuntime.SetField(_m.JniPeerTypeName, id, self.PeerReference.Handle, value);
            public void SetValue(string id, IJavaPeerable self, JniObjectReference value) => JavaRuntime.SetField(_m.JniPeerTypeName, id, self.PeerReference.Handle, JavaRuntime.Get(value.Handle));
        }

        public sealed class JniStaticFields
        {
            readonly JniPeerMembers _m;

            internal JniStaticFields(JniPeerMembers members)
            {
                _m = members;
            }

            public int GetInt32Value(string id) => Convert.ToInt32(JavaRuntime.GetField(_m.JniPeerTypeName, id, IntPtr.Zero));
            public long GetInt64Value(string id) => Convert.ToInt64(JavaRuntime.GetField(_m.JniPeerTypeName, id, IntPtr.Zero));
            public JniObjectReference GetObjectValue(string id) => Ref(JavaRuntime.GetField(_m.JniPeerTypeName, id, IntPtr.Zero));
            public void SetValue(string id, int value) => JavaRuntime.SetField(_m.JniPeerTypeName, id, IntPtr.Zero, value);
            public void SetValue(string id, long value) => JavaRuntime.SetField(_m.JniPeerTypeName, id, IntPtr.Zero, value);
            public void SetValue(string id, JniObjectReference value) => JavaRuntime.SetField(_m.JniPeerTypeName, id, IntPtr.Zero, JavaRuntime.Get(value.Handle));
        }
    }

    public static class EventHelper
    {
        /// <summary>Creates and hands to Java one implementor while it is alive, and adds the handler to it.</summary>
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            var impl = implementor?.Target as TImplementor;
            if (impl == null)
            {
                impl = creator();
                setListener(impl);
                implementor = new WeakReference(impl, true);
            }
            add(impl);
        }

        /// <summary>Removes the handler; once the implementor has none left, unsets it in Java and disposes it.</summary>
        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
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

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters)
        {
        }
    }
}
