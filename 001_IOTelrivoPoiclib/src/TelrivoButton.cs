using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Telrivo.Poiclib
{
    // Metadata.xml XPath class reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoButton']"
    [global::Android.Runtime.Register("io/telrivo/poiclib/TelrivoButton", DoNotGenerateAcw = true)]
    public class TelrivoButton : global::Java.Lang.Object
    {
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("io/telrivo/poiclib/TelrivoButton", typeof(TelrivoButton));

        internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        protected TelrivoButton(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
