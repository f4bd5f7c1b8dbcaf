using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Movinsdk_googlemaps
{
    /// <summary>
    /// A marker interface with no methods. Its Register attribute carries only the Java interface
    /// name, with no signature or connector.
    /// </summary>
    [global::Android.Runtime.Register("com/drateza/movinsdk_googlemaps/DratezaGMSMapFragmentListener", "", "")]
    public interface IDratezaGMSMapFragmentListener : global::Android.Runtime.IJavaObject
    {
    }

    /// <summary>
    /// Creates its Java counterpart under the mono/ package name given here, which must match the
    /// Java class loaded at runtime.
    /// </summary>
    [global::Android.Runtime.Register("mono/com/drateza/movinsdk_googlemaps/DratezaGMSMapFragmentListenerImplementor")]
    internal sealed class IDratezaGMSMapFragmentListenerImplementor : global::Java.Lang.Object, IDratezaGMSMapFragmentListener
    {
        object sender;

        public IDratezaGMSMapFragmentListenerImplementor(object sender)
            : base(global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/drateza/movinsdk_googlemaps/DratezaGMSMapFragmentListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
        {
            // Must run after the base constructor has allocated the Java object through
            // StartCreateInstance, since it invokes the Java constructor on that handle.
            global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
            this.sender = sender;
        }
    }

    /// <summary>
    /// Wraps only instances that Java creates; no members are bound beyond the peer plumbing.
    /// </summary>
    [global::Android.Runtime.Register("com/drateza/movinsdk_googlemaps/DratezaGMSImageRendererManager", DoNotGenerateAcw = true)]
    public class DratezaGMSImageRendererManager : global::Java.Lang.Object
    {
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/drateza/movinsdk_googlemaps/DratezaGMSImageRendererManager", typeof(DratezaGMSImageRendererManager));
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;
        protected DratezaGMSImageRendererManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Com.Drateza.Movinsdk_googlemaps.Structs
{
    /// <summary>
    /// Same rule as above: a Java-created instance is required, because managed code cannot call
    /// the protected constructor directly.
    /// </summary>
    [global::Android.Runtime.Register("com/drateza/movinsdk_googlemaps/structs/DratezaCameraPosition", DoNotGenerateAcw = true)]
    public class DratezaCameraPosition : global::Java.Lang.Object
    {
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/drateza/movinsdk_googlemaps/structs/DratezaCameraPosition", typeof(DratezaCameraPosition));
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;
        protected DratezaCameraPosition(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
