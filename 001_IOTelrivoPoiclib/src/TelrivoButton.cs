using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Telrivo.Poiclib
{
    // Metadata.xml XPath class reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoButton']"
    [global::Android.Runtime.Register("io/telrivo/poiclib/TelrivoButton", DoNotGenerateAcw = true)]
    public class TelrivoButton : global::Java.Lang.Object
    {
        /// <summary>
        /// Resolves every member call below against the Java class named here; the JNI name must
        /// match the Java class exactly, or the first call fails at runtime.
        /// </summary>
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

        /// <summary>
        /// Used by the runtime to wrap an instance that already exists in Java; transfer decides
        /// whether this wrapper takes over and later frees the handle.
        /// </summary>
        protected TelrivoButton(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoButton']/method[@name='getBdAddr' and count(parameter)=0]"
        [global::Android.Runtime.RegisterAttribute("getBdAddr", "()Ljava/lang/String;", "")]
        public unsafe string BdAddr
        {
            get
            {
                const string __id = "getBdAddr.()Ljava/lang/String;";
                // A nonvirtual call always runs TelrivoButton's own getBdAddr, even when the Java
                // object is a subclass that overrides it.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                // GetString takes ownership of the local reference and releases it. The
                // null-forgiving operator only silences the compiler; a null Java string still
                // comes back as null.
                return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoButton']/method[@name='connect' and count(parameter)=0]"
        [global::Android.Runtime.RegisterAttribute("connect", "()V", "")]
        public unsafe void Connect()
        {
            const string __id = "connect.()V";
            _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoButton']/method[@name='addListener' and count(parameter)=1 and parameter[1][@type='io.telrivo.poiclib.TelrivoButtonListener']]"
        [global::Android.Runtime.RegisterAttribute("addListener", "(Lio/telrivo/poiclib/TelrivoButtonListener;)V", "")]
        public unsafe void AddListener(global::IO.Telrivo.Poiclib.ITelrivoButtonListener? listener)
        {
            const string __id = "addListener.(Lio/telrivo/poiclib/TelrivoButtonListener;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                // A null listener is passed to Java as a null reference rather than rejected. A
                // non-null listener must derive from Java.Lang.Object, or the cast throws
                // InvalidCastException.
                __args[0] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Only the raw handle travels to Java, so the listener is kept reachable until the
                // call returns; otherwise it could be collected mid-call.
                global::System.GC.KeepAlive(listener);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoButton']/method[@name='removeListener' and count(parameter)=1 and parameter[1][@type='io.telrivo.poiclib.TelrivoButtonListener']]"
        [global::Android.Runtime.RegisterAttribute("removeListener", "(Lio/telrivo/poiclib/TelrivoButtonListener;)V", "")]
        public unsafe void RemoveListener(global::IO.Telrivo.Poiclib.ITelrivoButtonListener? listener)
        {
            const string __id = "removeListener.(Lio/telrivo/poiclib/TelrivoButtonListener;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                // Removal passes the handle of the same Java peer that was added, so Java can only
                // match it if the same managed listener instance is used.
                __args[0] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(listener);
            }
        }
    }
}
