// Stand-in for the Java.Lang, Java.Util, Java.IO, Org.Json, Android.Content, Android.App and Android.Gms.Maps types of
// Mono.Android and the Google Play Services Maps binding that the bindings 001-003 name; peers live in JavaRuntime's handle table.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));
        IntPtr _handle;

        /// <summary>A new java.lang.Object as the Java half of this peer.</summary>
        public Object()
        {
            _handle = JavaRuntime.Bind(this, JavaRuntime.NewRef(new JavaObject("java/lang/Object")), JniHandleOwnership.TransferLocalRef);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            _handle = JavaRuntime.Bind(this, handle, transfer);
        }

        public IntPtr Handle => _handle;
        public JniObjectReference PeerReference => new JniObjectReference(_handle);
        public virtual JniPeerMembers JniPeerMembers => _members;
        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected virtual Type ThresholdType => _members.ManagedPeerType;

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            _handle = JavaRuntime.Bind(this, value, transfer);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            JavaRuntime.Unbind(this, _handle);
            _handle = IntPtr.Zero;
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            (T)JavaRuntime.GetObject(handle, transfer, typeof(T));

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            GetObject<T>(handle, transfer);
    }

    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public class Throwable : System.Exception, IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Throwable", typeof(Throwable));
        IntPtr _handle;

        public Throwable(IntPtr handle, JniHandleOwnership transfer)
        {
            _handle = JavaRuntime.Bind(this, handle, transfer);
        }

        /// <summary>A throwable raised by the runtime itself, with a new Java object of class jniClass.</summary>
        protected Throwable(string jniClass, string message) : base(message)
        {
            _handle = JavaRuntime.Bind(this, JavaRuntime.NewRef(new JavaObject(jniClass)), JniHandleOwnership.TransferLocalRef);
        }

        public IntPtr Handle => _handle;
        public JniObjectReference PeerReference => new JniObjectReference(_handle);
        public virtual JniPeerMembers JniPeerMembers => _members;
        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected virtual Type ThresholdType => _members.ManagedPeerType;

        public void Dispose()
        {
            JavaRuntime.Unbind(this, _handle);
            _handle = IntPtr.Zero;
        }
    }

    /// <summary>What the VM throws when a bound Java class is not there (no Java-side stand-in registered).</summary>
    [Register("java/lang/NoClassDefFoundError", DoNotGenerateAcw = true)]
    public class NoClassDefFoundError : Throwable
    {
        public NoClassDefFoundError(string jniClass) : base("java/lang/NoClassDefFoundError", "java.lang.NoClassDefFoundError: " + jniClass) { }
    }

    /// <summary>What the VM throws when a class has no method of that name and signature (id "name.(args)ret").</summary>
    [Register("java/lang/NoSuchMethodError", DoNotGenerateAcw = true)]
    public class NoSuchMethodError : Throwable
    {
        public NoSuchMethodError(string jniClass, string id) : base("java/lang/NoSuchMethodError", "java.lang.NoSuchMethodError: " + jniClass + "." + id) { }
    }

    /// <summary>What the VM throws when a class has no field of that name and type (id "name.type").</summary>
    [Register("java/lang/NoSuchFieldError", DoNotGenerateAcw = true)]
    public class NoSuchFieldError : Throwable
    {
        public NoSuchFieldError(string jniClass, string id) : base("java/lang/NoSuchFieldError", "java.lang.NoSuchFieldError: " + jniClass + "." + id) { }
    }

    [Register("java/lang/Exception", DoNotGenerateAcw = true)]
    public class Exception : Throwable
    {
        public Exception(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/RuntimeException", DoNotGenerateAcw = true)]
    public class RuntimeException : Exception
    {
        public RuntimeException(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract class Enum : Object
    {
        protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed class Class : Object
    {
        public Class(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/Double", DoNotGenerateAcw = true)]
    public sealed class Double : Object
    {
        public Double(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/Float", DoNotGenerateAcw = true)]
    public sealed class Float : Object
    {
        public Float(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed class Integer : Object
    {
        public Integer(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/Runnable", "", "Java.Lang.IRunnableInvoker")]
    public interface IRunnable : IJavaObject
    {
        void Run();
    }

    internal sealed class IRunnableInvoker : Object, IRunnable
    {
        public IRunnableInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public unsafe void Run() => JavaRuntime.Invoke("java/lang/Runnable", "run.()V", Handle, null);
    }
}

namespace Java.Util
{
    [Register("java/util/Timer", DoNotGenerateAcw = true)]
    public class Timer : Java.Lang.Object
    {
        public Timer(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/util/TimerTask", DoNotGenerateAcw = true)]
    public abstract class TimerTask : Java.Lang.Object
    {
        protected TimerTask(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    internal sealed class TimerTaskInvoker : TimerTask
    {
        public TimerTaskInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

namespace Java.IO
{
    [Register("java/io/Serializable", "", "")]
    public interface ISerializable : IJavaObject
    {
    }
}

namespace Org.Json
{
    [Register("org/json/JSONObject", DoNotGenerateAcw = true)]
    public class JSONObject : Java.Lang.Object
    {
        public JSONObject(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("org/json/JSONArray", DoNotGenerateAcw = true)]
    public class JSONArray : Java.Lang.Object
    {
        public JSONArray(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

namespace Android.Content
{
    [Register("android/content/Context", DoNotGenerateAcw = true)]
    public abstract class Context : Java.Lang.Object
    {
        protected Context(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    internal sealed class ContextInvoker : Context
    {
        public ContextInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

namespace Android.App
{
    [Register("android/app/Application", DoNotGenerateAcw = true)]
    public class Application : Android.Content.Context
    {
        public Application(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

namespace Android.Gms.Maps
{
    [Register("com/google/android/gms/maps/SupportMapFragment", DoNotGenerateAcw = true)]
    public class SupportMapFragment : Java.Lang.Object
    {
        protected SupportMapFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("com/google/android/gms/maps/GoogleMap", DoNotGenerateAcw = true)]
    public sealed class GoogleMap : Java.Lang.Object
    {
        public GoogleMap(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        [Register("com/google/android/gms/maps/GoogleMap$OnCameraMoveListener", "", "")]
        public interface IOnCameraMoveListener : IJavaObject
        {
            void OnCameraMove();
        }

        [Register("com/google/android/gms/maps/GoogleMap$OnCameraMoveStartedListener", "", "")]
        public interface IOnCameraMoveStartedListener : IJavaObject
        {
            void OnCameraMoveStarted(int reason);
        }
    }
}

namespace Android.Gms.Maps.Model
{
    /// <summary>Only so that "using Android.Gms.Maps.Model;" in 003 resolves.</summary>
    [Register("com/google/android/gms/maps/model/LatLng", DoNotGenerateAcw = true)]
    public sealed class LatLng : Java.Lang.Object
    {
    }
}
