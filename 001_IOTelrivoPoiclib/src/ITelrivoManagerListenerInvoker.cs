/*
 * Wraps a Java object that implements io/telrivo/poiclib/TelrivoManagerListener so .NET code can
 * call it, and supplies the static entry points through which Java invokes a managed listener. The
 * constructor checks the handle against the interface, then holds a global reference to the
 * object's concrete class. Each outgoing method looks up its Java method ID on that class once,
 * packs its arguments into JValues and calls through JNIEnv. Each incoming path runs from a lazily
 * cached delegate to an n_ method, which finds the managed peer and calls the same interface
 * method on it.
 */
using System;
using Android.Runtime;

namespace IO.Telrivo.Poiclib
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.telrivo.poiclib']/interface[@name='TelrivoManagerListener']"
    [Register ("io/telrivo/poiclib/TelrivoManagerListener", DoNotGenerateAcw=true)]
    internal class ITelrivoManagerListenerInvoker : global::Java.Lang.Object, global::IO.Telrivo.Poiclib.ITelrivoManagerListener {
        /// <summary>
        /// Resolves the Java interface io/telrivo/poiclib/TelrivoManagerListener once per type.
        /// java_class_ref reads its class handle from here for the instance check in Validate.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("io/telrivo/poiclib/TelrivoManagerListener", typeof (ITelrivoManagerListenerInvoker));

        /// <summary>
        /// Handle of the interface class, used only by Validate; unlike class_ref it is not owned
        /// by this instance and is never deleted here.
        /// </summary>
        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports the concrete class held in class_ref rather than the interface class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Global reference owned by this instance: created in the constructor and released in
        /// Dispose. Every GetMethodID lookup below uses it.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Hides the inherited static GetObject so callers get an ITelrivoManagerListener from a
        /// raw handle; the transfer value decides who owns that handle afterwards.
        /// </summary>
        public static new ITelrivoManagerListener GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.ITelrivoManagerListener> (handle, transfer);
        }

        /// <summary>
        /// Runs inside the base constructor call, before the instance is set up. A handle whose
        /// object does not implement TelrivoManagerListener is therefore rejected with
        /// InvalidCastException instead of being wrapped.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "io.telrivo.poiclib.TelrivoManagerListener"));
            return handle;
        }

        /// <summary>
        /// Deletes the class reference at most once, because zeroing it afterwards makes a repeated
        /// Dispose skip the delete. The base then releases the object itself.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// Validate runs inside the base call, so an unsuitable handle throws before any reference
        /// is taken. GetObjectClass returns a local reference, which is valid only for the current
        /// JNI frame. It is therefore promoted to a global one, and the local copy is freed at
        /// once.
        /// </summary>
        public ITelrivoManagerListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Kept in a static field so the single delegate created for this callback stays reachable,
        /// and is not collected, while native code may call it.
        /// </summary>
        static Delegate cb_onBdAddrRangeSyncFailed;
#pragma warning disable 0169
        /// <summary>
        /// Creates the delegate on first request and returns the same one afterwards; no C# code in
        /// this class calls it.
        /// </summary>
        static Delegate GetOnBdAddrRangeSyncFailedHandler ()
        {
            if (cb_onBdAddrRangeSyncFailed == null)
                cb_onBdAddrRangeSyncFailed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnBdAddrRangeSyncFailed);
            return cb_onBdAddrRangeSyncFailed;
        }

        /// <summary>
        /// Entry point for a Java call. It looks up the managed object behind native__this with
        /// DoNotTransfer, so the reference stays with the caller, and calls its
        /// OnBdAddrRangeSyncFailed; on an ITelrivoManagerListenerImplementor that runs the handler.
        /// </summary>
        static void n_OnBdAddrRangeSyncFailed (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Telrivo.Poiclib.ITelrivoManagerListener __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.ITelrivoManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnBdAddrRangeSyncFailed ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID cached per instance, where zero means not looked up yet. The lookup goes
        /// through the concrete class, so it resolves on whatever class implements the interface.
        /// </summary>
        IntPtr id_onBdAddrRangeSyncFailed;
        /// <summary>
        /// Managed-to-Java direction: calls onBdAddrRangeSyncFailed on the wrapped object with no
        /// arguments.
        /// </summary>
        public unsafe void OnBdAddrRangeSyncFailed ()
        {
            if (id_onBdAddrRangeSyncFailed == IntPtr.Zero)
                id_onBdAddrRangeSyncFailed = JNIEnv.GetMethodID (class_ref, "onBdAddrRangeSyncFailed", "()V");
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onBdAddrRangeSyncFailed);
        }

        static Delegate cb_onBluetoothStateChange_I;
#pragma warning disable 0169
        static Delegate GetOnBluetoothStateChange_IHandler ()
        {
            if (cb_onBluetoothStateChange_I == null)
                cb_onBluetoothStateChange_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnBluetoothStateChange_I);
            return cb_onBluetoothStateChange_I;
        }

        static void n_OnBluetoothStateChange_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::IO.Telrivo.Poiclib.ITelrivoManagerListener __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.ITelrivoManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnBluetoothStateChange (p0);
        }
#pragma warning restore 0169

        IntPtr id_onBluetoothStateChange_I;
        public unsafe void OnBluetoothStateChange (int p0)
        {
            if (id_onBluetoothStateChange_I == IntPtr.Zero)
                id_onBluetoothStateChange_I = JNIEnv.GetMethodID (class_ref, "onBluetoothStateChange", "(I)V");
            // A single stack-allocated JValue carries the int; it lives until this method returns,
            // which is after the Java call completes.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onBluetoothStateChange_I, __args);
        }

        static Delegate cb_onDiscover_Ljava_lang_String_IZI;
#pragma warning disable 0169
        static Delegate GetOnDiscover_Ljava_lang_String_IZIHandler ()
        {
            if (cb_onDiscover_Ljava_lang_String_IZI == null)
                cb_onDiscover_Ljava_lang_String_IZI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIZI_V) n_OnDiscover_Ljava_lang_String_IZI);
            return cb_onDiscover_Ljava_lang_String_IZI;
        }

        /// <summary>
        /// The jstring arrives as a handle. GetString turns it into a .NET string without taking
        /// ownership, so the reference stays with the Java caller.
        /// </summary>
        static void n_OnDiscover_Ljava_lang_String_IZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, bool p2, int p3)
        {
            global::IO.Telrivo.Poiclib.ITelrivoManagerListener __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.ITelrivoManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnDiscover (p0, p1, p2, p3);
        }
#pragma warning restore 0169

        IntPtr id_onDiscover_Ljava_lang_String_IZI;
        public unsafe void OnDiscover (string p0, int p1, bool p2, int p3)
        {
            if (id_onDiscover_Ljava_lang_String_IZI == IntPtr.Zero)
                id_onDiscover_Ljava_lang_String_IZI = JNIEnv.GetMethodID (class_ref, "onDiscover", "(Ljava/lang/String;IZI)V");
            // NewString makes a local reference that must be released. It is deleted right after
            // the call because the JValue array only borrows it.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            // Slots 0 to 3 follow the (Ljava/lang/String;IZI)V order; swapping them would pass
            // values to the wrong Java parameters.
            JValue* __args = stackalloc JValue [4];
            __args [0] = new JValue (native_p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            __args [3] = new JValue (p3);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDiscover_Ljava_lang_String_IZI, __args);
            JNIEnv.DeleteLocalRef (native_p0);
        }

        static Delegate cb_onFoundUnknownButton_Ljava_lang_String_Z;
#pragma warning disable 0169
        static Delegate GetOnFoundUnknownButton_Ljava_lang_String_ZHandler ()
        {
            if (cb_onFoundUnknownButton_Ljava_lang_String_Z == null)
                cb_onFoundUnknownButton_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_OnFoundUnknownButton_Ljava_lang_String_Z);
            return cb_onFoundUnknownButton_Ljava_lang_String_Z;
        }

        static void n_OnFoundUnknownButton_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
        {
            global::IO.Telrivo.Poiclib.ITelrivoManagerListener __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.ITelrivoManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnFoundUnknownButton (p0, p1);
        }
#pragma warning restore 0169

        IntPtr id_onFoundUnknownButton_Ljava_lang_String_Z;
        public unsafe void OnFoundUnknownButton (string p0, bool p1)
        {
            if (id_onFoundUnknownButton_Ljava_lang_String_Z == IntPtr.Zero)
                id_onFoundUnknownButton_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "onFoundUnknownButton", "(Ljava/lang/String;Z)V");
            // Same pattern as OnDiscover with two slots: the string reference is created for the
            // call and deleted after it.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (native_p0);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onFoundUnknownButton_Ljava_lang_String_Z, __args);
            JNIEnv.DeleteLocalRef (native_p0);
        }

        static Delegate cb_onStartScanFailed;
#pragma warning disable 0169
        static Delegate GetOnStartScanFailedHandler ()
        {
            if (cb_onStartScanFailed == null)
                cb_onStartScanFailed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_OnStartScanFailed);
            return cb_onStartScanFailed;
        }

        /// <summary>
        /// The managed result becomes the Java method's boolean return value, so for
        /// ITelrivoManagerListenerImplementor the Handled outcome reaches Java.
        /// </summary>
        static bool n_OnStartScanFailed (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Telrivo.Poiclib.ITelrivoManagerListener __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.ITelrivoManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.OnStartScanFailed ();
        }
#pragma warning restore 0169

        IntPtr id_onStartScanFailed;
        /// <summary>
        /// Uses the ()Z signature with CallBooleanMethod so the Java listener's answer is returned
        /// unchanged.
        /// </summary>
        public unsafe bool OnStartScanFailed ()
        {
            if (id_onStartScanFailed == IntPtr.Zero)
                id_onStartScanFailed = JNIEnv.GetMethodID (class_ref, "onStartScanFailed", "()Z");
            return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onStartScanFailed);
        }

    }
}
