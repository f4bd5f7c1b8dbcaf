// Stand-in for the Java classes behind the bindings 001-003 (the Telrivo and Drateza SDKs and the Drateza map fragment):
// registers them with the Java VM stand-in (Android.Runtime.JavaRuntime), and the helpers their objects are built on.
using System;
using Android.Runtime;
using Java.Lang;

namespace Stubs.JavaSdks
{
    public static class JavaSdks
    {
        /// <summary>Registers every Java-side stand-in; each call starts the SDKs anew (nothing paired, not initialised).</summary>
        public static void Register()
        {
            TelrivoSdk.Register();
            DratezaSdk.Register();
            JavaRuntime.Register(MapFragmentObject.Class, new JavaClass(MapFragmentObject.Class, (sig, a) => sig == "()V" ? new MapFragmentObject() : null));
        }
    }

    /// <summary>An object of a stand-in Java class: it answers the calls made on it; unknown ones throw what the VM throws.</summary>
    abstract class JavaStandIn : JavaObject
    {
        protected JavaStandIn(string className) : base(className) { }

        public virtual object Invoke(string id, object[] a) => throw new NoSuchMethodError(ClassName, id);
        public virtual object GetField(string id) => throw new NoSuchFieldError(ClassName, id);
        public virtual void SetField(string id, object value) => throw new NoSuchFieldError(ClassName, id);
    }

    /// <summary>A Java class whose methods are empty (an adapter or abstract callback class): a managed subclass overrides them.</summary>
    sealed class JavaAdapter : JavaStandIn
    {
        public JavaAdapter(string className) : base(className) { }

        public override object Invoke(string id, object[] a) => (id.StartsWith("on") || id.StartsWith("should")) && id.EndsWith(")V") ? null : base.Invoke(id, a);
    }

    /// <summary>A stand-in Java class: constructors (null for an unknown signature) and static methods by delegate, instance calls to the object.</summary>
    sealed class JavaClass : IJavaClass
    {
        readonly string _name;
        readonly Func<string, object[], object> _new;
        readonly Func<string, object[], object> _static;

        public JavaClass(string name, Func<string, object[], object> create = null, Func<string, object[], object> statics = null)
        {
            _name = name;
            _new = create;
            _static = statics;
        }

        public static void Adapter(string name) => JavaRuntime.Register(name, new JavaClass(name, (sig, a) => sig == "()V" ? new JavaAdapter(name) : null));

        public object New(string signature, object[] args) => _new?.Invoke(signature, args) ?? throw new NoSuchMethodError(_name, "<init>." + signature);

        public object Invoke(object self, string id, object[] args) =>
            self is JavaStandIn o ? o.Invoke(id, args) : self == null && _static != null ? _static(id, args) : throw new NoSuchMethodError(_name, id);

        public object GetField(object self, string id) => self is JavaStandIn o ? o.GetField(id) : throw new NoSuchFieldError(_name, id);

        public void SetField(object self, string id, object value)
        {
            if (!(self is JavaStandIn o))
                throw new NoSuchFieldError(_name, id);
            o.SetField(id, value);
        }
    }
}
